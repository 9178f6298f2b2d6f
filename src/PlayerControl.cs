using UnityEngine;

/// <summary>
/// The player's component, which Gun looks up on its root.
/// </summary>
public class PlayerControl : MonoBehaviour {
}
