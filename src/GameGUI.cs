/*
 * Draws the HUD and the pause, level-complete and game-over overlays with immediate-mode GUI,
 * picking one from static flags on each OnGUI pass. push wins over GameComplete, the HUD shows
 * only when neither is set and the game is not over, and the game-over screen is checked
 * separately afterwards. score and levelscore are static so other scripts can add to them, and Gun
 * reads push and GameComplete to hide its fire button. Each overlay sets Time.timeScale to 0,
 * every button puts it back to 1 before resuming or loading a scene, and PlayerPrefs keeps the
 * best score and coin total.
 */
using UnityEngine;

public class GameGUI : MonoBehaviour {
    public GUISkin myskin;
    public static bool GameComplete;
    public Texture Completebg;
    public static int score;
    public static int levelscore;
    /// <summary>
    /// Static handle to the most recent instance, assigned in Awake.
    /// </summary>
    public static GameGUI SP = null;
    private int bestScore;
    public static bool push;
    public GUIStyle PUSH;
    public Texture stopGameTexture;
    public GUIStyle menuGameTexture;
    public GUIStyle resumeGameTexture;
    public GUIStyle restartGameTexture;
    public Texture scorebg;
    public Texture hscorebg;
    public Texture coinbg;
    public Texture levelcoin;
    public Texture failbg;
    public GUIStyle nextGameTexture;
    /// <summary>
    /// Chooses what the Next button unlocks: values 1 to 7 set the PlayerPrefs key for the
    /// following level, and any other value unlocks nothing and loads no scene.
    /// </summary>
    public int i;
    public int HS;
    public int TC;
    public GameObject Wall;
    /// <summary>
    /// One-shot flag that starts true: the first overlay frame activates Wall and clears it, and
    /// pressing the HUD pause button re-arms it.
    /// </summary>
    bool ads = true;
    /// <summary>
    /// Static fields keep their values across scene loads, so score and levelscore must be zeroed
    /// here or a restarted level would continue the old totals; push and GameComplete are cleared
    /// by the buttons before loading instead.
    /// </summary>
    void Awake() {
        SP = this;
        score = 0;
        levelscore = 0;
        bestScore = 0;
        
    
    }
    
    // Use this for initialization
    void Start () {

    }

    void OnGUI()
    {
        // OnGUI can run several times per frame, once per GUI event, so this lookup and the
        // PlayerPrefs reads below repeat on each pass.
        GameObject banner = GameObject.Find("banner");
        GoogleMobileAdsDemoScript GMADS = banner.GetComponent<GoogleMobileAdsDemoScript>();
        
      
  
        GUI.skin = myskin;



        // Pause overlay: the banner is shown and time stays frozen until one of the three buttons
        // clears push.
        if (push)
        {
            GMADS.ShowBanner();
            if (ads)
            {
                Wall.SetActive(true);
                ads = false;
            }

           
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), stopGameTexture);
            Time.timeScale = 0;


            // Buttons are placed and sized from Screen.width alone, y included, so on a 1080-wide
            // screen this one sits at (270, 594) and measures 486 by 378 pixels; restart and menu
            // follow 0.3 widths lower.
            if (GUI.Button(new Rect(Screen.width / 4, Screen.width * 0.55f, Screen.width * 0.45f, Screen.width * 0.35f), string.Empty, resumeGameTexture))
            {
                push = false;
                GMADS.HideBanner();
                Time.timeScale = 1f;
            }

            if (GUI.Button(new Rect(Screen.width / 4, Screen.width * 0.85f, Screen.width * 0.45f, Screen.width * 0.35f), string.Empty, restartGameTexture))
            {
                push = false;
                GMADS.HideBanner();
                Time.timeScale = 1f;
           
                // Reloading the current scene runs Awake again, which zeroes score and levelscore;
                // the pause menu does not bank levelscore into Coin.
                Application.LoadLevel(Application.loadedLevel);
          
            }

