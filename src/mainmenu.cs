/*
 * Runs the main menu scene with Unity's immediate-mode GUI. Start sizes the buttons from the
 * screen, stores the sound, dual and gyro settings as "True" or "False", shows the banner ad and
 * keeps the screen awake. Each OnGUI call then draws one state: the menu with its timed icon
 * intro, the quit dialog, or the loading background after Play. Update handles Escape, which
 * pauses or resumes time and audio, and applies the sound setting to the listener volume every
 * frame. The static isMainMenu and isQuit flags hold that state where other classes can read it.
 */
using UnityEngine;
using UnityEngine.SocialPlatforms;
using UnityEngine.SocialPlatforms.Impl;
public class mainmenu : MonoBehaviour {
	public static bool isMainMenu=true;
	private bool isHelp;
	private bool isBgshow;
	public static bool isQuit;
	/// <summary>
	/// Set by the Play button; while true, OnGUI shows the loading background and starts the scene
	/// change.
	/// </summary>
	private bool showTex;
	public Texture texQuit;
	public Texture title;
	public Texture splashBg;
	public Texture VRglasses;
	/// <summary>
	/// Used to show the banner in Start and to hide the banner and interstitial when Play is
	/// pressed.
	/// </summary>
	AdsManager manager = AdsManager.SharedObject ();
	public Texture Bg;
	public Texture helpBg;
	public Texture quit;
	bool playEnabled=true;
	private Rect smallyesRect;
	private Rect bigyesRect;
	
	private Rect smallnoRect;
	private Rect bignoRect;
	
	public int loadLevel;
	private float myTimer;
	Rect yesRect;
	Rect noRect;
	private Rect smallPlayRect;
	private Rect bigPlayRect;
	private Rect playRect;
	
	private Rect MoreRect;
	private Rect ShareRect;
	
	private Rect smallMoreRect;
	private Rect smallShareRect;
	private Rect bigMoreRect;
	private Rect bigShareRect;
	
	public Texture soundTexture;
	public Texture moreTexture;
	public Texture shareTexture;
	public Texture playTexture;
	
	
	public GUISkin skin;
	/// <summary>
	/// Shared by all four intro icons.
	/// </summary>
	int iconGrowth;
	bool showPlay = false;
	bool showSound = false;
	bool showMore = false;
	bool showShare = false;
	// Use this for initialization
	void Start () {
		showTex=false;
		isBgshow=false;
		isHelp=false;
		
		showSound = false;
		showShare = false;
		showMore = false;
		showPlay = false;
		
		
		// Each button has a resting rect and a larger hover rect, with the 187:89 art aspect. On a
		// 1280-wide screen the small Play rect is 256 by 121.8 and the big one 281.6 by 133.9. The
		// big rect starts 0.01 screen further left and up, so it grows about its centre.
		smallPlayRect = new Rect(Screen.width * 0.783f, Screen.height * 0.650f, Screen.width * 0.2f, Screen.width * 0.2f * 89 / 187);
		bigPlayRect = new Rect(Screen.width * 0.773f,Screen.height * 0.640f, Screen.width * 0.22f, Screen.width * 0.22f * 89 / 187);
		
		smallMoreRect = new Rect(Screen.width * 0.265f, Screen.height * 0.650f, Screen.width * 0.2f, Screen.width * 0.2f * 89f /187f);
		bigMoreRect = new Rect(Screen.width * 0.255f,Screen.height * 0.640f, Screen.width * 0.22f, Screen.width * 0.22f * 89f / 187f);
		
		smallShareRect = new Rect(Screen.width * 0.525f, Screen.height * 0.650f, Screen.width * 0.2f, Screen.width * 0.2f * 89f / 187f);
		bigShareRect = new Rect(Screen.width * 0.515f,Screen.height * 0.640f, Screen.width * 0.22f, Screen.width * 0.22f * 89f / 187f);
		
		
		
		// Yes and No sit 0.25 screen height below the top of the centred quit dialog. At 1280x720
		// the dialog is 370.9 high, its top is at 174.6 and the buttons are at y 354.6, each 128
		// by 125.5.
		smallyesRect = new Rect(Screen.width*0.25f+Screen.width*0.10f,(Screen.height - Screen.width*0.5f*226/390)/2+Screen.height*0.25f,Screen.width*0.1f,Screen.width*0.1f*148/151);
		bigyesRect = new Rect(Screen.width*0.25f+Screen.width*0.10f-Screen.width*0.01f,(Screen.height - Screen.width*0.5f*226/390)/2+Screen.height*0.25f-Screen.height*0.01f,Screen.width*0.12f,Screen.width*0.12f*148/151);
		smallnoRect = new Rect(Screen.width*0.65f-Screen.width*0.10f,(Screen.height - Screen.width*0.5f*226/390)/2+Screen.height*0.25f,Screen.width*0.1f,Screen.width*0.1f*148/151);
		bignoRect = new Rect(Screen.width*0.65f-Screen.width*0.10f-Screen.width*0.01f,(Screen.height - Screen.width*0.5f*226/390)/2+Screen.height*0.25f-Screen.height*0.01f,Screen.width*0.12f,Screen.width*0.12f*148/151);
		
		// Time scale and pause state carry across scene loads, so a pause from the quit dialog is
		// cleared here.
		Time.timeScale = 1.0f;
		loadLevel = Application.loadedLevel;
		
		playEnabled = true;
		
		isMainMenu = true;
		isQuit = false;
		myTimer = 2;
		
		
		Time.timeScale = 1;
		
		AudioListener.pause = false;
		
		// Any value other than "False", including a missing key, is written back as "True", so
		// each setting defaults to on.
		if (PlayerPrefs.GetString("SoundOn") == "False") {
			PlayerPrefs.SetString("SoundOn", "False");
			PlayerPrefs.Save ();
		} else {
			PlayerPrefs.SetString ("SoundOn", "True");
			PlayerPrefs.Save ();
		}
		
		if (PlayerPrefs.GetString("DualOn") == "False") {
			PlayerPrefs.SetString("DualOn", "False");
			PlayerPrefs.Save ();
		} else {
			PlayerPrefs.SetString ("DualOn", "True");
			PlayerPrefs.Save ();
		}
		
		if (PlayerPrefs.GetString("GyroOn") == "False") {
			PlayerPrefs.SetString("GyroOn", "False");
			PlayerPrefs.Save ();
		} else {
			PlayerPrefs.SetString ("GyroOn", "True");
			PlayerPrefs.Save ();
		}
		
		manager.ShowBanner ();
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
	}
	
