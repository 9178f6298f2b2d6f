/*
 * Two game phases, playing and gameover, as a plain enum.
 */
using UnityEngine;

public enum GameState{playing,gameover}