            if (GUI.Button(new Rect(Screen.width / 4, Screen.width * 1.15f, Screen.width * 0.45f, Screen.width * 0.35f), string.Empty, menuGameTexture))
            {
                push = false;
                GMADS.HideBanner();
                Time.timeScale = 1f;
                Application.LoadLevel(0);

                
            }


            


        }
        else if (GameComplete)
        {
            // Level-complete overlay, reached only when push is false.
            GMADS.ShowBanner();
            if (ads)
            {
                Wall.SetActive(true);
                ads = false;
            }

            // The stored best is raised only when beaten: with 300 stored and a score of 500, 500
            // is written and the label below then shows 500.
            if (PlayerPrefs.GetInt("BestScorePlatforms") < score)
            {
                PlayerPrefs.SetInt("BestScorePlatforms", score);
            }
           
            GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), stopGameTexture);
            Time.timeScale = 0;
            GUI.Label(new Rect(Screen.width * 0.10f, Screen.width * 0.05f, Screen.width * 0.85f, Screen.width * 0.85f),   Completebg);
            GUI.Label(new Rect(0, Screen.width * 0.5f, Screen.width * 0.45f, Screen.width * 0.45f), scorebg);
            GUI.Label(new Rect(Screen.width * 0.65f, Screen.width * 0.45f, Screen.width * 0.45f, Screen.width * 0.45f), "" + score);
            HS = PlayerPrefs.GetInt("BestScorePlatforms");
            GUI.Label(new Rect(0, Screen.width * 0.6f, Screen.width * 0.45f, Screen.width * 0.45f), hscorebg);
            GUI.Label(new Rect(Screen.width * 0.65f, Screen.width * 0.6f, Screen.width * 0.45f, Screen.width * 0.45f), "" + HS);

            GUI.Label(new Rect(0 , Screen.width * 0.75f, Screen.width * 0.85f, Screen.width * 0.85f), levelcoin);
            GUI.Label(new Rect(Screen.width * 0.85f, Screen.width * 0.8f, Screen.width * 0.45f, Screen.width * 0.45f), "" + levelscore);




            if (GUI.Button(new Rect(Screen.width  * 0.10f, Screen.width * 1.05f , Screen.width * 0.45f,Screen.width*0.35f), string.Empty, restartGameTexture))
            {
                GameComplete = false;
                // Each exit from this screen adds the level's coins to the persisted Coin total
                // before leaving.
                PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") + levelscore);
                Time.timeScale = 1f;
                GMADS.HideBanner();
              
                Application.LoadLevel(Application.loadedLevel);

                 
            }
            if (GUI.Button(new Rect(Screen.width - (Screen.width*0.35f + Screen.width * 0.1f), Screen.width * 1.05f, Screen.width * 0.35f, Screen.width * 0.35f), string.Empty, menuGameTexture))
            {
                GameComplete = false;
                Time.timeScale = 1f;
                PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") + levelscore);
                GMADS.HideBanner();
                Application.LoadLevel(0);

                
            }

            if (GUI.Button(new Rect(Screen.width *0.35f, Screen.width * 0.75f, Screen.width * 0.35f, Screen.width * 0.35f), string.Empty, nextGameTexture))
            {
                GameComplete = false;
                Time.timeScale = 1f;
                PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") + levelscore);

                // i picks which level key to unlock before loading the next build index; for i
                // outside 1 to 7 the overlay still closes and coins are added, but no scene loads.
                if (i == 1)
                {
                    PlayerPrefs.SetInt("level2", 1);
                    GMADS.HideBanner();
                    Application.LoadLevel(Application.loadedLevel + 1);

                }
                else if (i == 2)
                {
                    PlayerPrefs.SetInt("level3", 1);
                    GMADS.HideBanner();
                    Application.LoadLevel(Application.loadedLevel + 1);
                }
                else if (i == 3)
                {
                    PlayerPrefs.SetInt("level4", 1);
                    GMADS.HideBanner();
                    Application.LoadLevel(Application.loadedLevel + 1);
                }
                else if (i == 4)
                {
                    PlayerPrefs.SetInt("level5", 1);
                    GMADS.HideBanner();
                    Application.LoadLevel(Application.loadedLevel + 1);
                }
                else if (i == 5)
                {
                    PlayerPrefs.SetInt("level6", 1);
                    GMADS.HideBanner();
                    Application.LoadLevel(Application.loadedLevel + 1);
                }
                else if (i == 6)
                {
                    PlayerPrefs.SetInt("level7", 1);
                    GMADS.HideBanner();
                    Application.LoadLevel(Application.loadedLevel + 1);
                }
                else if (i == 7)
                {
                    PlayerPrefs.SetInt("level8", 1);
                    GMADS.HideBanner();
                    Application.LoadLevel(Application.loadedLevel + 1);
                }
            }


        }
        else if (GameControl.gameState != GameState.gameover)
        {
            // Pause button centred at the top: on a 1080-wide screen it is 216 pixels square,
            // starting at x 432.
            if (GUI.Button(new Rect(Screen.width / 2 - (Screen.width * 0.2f / 2), 0f, Screen.width * 0.2f, Screen.width * 0.2f), string.Empty, PUSH))
            {

              
                // Setting push switches the next OnGUI pass to the pause overlay, and re-arming
                // ads makes that overlay activate Wall again.
                push = true;
                ads = true;
            }
            GUI.Label(new Rect(0, 0, Screen.width * 0.30f, Screen.width * 0.3f), scorebg);
            GUI.Label(new Rect(Screen.width * 0.05f, Screen.width * 0.062f, Screen.width * 0.25f, Screen.width * 0.25f), score + "");
            GUI.Label(new Rect(Screen.width * 0.7f, 0, Screen.width * 0.13f, Screen.width * 0.13f),  coinbg);
            GUI.Label(new Rect(Screen.width*0.82f, 0, Screen.width * 0.2f, Screen.width * 0.2f), levelscore + "");
        }
        // Not part of the chain above, so this screen is drawn whenever the state is gameover,
        // even after a pause or complete overlay drawn in the same pass.
        if (GameControl.gameState == GameState.gameover)
        {
            GMADS.ShowBanner();
            if (ads)
            {
                Wall.SetActive(true);
                ads = false;
            }
            if (PlayerPrefs.GetInt("BestScorePlatforms") < score)
            {
                PlayerPrefs.SetInt("BestScorePlatforms", score);
            }
            
            
          GUI.DrawTexture(new Rect(0, 0, Screen.width, Screen.height), stopGameTexture);
            Time.timeScale = 0;
            GUI.Label(new Rect(Screen.width * 0.10f, Screen.width *0.10f, Screen.width * 0.85f, Screen.width * 0.85f),  failbg);
            GUI.Label(new Rect(0, Screen.width * 0.4f, Screen.width * 0.45f, Screen.width * 0.45f), scorebg);
            GUI.Label(new Rect(Screen.width * 0.65f, Screen.width * 0.4f, Screen.width * 0.45f, Screen.width * 0.45f), "" + score);
            HS = PlayerPrefs.GetInt("BestScorePlatforms");
            GUI.Label(new Rect(0, Screen.width * 0.6f, Screen.width*0.45f, Screen.width*0.45f), hscorebg);
            GUI.Label(new Rect(Screen.width * 0.65f, Screen.width * 0.6f, Screen.width * 0.45f, Screen.width * 0.45f), "" + HS);

            GUI.Label(new Rect(0, Screen.width * 0.8f, Screen.width * 0.8f, Screen.width * 0.45f), levelcoin);
            GUI.Label(new Rect(Screen.width * 0.65f, Screen.width * 0.8f, Screen.width * 0.45f, Screen.width * 0.45f), "" +levelscore);

            // Both buttons here bank levelscore into Coin and clear push before loading, since
            // push is static and would otherwise reopen the pause overlay in the loaded scene.
            if (GUI.Button(new Rect(Screen.width * 0.10f, Screen.width * 1.15f, Screen.width * 0.45f, Screen.width *0.35f), string.Empty, restartGameTexture))
            {
                push = false;
                Time.timeScale = 1f;
                PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") + levelscore);
                GMADS.HideBanner();
                Application.LoadLevel(Application.loadedLevel);
             
            }
            if (GUI.Button(new Rect(Screen.width - (Screen.width * 0.35f + Screen.width * 0.1f), Screen.width * 1.15f, Screen.width * 0.35f, Screen.width * 0.35f), string.Empty, menuGameTexture))
            {
                push = false;
                GMADS.HideBanner();
                PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin") + levelscore);
                Time.timeScale = 1f;
                Application.LoadLevel(0);
              
            }

           

        }



    }

   

public void CheckHighscore()
    {
      

    }

}
