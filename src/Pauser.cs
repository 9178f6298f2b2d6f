/*
 * Toggles a pause flag whenever P is released and writes Time.timeScale every frame, 0 while
 * paused, else 1.
 */
using UnityEngine;

public class Pauser : MonoBehaviour {
    private bool paused = false;

    void Update ()
    {

        if (Input.GetKeyUp(KeyCode.P))
        {
            paused = !paused;
        }


        if (paused)
        {
          
            Time.timeScale  = 0f;
        }
        else
        {
           
            Time.timeScale  = 1f;
        }

    }
}