	// Update is called once per frame
	void Update () {
		myTimer -= Time.deltaTime;
		print ("showPlay" + showSound);
		// Escape leaves the loading view and returns to the menu; on the menu it opens or closes
		// the quit dialog and freezes or resumes time and audio.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			if (isBgshow) {
				// showTex is cleared only when the gyro is off, so with the gyro on the loading
				// view stays.
				if (!Input.gyro.enabled) {
					showTex=false;
				}
				isMainMenu=true;
				isBgshow=false;
				Time.timeScale = 1;
				print("abc");
			} else if (isMainMenu) {
				
				isQuit = !isQuit;
				if (isQuit) {
					Time.timeScale = 0;
					AudioListener.pause = true;
				} else if (!isQuit) {
					AudioListener.pause = false;
					Time.timeScale = 1;
				}
			}
		}
		
		// Applied every frame, so a sound toggle in OnGUI takes effect on the next Update.
		if (PlayerPrefs.GetString ("SoundOn") == "True") {
			AudioListener.volume =1;
		}if (PlayerPrefs.GetString ("SoundOn") == "False") {
			AudioListener.volume =0;
		}
		
	}
	
	void OnGUI() {
		GUI.skin=skin;
		// Each rect switches to its large version while the pointer is over the resting rect. This
		// gives a hover effect, recomputed on every GUI event.
		yesRect=smallyesRect;
		if(smallyesRect.Contains(Event.current.mousePosition))
			yesRect=bigyesRect;
		
		noRect=smallnoRect;
		
		if(smallnoRect.Contains(Event.current.mousePosition))
			noRect=bignoRect;
		
		MoreRect=smallMoreRect;
		if(smallMoreRect.Contains(Event.current.mousePosition))
			MoreRect=bigMoreRect;
		ShareRect=smallShareRect;
		if(smallShareRect.Contains(Event.current.mousePosition))
			ShareRect=bigShareRect;
		playRect=smallPlayRect;
		
		if(smallPlayRect.Contains(Event.current.mousePosition))
			playRect=bigPlayRect;
		// While showTex is true, each OnGUI call draws the full-screen background, starts the
		// activity indicator and schedules LoadScene again until the scene changes.
		if(showTex)
		{
			
			if (!Input.gyro.enabled) {
				// isBgshow hides the menu through the check below and tells Escape that the
				// loading view is open.
				isBgshow=true;
				if(isBgshow == true)
				{
					GUI.DrawTexture(new Rect(Screen.width*0.0f,Screen.height*0.0f,Screen.width,Screen.height), Bg);
					Load();
					Invoke("LoadScene",0f);
				}
			} else {
				GUI.DrawTexture(new Rect(Screen.width * 0f,Screen.height * 0f, Screen.width,Screen.height), splashBg);
				Load();
				Invoke("LoadScene",0f);
			}
			
		}
		// The menu is drawn only when no other view (loading, quit dialog) is active.
		if((isMainMenu) == true && (showTex == false) && (isQuit == false) && (isBgshow == false) )
			
		{
			
			
			GUI.DrawTexture(new Rect(Screen.width*0.01f,Screen.height*0.01f,Screen.width*0.6f,(Screen.width*0.6f)*204/790), title);
			
			// Intro sequence in which each icon grows during its own 0.3 s window. iconGrowth rises
			// by four per draw and is never reset, so the growth carries over from icon to icon.
			// Integer halving keeps each icon roughly centred.
			if (Time.timeSinceLevelLoad > 1.7 && Time.timeSinceLevelLoad < 2) {
				// On the first draw from zero, x and y shift by 0, width grows by 2, height by 3,
				// and iconGrowth ends at 4.
				GUI.DrawTexture(new Rect(Screen.width*0.010f - iconGrowth++/2 , Screen.height*0.700f - iconGrowth++/2 , Screen.width*0.100f + iconGrowth++ ,Screen.height*0.100f + iconGrowth++), soundTexture);
			}
			if (Time.timeSinceLevelLoad > 2f && Time.timeSinceLevelLoad < 2.3) {
				
				// Each window also turns on the real button for the icon grown in the window
				// before; the flags stay true afterward.
				showSound = true;
				GUI.DrawTexture(new Rect(Screen.width*0.260f - iconGrowth++/2 , Screen.height*0.700f - iconGrowth++/2 , Screen.width*0.100f + iconGrowth++ ,Screen.height*0.100f + iconGrowth++), moreTexture);
			}
			if (Time.timeSinceLevelLoad > 2.3 && Time.timeSinceLevelLoad < 2.6) {
				showMore = true;
				GUI.DrawTexture(new Rect(Screen.width*0.510f - iconGrowth++/2 , Screen.height*0.700f - iconGrowth++/2 , Screen.width*0.100f + iconGrowth++ ,Screen.height*0.100f + iconGrowth++), shareTexture);
			}
			if (Time.timeSinceLevelLoad > 2.6 && Time.timeSinceLevelLoad < 2.9) {
				showShare = true;
				GUI.DrawTexture(new Rect(Screen.width*0.760f - iconGrowth++/2 , Screen.height*0.700f - iconGrowth++/2 , Screen.width*0.100f + iconGrowth++ ,Screen.height*0.100f + iconGrowth++), playTexture);
			}
			
			if (Time.timeSinceLevelLoad > 2.9 && Time.timeSinceLevelLoad < 3.2) {
				showPlay = true;
			}
			
			
			// reset1 can clear playEnabled for 0.5 s, and Play is disabled during that time.
			if (playEnabled && showPlay) {
				// Play hides both ads before the loading view so they do not cover it.
				if(GUI.Button (playRect, "", skin.customStyles[0]))
				{
					showTex=true;
					manager.HideBanner();
					manager.HideAdmobInterstitial();
				}
			}
			
			if (showSound == true) {
				print ("Sound");
				// Custom style 3 draws the sound-on state and style 4 the sound-off state; a click
				// writes the opposite value.
				if (PlayerPrefs.GetString("SoundOn") == "True") {
					if(GUI.Button (new Rect(Screen.width*0.010f,Screen.height*0.650f,Screen.width*0.2f,Screen.width*0.2f*89 / 187), "", skin.customStyles[3]))
					{//SoundOn
						PlayerPrefs.SetString("SoundOn", "False");
						PlayerPrefs.Save ();
					}
				} else if (GUI.Button(new Rect(Screen.width*0.010f,Screen.height*0.650f,Screen.width*0.2f,Screen.width*0.2f*89 / 187), "", skin.customStyles[4])) {
					PlayerPrefs.SetString("SoundOn", "True");
					PlayerPrefs.Save ();
				}
			}
			
			// The dual and gyro toggles sit at the right edge, 25% and 5% from the top. Each click
			// flips the stored string, and the style shows the current state.
			if (PlayerPrefs.GetString("DualOn") == "True") {
				
				if (GUI.Button (new Rect(Screen.width * 0.83f, Screen.height - Screen.height * 0.75f, Screen.width * 0.1f, Screen.width * 0.1f), "", skin.customStyles[17])) {
					PlayerPrefs.SetString ("DualOn", "False");
					PlayerPrefs.Save ();
				}
			} else if (GUI.Button(new Rect(Screen.width * 0.83f, Screen.height - Screen.height * 0.75f, Screen.width * 0.1f, Screen.width * 0.1f), "", skin.customStyles[18])) {
				PlayerPrefs.SetString("DualOn", "True");
				PlayerPrefs.Save();
			}
			
			
			if (PlayerPrefs.GetString("GyroOn") == "True") {
				if (GUI.Button (new Rect(Screen.width * 0.83f, Screen.height - Screen.height * 0.95f, Screen.width * 0.1f, Screen.width * 0.1f), "", skin.customStyles[15])) {
					PlayerPrefs.SetString ("GyroOn", "False");
					PlayerPrefs.Save ();
				}
			} else if (GUI.Button(new Rect(Screen.width * 0.83f, Screen.height - Screen.height * 0.95f, Screen.width * 0.1f, Screen.width * 0.1f), "", skin.customStyles[16])) {
				PlayerPrefs.SetString("GyroOn", "True");
				PlayerPrefs.Save();
			}
			if (showMore == true) {
				// Opens a store page in the external browser or store app.
				if(GUI.Button (MoreRect, "", skin.customStyles[9]))
				{
					Application.OpenURL("https://play.google.com/store/apps/developer?id=Example+Studio");
				}
			}
			
			
			if(showShare == true)
			{
				if(GUI.Button (ShareRect, "", skin.customStyles[8]))
				{
					// Hands a title and link to SocialNetworks.ShareURL.
					SocialNetworks.ShareURL("Mountain Jeep Tour:","https://play.google.com/store/apps/details?id=com.example.mountain.jeep.adventure");
				}
			}
		}
		else if(isQuit) {
			
			// The dialog is half the screen width with a 390:226 aspect and is centred vertically;
			// the Yes and No rects from Start fall inside it.
			GUI.DrawTexture(new Rect(Screen.width*0.25f,(Screen.height - Screen.width*0.5f*226/390)/2,Screen.width*0.5f,Screen.width*0.5f*226/390), texQuit);
			GUI.DrawTexture(new Rect(Screen.width*0.25f+Screen.width*0.15f,(Screen.height - Screen.width*0.5f*226/390)/2+Screen.height*0.1f,Screen.width*0.2f,Screen.width*0.2f*25/324), quit);
			if(GUI.Button (yesRect, "", skin.customStyles[1]))
			{
				Application.Quit();
			}
			if(GUI.Button (noRect, "", skin.customStyles[2]))
			{
				// No undoes exactly what Escape did when it opened the dialog.
				isQuit=false;
				isMainMenu=true;
				Time.timeScale = 1;
				AudioListener.pause = false;
			}
		}
	}
	
	/// <summary>
	/// Runs through Invoke half a second after reset1 and re-enables Play.
	/// </summary>
	void reset() {
		playEnabled = true;
		myTimer = 2f;
	}
	
	void reset1() {
		playEnabled = false;
		Invoke ("reset", 0.5f);
	}
	
	void LoadScene() {
		// Loads the scene at build index 2.
		Application.LoadLevel (2);
	}
	
	void Load() {
		// Shows the large native spinner while the next scene loads.
		Handheld.SetActivityIndicatorStyle(AndroidActivityIndicatorStyle.Large);
		Handheld.StartActivityIndicator();
	}
}
