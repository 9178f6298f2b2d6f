using UnityEngine;

/// <summary>
/// Holds the state of play for the level. The static outlives scene loads, so each level sets
/// playing when it wakes; a restart after game over then plays again.
/// </summary>
public class GameControl : MonoBehaviour {
    public static GameState gameState;

    void Awake () {
        gameState = GameState.playing;
    }
}
