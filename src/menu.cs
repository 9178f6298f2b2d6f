/*
 * Runs a game's main menu as one Unity component that draws every screen with immediate-mode GUI
 * and keeps all lasting state in PlayerPrefs. Six boolean screen flags act as a one-hot state.
 * Start selects the main screen, OnGUI draws whichever screen is flagged and switches flags on
 * clicks, and Update maps the Escape key back through the same flags. PlayerPrefs keys hold the
 * coin balance, the music and sound settings, owned characters and power-ups, unlocked levels and
 * the chosen character, so purchases and settings outlive a scene load. Layout is recomputed from
 * Screen.width and Screen.height on every pass, so it scales with the display.
 */
using UnityEngine;
using System.Collections;

public class menu : MonoBehaviour {

	/// <summary>
	/// Styles for the three main-screen buttons; those buttons pass an empty string, so the style's
	/// background supplies everything the player sees.
	/// </summary>
	public GUIStyle playbg;
	public GUIStyle settingbg;
	public GUIStyle boostbg;
	/// <summary>
	/// Preview images for the level carousel, indexed by currentImage; its length decides where
	/// Next and Previous wrap around.
	/// </summary>
	public Texture[] imageArray;
	/// <summary>
	/// Carousel position, from 0 to imageArray.Length - 1; the scene loaded for an unlocked entry
	/// is this index plus one.
	/// </summary>
	public int currentImage;
	public Rect imageRect;
	public Rect buttonRect;
	public Rect buttonRectP;
	public Rect guiRect;
	/// <summary>
	/// One flag shared by every buy row on both store screens and by the last two locked level
	/// entries. While it is set, each unowned row on the current screen draws the
	/// insufficient-coins box, and clicking any OK clears it for all of them.
	/// </summary>
	private bool dialog;
	public Texture ok;
	public GUIStyle Ok;
	/// <summary>
	/// Selection marks for the nine character toggles; each toggle handler sets its own mark and
	/// clears the other eight, so at most one is true. They are not saved, but Start also resets
	/// Character to 1, so btn1 and the pref agree after each load.
	/// </summary>
	public bool btn9;
	public bool btn1 = true;
	public bool btn2;
	public bool btn3;
	public bool btn4;
	public bool btn5;
	public bool btn6;
	public bool btn7;
	public bool btn8;
	public int textureIndex;
	public GUISkin guiSkin;
	/// <summary>
	/// Coin balance, reread from the Coin pref on every pass that draws a store or the level screen
	/// and used only for display.
	/// </summary>
	public int C;

	public Texture scorebg;
	public Texture Coinsbg;
	public Texture levelCoins;
	public Texture Power;
	public Texture boostbg1;
	public Texture storebg;
	public Texture musictxt;
	public Texture soundtxt;
	public Texture on;
	public Texture buy;
	public Texture purchase;    
	public Texture powerbtn;
	public Texture off;
	public Texture levelbg;
	public Texture Next;
	public Texture Previce;
	public Texture mainbg;
	public Texture soundbg;
	/// <summary>
	/// Screen flags. Every transition in this class assigns all six, which keeps exactly one true.
	/// OnGUI tests them in the order Playb, Settingb, Boostb, POWER, Level, Exitb, so a click that
	/// switches to a later screen in that order draws the new screen in the same pass.
	/// </summary>
	public bool Playb;
	public bool Settingb;
	public bool Boostb;
	public bool POWER;
	public bool Exitb;
	public bool Level;
	public AudioSource audio;
	public GameObject music;
	/// <summary>
	/// Locked previews, read with the same index as imageArray, so this array needs entries up to
	/// index 5, the highest locked entry.
	/// </summary>
	public Texture[] lockimage;

	/// <summary>
	/// Looked up by name on every pass that draws the level screen.
	/// </summary>
	private GameObject banner;

	void Start () {
		// Resets the chosen character to 1 each time this menu loads, matching btn1, which starts
		// as the only marked toggle.
		PlayerPrefs.SetInt("Character",1);

		currentImage = 0;
		// Square preview, centered horizontally, half the screen width on a side. For a screen
		// 1080 wide: x = 540 - 270 = 270, y = 486, size 540 by 540.
		imageRect = new Rect(Screen.width / 2 - Screen.width * 0.5f/2,Screen.width * 0.45f,Screen.width*0.5f,Screen.width*0.5f);
		// Next arrow flush to the right edge, starting a quarter of the preview's height below its
		// top. For width 1080: x = 918, y = 486 + 135 = 621, size 162 by 216. buttonRectP is the
		// same box on the left edge.
		buttonRect = new Rect(Screen.width-Screen.width*0.15f, Screen.width * 0.45f+Screen.width*0.5f/4,Screen.width*0.15f,Screen.width*0.2f);
		buttonRectP = new Rect(0, Screen.width * 0.45f+Screen.width*0.5f/4,Screen.width*0.15f,Screen.width*0.2f);

		Playb = true;
		Settingb = false;
		Boostb = false;
		Exitb = false;
		Level = false;
		POWER = false;

		// Musics 0 means music on. PlayerPrefs.GetInt returns 0 for a missing key, so music plays
		// on first launch. Any stored value other than 0 or 1 leaves the music object as it is.
		if (PlayerPrefs.GetInt("Musics")==0) {
			music.SetActive(true);
		} else if(PlayerPrefs.GetInt("Musics")==1){
			music.SetActive(false);
				}
	}

