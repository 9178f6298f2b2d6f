/*
 * Draws a fire button in the lower-right corner while play is active and, on each press, spawns a
 * rocket that flies along world x.
 */
using UnityEngine;

public class Gun : MonoBehaviour {
    private PlayerControl playerCtrl;
    public Rigidbody rocket;
    public GUIStyle Fire;
    private Animator anim;
    public float speed = 20f;



    private void Awake () {
        // Setting up the references.
        anim = transform.root.gameObject.GetComponent<Animator>();
        playerCtrl = transform.root.GetComponent<PlayerControl>();
    }
    
    void Update () {

    }

    void OnGUI()
    {
        
        // Hidden while GameGUI shows its pause, complete or game-over overlays.
        if (GameControl.gameState != GameState.gameover && !GameGUI.GameComplete && !GameGUI.push)
        {
            if (GUI.Button(new Rect(Screen.width - (Screen.width * 0.155f), (Screen.height * 0.85f), (Screen.width * 0.155f), (Screen.width * 0.155f)), string.Empty, Fire))
            {

                Rigidbody Rocket;

                Rocket = Instantiate(rocket, transform.position, Quaternion.Euler(new Vector3(0, 0, 180))) as Rigidbody;

                // Velocity ignores the gun's facing, so rockets move along world +x at speed units
                // per second.
                Rocket.velocity = new Vector3(speed, 0, 0);
                
               

            }
        }

    }

}