	public void onSoomlaStoreInitialized(){


	}
	void Update () {

		// Applied again every frame, so a change made on the settings screen takes effect on the
		// next frame.
		if (PlayerPrefs.GetInt("Musics")==0) {
			music.SetActive(true);
		} else if(PlayerPrefs.GetInt("Musics")==1){
			music.SetActive(false);
		}

		// Escape goes back one screen. The checks below run one after another on the same flags,
		// so their order matters. POWER is tested after Boostb, so leaving the power store stops
		// at the character store rather than carrying on to the main screen in the same key press.
		// From the main screen, Escape sets Exitb, which OnGUI turns into a quit.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if(Playb)
			{
				Playb=false;
				Level=false;
				POWER=false;
				Settingb=false;
				Boostb=false;
				Exitb=true;
			}

			if(Settingb)
			{
				
				Playb=true;
				POWER=false;
				Level=false;
				Settingb=false;
				Boostb=false;
				Exitb=false;
			}
			
			if(Boostb)
			{
				Playb=true;
				Level=false;
				POWER=false;
				Settingb=false;
				Boostb=false;
				Exitb=false;
				// Leaving the store clears dialog, so a pending warning does not come back on the
				// next visit.
				dialog=false;
			
			}

			if(POWER)
			{
				Playb=false;
				Level=false;
				POWER=false;
				Settingb=false;
				Boostb=true;
				Exitb=false;
				dialog=false;
				
			}

			if(Level)
			{
				Playb=true;
				Level=false;
				POWER=false;
				Settingb=false;
				Boostb=false;
				Exitb=false;
				dialog=false;
			
			}


		}
	}

	void OnGUI() {

		// Most buttons below draw with guiSkin.customStyles[0], so the assigned skin must define
		// at least one custom style.
		GUI.skin = guiSkin;

		if (Playb) {
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),mainbg);

			


			// The main-screen buttons are stacked by Screen.width, not height. For width 1080 they
			// sit at y = 1026, 1242 and 1458, each 432 by 216.
			if (GUI.Button (new Rect (Screen.width * 0.6f, Screen.width * 0.95f, Screen.width * 0.4f, Screen.width * 0.2f), string.Empty,playbg)) 
			{
				// The click sound plays only when the Sound pref is 1. A missing key reads as 0,
				// so sound effects start off on first launch.
				if (PlayerPrefs.GetInt("Sound") ==1) {
					audio.PlayOneShot (audio.clip);
				}	
				Playb=false;
				Settingb=false;
				// Play opens the level carousel, not a level.
				Level=true;
				Boostb=false;
				POWER=false;
				Exitb=false;

			}

			if (GUI.Button (new Rect (Screen.width * 0.6f, Screen.width * 1.15f, Screen.width * 0.4f, Screen.width * 0.2f), string.Empty,settingbg)) 
			{
				if (PlayerPrefs.GetInt("Sound") ==1) {
					audio.PlayOneShot (audio.clip);
				}	
				Playb=false;
				Settingb=true;
				Level=false;
				Boostb=false;
				POWER=false;
				Exitb=false;

			}




			if (GUI.Button (new Rect (Screen.width * 0.6f, Screen.width * 1.35f, Screen.width * 0.4f, Screen.width * 0.2f), string.Empty,boostbg)) 
			{
				if (PlayerPrefs.GetInt("Sound") ==1) {
					audio.PlayOneShot (audio.clip);
				}	
				Playb=false;
				Level=false;
				Settingb=false;
				Boostb=true;
				POWER=false;
				Exitb=false;

			}


		}
		 
		
		if (Settingb) {
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),soundbg);

			
			
			// Musics 1 means the music is off (Update deactivates the music object), so the button
			// shows "off" then and switches the pref to 0. Keep Update and this block in step if
			// either mapping changes.
			if(PlayerPrefs.GetInt("Musics")==1)
			{

				
			if(GUI.Button(new Rect(Screen.width*0.65f,Screen.height*0.42f,Screen.width*0.2f,Screen.width*0.2f),off,guiSkin.customStyles[0]))
				{
					if (PlayerPrefs.GetInt("Sound") ==1) {
						audio.PlayOneShot (audio.clip);
					}	
					PlayerPrefs.SetInt("Musics",0);
				}
			}
			else if(PlayerPrefs.GetInt("Musics")==0)
			{
				if(GUI.Button(new Rect(Screen.width*0.65f,Screen.height*0.42f,Screen.width*0.2f,Screen.width*0.2f),on,guiSkin.customStyles[0]))
				{
					if (PlayerPrefs.GetInt("Sound") ==1) {
						audio.PlayOneShot (audio.clip);
					}	
					PlayerPrefs.SetInt("Musics",1);
				}	
			}
			// Sound uses the opposite mapping from Musics: 1 means on. The on button plays its
			// click before writing 0. The off button finds Sound at 0, so it stays silent and then
			// writes 1.
			if(PlayerPrefs.GetInt("Sound")==1)
			{
				
				
				if(GUI.Button(new Rect(Screen.width*0.65f,Screen.height*0.55f,Screen.width*0.2f,Screen.width*0.2f),on,guiSkin.customStyles[0]))
				{
					if (PlayerPrefs.GetInt("Sound") ==1) {
						audio.PlayOneShot (audio.clip);
					}	
					PlayerPrefs.SetInt("Sound",0);
				}
			}
			else if(PlayerPrefs.GetInt("Sound")==0)
			{
				if(GUI.Button(new Rect(Screen.width*0.65f,Screen.height*0.55f,Screen.width*0.2f,Screen.width*0.2f),off,guiSkin.customStyles[0]))
				{
					if (PlayerPrefs.GetInt("Sound") ==1) {
						audio.PlayOneShot (audio.clip);
					}	
					PlayerPrefs.SetInt("Sound",1);
				}	
			}
			
		}

		if (Boostb) {
			// Character store: the coin total sits at the top, and the character rows sit inside a
			// group that starts 15% of the screen height down.
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),storebg);

			GUI.Label(new Rect(Screen.width*0.35f,5,Screen.width*0.2f,Screen.width*0.2f),Coinsbg);
			
			C = PlayerPrefs.GetInt("Coin");
			GUI.Label (new Rect(Screen.width*0.45f, 0, Screen.width * 0.4f, Screen.width * 0.15f),""+C);
			
			// Inside BeginGroup and EndGroup, coordinates are relative to this rectangle. The row
			// offsets of 10%, 17% and so on up to 66% of screen height are measured from its top,
			// and the insufficient-coins box is offset in the same way.
			GUI.BeginGroup (new Rect (0, Screen.height*0.15f,Screen.width, Screen.height*0.75f), boostbg1);
			
			// Character 1 is always owned and has no buy button. GUI.Toggle returns the toggle's
			// state after input, so this body runs on every pass while btn1 is marked and rewrites
			// Character each frame. Clicking a marked toggle returns false, which skips the body
			// and leaves btn1 as it was, so a mark cannot be cleared by clicking it again.
			if(GUI.Toggle(new Rect(Screen.width*0.65f,Screen.height*0.1f, Screen.width*0.1f, Screen.width*0.1f), btn1, purchase))
			{
				btn1 = true;
				btn2 = false;
				btn3 = false;
				btn4 = false;
				btn5 = false;
				btn6 = false;
				btn7 = false;
				btn8 = false;
				btn9 = false;

				if(btn1)
				{
					PlayerPrefs.SetInt("Character",1);
				}
			}

			// Characters 2 to 9 each follow the same pattern. When key Cn is 0, a buy button is
			// shown; when it is 1, a selection toggle is shown; any other value shows nothing.
			// Prices in order are 500, 700, 1000, 1200, 1500, 2000, 2500 and 2500.
			if(PlayerPrefs.GetInt("C2") == 0)
			{
				if(GUI.Button(new Rect(Screen.width*0.65f,Screen.height*0.17f, Screen.width*0.15f, Screen.width*0.1f), buy,guiSkin.customStyles[0]))
				{
					// The test is strictly greater than, so the balance must exceed the price.
					// With exactly 500 coins the purchase is refused and the dialog opens; with
					// 501 it succeeds and leaves 1 coin.
					if(PlayerPrefs.GetInt("Coin") > 500)
					{
						PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin")-500);
						PlayerPrefs.SetInt("C2",1);
					}
					else
					{
						dialog = true;
					}

				}

				// This box is drawn inside each unowned row while dialog is set. With several
				// unowned rows, the same box and OK button are drawn once per row at the same
				// spot.
				if(dialog)
				{
					GUI.Box(new Rect(Screen.width /3,Screen.width/2,Screen.width * 0.45f,Screen.width * 0.45f), "Insufficient \n Coins !!");

					if(GUI.Button(new Rect(Screen.width/2 ,Screen.width * 0.75f,Screen.width*0.15f,Screen.width*0.15f),ok,guiSkin.customStyles[0])) {

						dialog = false;
					}
				}
			}

			else if(PlayerPrefs.GetInt("C2") == 1)
			{
				if(GUI.Toggle(new Rect(Screen.width*0.65f,Screen.height*0.17f, Screen.width*0.2f, Screen.width*0.1f), btn2, purchase))
				{
					btn2=true;
					btn1=false;
					btn3=false;
					btn4=false;
					btn5=false;
					btn9=false;
					btn6=false;
					btn7=false;
					btn8=false;

					if(btn2)
					{
						PlayerPrefs.SetInt("Character",2);
					}
				}
			}
			if(PlayerPrefs.GetInt("C3") == 0)
			{
				if(GUI.Button(new Rect(Screen.width*0.65f,Screen.height*0.24f, Screen.width*0.15f, Screen.width*0.1f), buy,guiSkin.customStyles[0]))
				{
					if(PlayerPrefs.GetInt("Coin") > 700)
					{
						PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin")-700);
						PlayerPrefs.SetInt("C3",1);
					}
					else
					{
						dialog = true;
					}					
					
					
				}
				
				if(dialog)
				{
					GUI.Box(new Rect(Screen.width /3,Screen.width/2,Screen.width * 0.45f,Screen.width * 0.45f), "Insufficient \n Coins !!");
					
					if(GUI.Button(new Rect(Screen.width/2 ,Screen.width * 0.75f,Screen.width*0.15f,Screen.width*0.15f),ok,guiSkin.customStyles[0])) {
						
						dialog = false;
					}
				}
			}
			else if(PlayerPrefs.GetInt("C3") == 1)
			{
				if(GUI.Toggle(new Rect(Screen.width*0.65f,Screen.height*0.24f, Screen.width*0.1f, Screen.width*0.1f), btn3, purchase))
				{
					btn2=false;
					btn1=false;
					btn3=true;
					btn4=false;
					btn9=false;
					btn5=false;
					btn6=false;
					btn7=false;
					btn8=false;
					
					if(btn3)
					{
						PlayerPrefs.SetInt("Character",3);
					}
				}
			}
			if(PlayerPrefs.GetInt("C4") == 0)
			{
				if(GUI.Button(new Rect(Screen.width*0.65f,Screen.height*0.31f, Screen.width*0.15f, Screen.width*0.1f), buy,guiSkin.customStyles[0]))
				{
					if(PlayerPrefs.GetInt("Coin") > 1000)
					{
						PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin")-1000);
						PlayerPrefs.SetInt("C4",1);
					}
					else
					{
						dialog = true;
					}					
					
					
				}
				
				if(dialog)
				{
					GUI.Box(new Rect(Screen.width /3,Screen.width/2,Screen.width * 0.45f,Screen.width * 0.45f), "Insufficient \n Coins !!");
					
					if(GUI.Button(new Rect(Screen.width/2 ,Screen.width * 0.75f,Screen.width*0.15f,Screen.width*0.15f),ok,guiSkin.customStyles[0])) {
						
						dialog = false;
					}
				}
			}
			else if(PlayerPrefs.GetInt("C4") == 1)
			{
				if(GUI.Toggle(new Rect(Screen.width*0.65f,Screen.height*0.31f, Screen.width*0.2f, Screen.width*0.1f), btn4, purchase))
				{
					btn2=false;
					btn1=false;
					btn3=false;
					btn4=true;
					btn9=false;
					btn5=false;
					btn6=false;
					btn7=false;
					btn8=false;
					
					if(btn4)
					{
						PlayerPrefs.SetInt("Character",4);
					}
				}
			}
			if(PlayerPrefs.GetInt("C5") == 0)
			{
				if(GUI.Button(new Rect(Screen.width*0.65f,Screen.height*0.38f, Screen.width*0.15f, Screen.width*0.1f), buy,guiSkin.customStyles[0]))
				{
					if(PlayerPrefs.GetInt("Coin") > 1200)
					{
						PlayerPrefs.SetInt("C5", 1);
						PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin")-1200);
					}
					else
					{
						dialog = true;
					}					
					
					
				}
				
				if(dialog)
				{
					GUI.Box(new Rect(Screen.width /3,Screen.width/2,Screen.width * 0.45f,Screen.width * 0.45f), "Insufficient \n Coins !!");
					
					if(GUI.Button(new Rect(Screen.width/2 ,Screen.width * 0.75f,Screen.width*0.15f,Screen.width*0.15f),ok,guiSkin.customStyles[0])) {
						
						dialog = false;
					}
				}
			}
			else if(PlayerPrefs.GetInt("C5") == 1)
			{
				if(GUI.Toggle(new Rect(Screen.width*0.65f,Screen.height*0.38f, Screen.width*0.1f, Screen.width*0.1f), btn5, purchase))
				{
					btn2=false;
					btn1=false;
					btn3=false;
					btn9=false;
					btn4=false;
					btn5=true;
					btn6=false;
					btn7=false;
					btn8=false;
					
					if(btn5)
					{
						PlayerPrefs.SetInt("Character",5);
					}
				}
			}
			if(PlayerPrefs.GetInt("C6") == 0)
			{
				if(GUI.Button(new Rect(Screen.width*0.65f,Screen.height*0.45f, Screen.width*0.15f, Screen.width*0.1f), buy,guiSkin.customStyles[0]))
				{
					if(PlayerPrefs.GetInt("Coin") > 1500)
					{
						PlayerPrefs.SetInt("C6", 1);
						PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin")-1500);
					}
					else
					{
						dialog = true;
					}					
					
					
				}
				
				if(dialog)
				{
					GUI.Box(new Rect(Screen.width /3,Screen.width/2,Screen.width * 0.45f,Screen.width * 0.45f), "Insufficient \n Coins !!");
					
					if(GUI.Button(new Rect(Screen.width/2 ,Screen.width * 0.75f,Screen.width*0.15f,Screen.width*0.15f),ok,guiSkin.customStyles[0])) {
						
						dialog = false;
					}
				}
			}
			else if(PlayerPrefs.GetInt("C6") == 1)
			{
				if(GUI.Toggle(new Rect(Screen.width*0.65f,Screen.height*0.45f, Screen.width*0.1f, Screen.width*0.1f), btn6, purchase))
				{
					btn2=false;
					btn1=false;
					btn3=false;
					btn4=false;
					btn5=false;
					btn6=true;
					btn9=false;
					btn7=false;
					btn8=false;
					
					if(btn6)
					{
						PlayerPrefs.SetInt("Character",6);
					}
				}
			}
			if(PlayerPrefs.GetInt("C7") == 0)
			{
				if(GUI.Button(new Rect(Screen.width*0.65f,Screen.height*0.52f, Screen.width*0.15f, Screen.width*0.1f), buy,guiSkin.customStyles[0]))
				{
					if(PlayerPrefs.GetInt("Coin") > 2000)
					{
						PlayerPrefs.SetInt("C7", 1);
						PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin")-2000);
					}
					else
					{
						dialog = true;
					}					
					
					
				}
				
				if(dialog)
				{
					GUI.Box(new Rect(Screen.width /3,Screen.width/2,Screen.width * 0.45f,Screen.width * 0.45f), "Insufficient \n Coins !!");
					
					if(GUI.Button(new Rect(Screen.width/2 ,Screen.width * 0.75f,Screen.width*0.15f,Screen.width*0.15f),ok,guiSkin.customStyles[0])) {
						
						dialog = false;
					}
				}
			}
			else if(PlayerPrefs.GetInt("C7") == 1)
			{
				if(GUI.Toggle(new Rect(Screen.width*0.65f,Screen.height*0.52f, Screen.width*0.1f, Screen.width*0.1f), btn7, purchase))
				{
					btn2=false;
					btn1=false;
					btn3=false;
					btn9=false;
					btn4=false;
					btn5=false;
					btn6=false;
					btn7=true;
					btn8=false;
					
					if(btn7)
					{
						PlayerPrefs.SetInt("Character",7);
					}
				}
			}
			
			if(PlayerPrefs.GetInt("C8") == 0)
			{
				if(GUI.Button(new Rect(Screen.width*0.65f,Screen.height*0.59f, Screen.width*0.15f, Screen.width*0.1f), buy,guiSkin.customStyles[0]))
				{
					if(PlayerPrefs.GetInt("Coin") > 2500)
					{
						PlayerPrefs.SetInt("C8", 1);
						PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin")-2500);
					}
					else
					{
						dialog = true;
					}					
					
					
				}
				
				if(dialog)
				{
					GUI.Box(new Rect(Screen.width /3,Screen.width/2,Screen.width * 0.45f,Screen.width * 0.45f), "Insufficient \n Coins !!");
					
					if(GUI.Button(new Rect(Screen.width/2 ,Screen.width * 0.75f,Screen.width*0.15f,Screen.width*0.15f),ok,guiSkin.customStyles[0])) {
						
						dialog = false;
					}
				}
			}
			else if(PlayerPrefs.GetInt("C8") == 1)
			{
				if(GUI.Toggle(new Rect(Screen.width*0.65f,Screen.height*0.59f, Screen.width*0.1f, Screen.width*0.1f), btn8, purchase))
				{
					btn2=false;
					btn1=false;
					btn3=false;
					btn4=false;
					btn5=false;
					btn6=false;
					btn7=false;
					btn8=true;
					btn9=false;
					
					if(btn8)
					{
						PlayerPrefs.SetInt("Character",8);
					}
				}
			}
			if(PlayerPrefs.GetInt("C9") == 0)
			{
				if(GUI.Button(new Rect(Screen.width*0.65f,Screen.height*0.66f, Screen.width*0.15f, Screen.width*0.1f), buy,guiSkin.customStyles[0]))
				{
					if(PlayerPrefs.GetInt("Coin") > 2500)
					{
						PlayerPrefs.SetInt("C9", 1);
						PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin")-2500);
					}
					else
					{
						dialog = true;
					}					
					
					
				}
				
				if(dialog)
				{
					GUI.Box(new Rect(Screen.width /3,Screen.width/2,Screen.width * 0.45f,Screen.width * 0.45f), "Insufficient \n Coins !!");
					
					if(GUI.Button(new Rect(Screen.width/2 ,Screen.width * 0.75f,Screen.width*0.15f,Screen.width*0.15f),ok,guiSkin.customStyles[0])) {
						
						dialog = false;
					}
				}
			}
			else if(PlayerPrefs.GetInt("C9") == 1)
			{
				if(GUI.Toggle(new Rect(Screen.width*0.65f,Screen.height*0.66f, Screen.width*0.1f, Screen.width*0.1f), btn9, purchase))
				{
					btn2=false;
					btn1=false;
					btn3=false;
					btn4=false;
					btn5=false;
					btn6=false;
					btn7=false;
					btn8=false;
					btn9=true;
					
					if(btn9)
					{
						PlayerPrefs.SetInt("Character",9);
					}
				}
			}
			

			

			
			
			// Closes the group opened above, so the power button that follows is placed in
			// full-screen coordinates again.
			GUI.EndGroup();



			// A button 30% of the screen wide, centered on the bottom tenth of the screen; for
			// 1080 by 1920 it spans x from 378 to 702 and y from 1728 to 1920. It also clears
			// dialog, so a warning from this store does not carry over to the power store.
			if (GUI.Button (new Rect (Screen.width/2- Screen.width*0.3f/2,Screen.height-Screen.height*0.1f, 
			                          Screen.width*0.3f, Screen.height*0.1f),powerbtn,guiSkin.customStyles[0])) {
				Playb=false;
				Settingb=false;
				Level=false;
				Boostb=false;
				Exitb=false;
				POWER=true;
				dialog=false;

			}
		}

		// Power-up store, with the same header as the character store. For each item key (UP,
		// Spring, doublecoin, life), 0 shows a buy button and 1 shows a button with the purchased
		// texture whose click does nothing. These rows are placed by Screen.width rather than
		// height.
		if (POWER) {
			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),storebg);
			
			GUI.Label(new Rect(Screen.width*0.35f,5,Screen.width*0.2f,Screen.width*0.2f),Coinsbg);
			
			C = PlayerPrefs.GetInt("Coin");
			GUI.Label (new Rect(Screen.width*0.45f, 0, Screen.width * 0.4f, Screen.width * 0.15f),""+C);

			GUI.BeginGroup (new Rect (Screen.width*0f, Screen.height*0.15f,Screen.width, Screen.height*0.85f), Power);



			if(PlayerPrefs.GetInt("UP") == 0)
			{
				if(GUI.Button(new Rect(Screen.width*0.8f,Screen.width*0.33f, Screen.width*0.2f, Screen.width*0.1f), buy,guiSkin.customStyles[0]))
				{
					// Same strictly-greater rule as the character store. Prices are 500, 1000,
					// 1500 and 2000, so, for example, 2000 coins cannot buy life.
					if(PlayerPrefs.GetInt("Coin") > 500)
					{
						PlayerPrefs.SetInt("UP", 1);
						PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin")-500);
					}
					else
					{
						dialog = true;
					}
					
					
				}
				
				if(dialog)
				{
					GUI.Box(new Rect(Screen.width /3,Screen.width/2,Screen.width * 0.45f,Screen.width * 0.45f), "Insufficient \n Coin !!");
					
					if(GUI.Button(new Rect(Screen.width/2 ,Screen.width * 0.75f,Screen.width*0.15f,Screen.width*0.15f),ok,guiSkin.customStyles[0])) {
						
						dialog = false;
					}
				}
			}
			
			else if(PlayerPrefs.GetInt("UP") == 1)
			{
				if(GUI.Button(new Rect(Screen.width*0.8f,Screen.width*0.33f, Screen.width*0.2f, Screen.width*0.1f), purchase,guiSkin.customStyles[0]))
				{

				}
			}
			if(PlayerPrefs.GetInt("Spring") == 0)
			{
				if(GUI.Button(new Rect(Screen.width*0.8f,Screen.width*0.55f, Screen.width*0.2f, Screen.width*0.1f), buy,guiSkin.customStyles[0]))
				{
					if(PlayerPrefs.GetInt("Coin") > 1000)
					{
						PlayerPrefs.SetInt("Spring", 1);
						PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin")-1000);
					}
					else
					{
						dialog = true;
					}
					
					
				}
				
				if(dialog)
				{
					GUI.Box(new Rect(Screen.width /3,Screen.width/2,Screen.width * 0.45f,Screen.width * 0.45f), "Insufficient \n Coin !!");
					
					if(GUI.Button(new Rect(Screen.width/2 ,Screen.width * 0.75f,Screen.width*0.15f,Screen.width*0.15f),ok,guiSkin.customStyles[0])) {
						
						dialog = false;
					}
				}
			}
			
			else if(PlayerPrefs.GetInt("Spring") == 1)
			{
				if(GUI.Button(new Rect(Screen.width*0.8f,Screen.width*0.55f, Screen.width*0.2f, Screen.width*0.1f), purchase,guiSkin.customStyles[0]))
				{
					
				}
			}
			if(PlayerPrefs.GetInt("doublecoin") == 0)
			{
				if(GUI.Button(new Rect(Screen.width*0.8f,Screen.width*0.78f, Screen.width*0.2f, Screen.width*0.1f), buy,guiSkin.customStyles[0]))
				{
					if(PlayerPrefs.GetInt("Coin") > 1500)
					{
						PlayerPrefs.SetInt("doublecoin", 1);
						PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin")-1500);
					}
					else
					{
						dialog = true;
					}
					
					
				}
				
				if(dialog)
				{
					GUI.Box(new Rect(Screen.width /3,Screen.width/2,Screen.width * 0.45f,Screen.width * 0.45f), "Insufficient \n Coin !!");
					
					if(GUI.Button(new Rect(Screen.width/2 ,Screen.width * 0.75f,Screen.width*0.15f,Screen.width*0.15f),ok,guiSkin.customStyles[0])) {
						
						dialog = false;
					}
				}
			}
			
			else if(PlayerPrefs.GetInt("doublecoin") == 1)
			{
				if(GUI.Button(new Rect(Screen.width*0.8f,Screen.width*0.78f, Screen.width*0.2f, Screen.width*0.1f), purchase,guiSkin.customStyles[0]))
				{
					
				}
			}
			if(PlayerPrefs.GetInt("life") == 0)
			{
				if(GUI.Button(new Rect(Screen.width*0.8f,Screen.width*0.99f, Screen.width*0.2f, Screen.width*0.1f), buy,guiSkin.customStyles[0]))
				{
					if(PlayerPrefs.GetInt("Coin") > 2000)
					{
						PlayerPrefs.SetInt("life", 1);
						PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin")-2000);
					}
					else
					{
						dialog = true;
					}
					
					
				}
				
				if(dialog)
				{
					GUI.Box(new Rect(Screen.width /3,Screen.width/2,Screen.width * 0.45f,Screen.width * 0.45f), "Insufficient \n Coin !!");
					
					if(GUI.Button(new Rect(Screen.width/2 ,Screen.width * 0.75f,Screen.width*0.15f,Screen.width*0.15f),ok,guiSkin.customStyles[0])) {
						
						dialog = false;
					}
				}
			}
			
			else if(PlayerPrefs.GetInt("life") == 1)
			{
				if(GUI.Button(new Rect(Screen.width*0.8f,Screen.width*0.99f, Screen.width*0.2f, Screen.width*0.1f), purchase,guiSkin.customStyles[0]))
				{
					
				}
			}
			GUI.EndGroup();
		}

		// Level carousel: shows one entry at a time and, for that entry, either loads its scene or
		// sells its unlock.
		if (Level) {

			// The scene must contain an object named banner carrying a GoogleMobileAdsDemoScript,
			// because its HideBanner is called before entries 1 to 5 load.
			banner = GameObject.Find("banner");
			GoogleMobileAdsDemoScript GMADS = banner.GetComponent<GoogleMobileAdsDemoScript>();

			GUI.DrawTexture(new Rect(0,0,Screen.width,Screen.height),levelbg);

			
			GUI.Label(new Rect(Screen.width*0.35f,5,Screen.width*0.2f,Screen.width*0.2f),Coinsbg);
			C = PlayerPrefs.GetInt("Coin");
			GUI.Label (new Rect(Screen.width*0.45f, 0, Screen.width * 0.4f, Screen.width * 0.15f),""+C);


			// Entry 0 needs no unlock and loads scene 1; unlike the other entries, it does not
			// call HideBanner first.
			if(currentImage == 0)
			{
					if (GUI.Button(imageRect, imageArray[currentImage],guiSkin.customStyles[0]))
					{	
						if (PlayerPrefs.GetInt("Sound") ==1) {
							audio.PlayOneShot (audio.clip);
						}
						// Application.LoadLevel replaces the current scene, so coming back to the
						// menu means a fresh load, where Start runs again and resets Character to
						// 1.
						Application.LoadLevel (1);
					}
			}
			
			if(currentImage==1)
			{
				// Entries 1 to 5 are gated by level2 through level6 and load scenes 2 to 6. A
				// locked entry shows lockimage, and a click spends coins to unlock it. The prices
				// are 500, 8000, 1500, 6000 and 5000, again requiring strictly more coins than the
				// price.
				if(PlayerPrefs.GetInt("level2") ==1)
				{
					if (GUI.Button(imageRect, imageArray[currentImage],guiSkin.customStyles[0])) 
					{
						if (PlayerPrefs.GetInt("Sound") ==1) {
							audio.PlayOneShot (audio.clip);
						}
						GMADS.HideBanner();
						Application.LoadLevel (2);
					}
				}
				else if(PlayerPrefs.GetInt("level2") ==0)
				{
					// For entries 1 to 3, a click with too few coins does nothing; only entries 4
					// and 5 open the insufficient-coins dialog.
					if (GUI.Button(imageRect, lockimage[currentImage],guiSkin.customStyles[0])) {
						if(PlayerPrefs.GetInt("Coin") > 500)
						{
							PlayerPrefs.SetInt("level2", 1);
							PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin")-500);
						}
					}
				}
			}

			if(currentImage==2)
			{
				if(PlayerPrefs.GetInt("level3") ==1)
				{
					if (GUI.Button(imageRect, imageArray[currentImage],guiSkin.customStyles[0])) 
					{
						if (PlayerPrefs.GetInt("Sound") ==1) {
							audio.PlayOneShot (audio.clip);
						}
						GMADS.HideBanner();
						Application.LoadLevel (3);
					}
				}
				else if(PlayerPrefs.GetInt("level3") ==0)
				{
					if (GUI.Button(imageRect, lockimage[currentImage],guiSkin.customStyles[0])) {
						if(PlayerPrefs.GetInt("Coin") > 8000)
						{
							PlayerPrefs.SetInt("level3", 1);
							PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin")-8000);
						}
					}
				}
			}

			if(currentImage==3)
			{
				// From level4 on, the unlocked test is == 1 with a plain else, so any other stored
				// value shows the lock. For level2 and level3, only a value of 0 shows it.
				if(PlayerPrefs.GetInt("level4") ==1)
				{
					if (GUI.Button(imageRect, imageArray[currentImage],guiSkin.customStyles[0])) 
					{
						if (PlayerPrefs.GetInt("Sound") ==1) {
							audio.PlayOneShot (audio.clip);
						}
						
						GMADS.HideBanner();
						Application.LoadLevel (4);
					}
				}
				else
				{
					if (GUI.Button(imageRect, lockimage[currentImage],guiSkin.customStyles[0])) {
						if(PlayerPrefs.GetInt("Coin") > 1500)
						{
							PlayerPrefs.SetInt("level4", 1);
							PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin")-1500);
						}
					}
				}
			}

			if(currentImage==4)
			{
				if(PlayerPrefs.GetInt("level5") ==1)
				{
					if (GUI.Button(imageRect, imageArray[currentImage],guiSkin.customStyles[0])) 
					{
						if (PlayerPrefs.GetInt("Sound") ==1) {
							audio.PlayOneShot (audio.clip);
						}
						
						GMADS.HideBanner();
						Application.LoadLevel (5);
				}
				}
				else
				{
					if (GUI.Button(imageRect, lockimage[currentImage],guiSkin.customStyles[0])) {
						if(PlayerPrefs.GetInt("Coin") > 6000)
						{
							PlayerPrefs.SetInt("level5", 1);
							PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin")-6000);
						}
						else
						{
							dialog = true;
						}
					}
				}
				if (dialog)
				{
					GUI.Box(new Rect(Screen.width /3,Screen.width/2,Screen.width * 0.45f,Screen.width * 0.45f), "Insufficient \n Coin !!");
					
					if(GUI.Button(new Rect(Screen.width/2 ,Screen.width * 0.75f,Screen.width*0.15f,Screen.width*0.15f),ok,guiSkin.customStyles[0])) {
						
						dialog = false;
					}
				}
			}

			if(currentImage==5)
			{
				if(PlayerPrefs.GetInt("level6") ==1)
				{
					if (GUI.Button(imageRect, imageArray[currentImage],guiSkin.customStyles[0])) 
					{
						if (PlayerPrefs.GetInt("Sound") ==1) {
							audio.PlayOneShot (audio.clip);
						}
						
						GMADS.HideBanner();
						Application.LoadLevel (6);
					}
				}
				else
				{
					if (GUI.Button(imageRect, lockimage[currentImage],guiSkin.customStyles[0])) {
						if(PlayerPrefs.GetInt("Coin") > 5000)
						{
							PlayerPrefs.SetInt("level6", 1);
							PlayerPrefs.SetInt("Coin", PlayerPrefs.GetInt("Coin")-5000);
						}
						else
						{
							dialog = true;
						}
					}
				}
				if (dialog)
				{
					GUI.Box(new Rect(Screen.width /3,Screen.width/2,Screen.width * 0.45f,Screen.width * 0.45f), "Insufficient \n Coin !!");
					
					if(GUI.Button(new Rect(Screen.width/2 ,Screen.width * 0.75f,Screen.width*0.15f,Screen.width*0.15f),ok,guiSkin.customStyles[0])) {
						
						dialog = false;
					}
				}
			}
			
			// Next wraps from the last entry to 0, so with six images, 5 goes to 0. Previous wraps
			// 0 to the last entry. Entries above index 5 have no branch of their own and draw only
			// the arrows.
			if(GUI.Button(buttonRect, Next,guiSkin.customStyles[0])) 
			{

				if(currentImage >= imageArray.Length -1)
				{
					currentImage=0;
				}
				else
				{
					currentImage++;
				}
			}
			
			if(GUI.Button(buttonRectP, Previce,guiSkin.customStyles[0])) 
			{
				
				if(currentImage <= 0)
				{
					currentImage=imageArray.Length-1;
				}
				else
				{
					currentImage--;
				}
			}

		}

		// Application.Quit is called on every pass while Exitb stays set; in the Unity editor the
		// call has no effect.
		if(Exitb)
		{
			Application.Quit();

		}


	}
	IEnumerator Example() {
		yield return new WaitForSeconds(5);
	}

}
