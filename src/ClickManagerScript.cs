/*
 * Handles the UI buttons of the run scene, switching between the main menu, gameplay, pause,
 * game-over, shop, character and mission panels by activating and deactivating their GameObjects.
 * Start grants a daily coin bonus, caches child sprites, sliders and all audio sources, opens an
 * analytics session, and restores the sound and restart state from PlayerPrefs. Going home or
 * restarting reloads the "templeRun" scene, and the "GameState" key carries the restart choice
 * across that reload so Start can skip straight to gameplay. Pausing sets Time.timeScale to 0; the
 * resume, restart and home buttons set it back to 1.
 */
using UnityEngine;

public class ClickManagerScript : MonoBehaviour {
	
	public GameObject Main_menuHUD;
	public GameObject Game_playHUD;
	public GameObject Game_pauseHUD;
	public GameObject MovingPanel_GamePauseHUD;
	public GameObject Game_overHUD;
	public GameObject ShopHUD;
	public GameObject SoundBtn;
	public GameObject PauseSoundButton;
	public GameObject grid;
	public GameObject bgGrid;
	public GameObject _progressbar;
	public GameObject _multiplyerIcon;
	
	public GameObject _secondProgressbar;
	public GameObject _secondMultiplyerIcon;
	public GameObject FbButton;
	
	public GameObject MeCharacterHUD;
	public GameObject MissionHUD;
	
	public GameObject Splash;
	public GameObject DailyCoinsToken;
	
	public ScoreManager scoreScript;
	/// <summary>
	/// Filled once in Start, so audio sources created later are not touched by the sound toggle.
	/// </summary>
	private AudioSource[] audioSources;
	private UISlicedSprite bg;
	private UISlicedSprite PauseSoundBtnBg;
	
	private UISlicedSprite LikedFbButtonBg;
	
	public MainScript _gameStateValue;
	
	private UISprite progressBar_Sprite;
	private UISprite secondProgressBar_Sprite;
	
	private UISlider slider;
	private UISlider secondSlider;
	private UILabel DailyTokenLabel;
	
	public NerdFlurry mNerdFlurry;
	
	
	/// <summary>
	/// False means the settings grid sits at the lower position; settinsclick flips this flag with
	/// each tween.
	/// </summary>
	private bool settingsOpen;
	public static AndroidJavaClass mShareContext;
	private string shareWhatsApp= "Hey Friend Download This Awesome PandaRun 3D Game for Free  Click Here :-"+GameConstants.RATE_US;
	private string shareCommon= "Hey Friend Download This Awesome PandaRun 3D Game for Free  Click Here :-"+GameConstants.RATE_US;
	public static AndroidJavaObject mCurrentActivity = null;
	
	// Use this for initialization
	void Start () 
	{
		// This is looked up first because DailyToken, called just below, writes to this label.
		DailyTokenLabel = DailyCoinsToken.transform.GetChild(0).gameObject.GetComponent<UILabel>();
		mNerdFlurry = new NerdFlurry();
		mNerdFlurry.StartSession(GameConstants.FLURRY_API_KEY);
		mNerdFlurry.LogEvent("3DJungleRunner Event", true);
		
		// The date is stored as month/day/year text. Any mismatch with the saved string, including
		// on a first launch, grants 500 coins once and then stores today's date.
		string TodayDate= System.DateTime.Now.ToString("MM/dd/yyyy");
		if(!PlayerPrefs.GetString("Todaydate").Equals(TodayDate))
		{
			scoreScript.SaveCoins(500);
			DailyToken("500  Coins  Added");
			PlayerPrefs.SetString("Todaydate",TodayDate);
		}
		
		// This must run before the sound branch at the end of Start, which mutes or unmutes this
		// array.
		audioSources = FindObjectsOfType(typeof(AudioSource)) as AudioSource[];
		bg = SoundBtn.transform.FindChild("Background").gameObject.GetComponent<UISlicedSprite>();
		PauseSoundBtnBg = PauseSoundButton.transform.FindChild("Background").gameObject.GetComponent<UISlicedSprite>();
		LikedFbButtonBg = FbButton.transform.FindChild("Background").gameObject.GetComponent<UISlicedSprite>();
		
		progressBar_Sprite = _multiplyerIcon.GetComponent<UISprite>();
		secondProgressBar_Sprite = _secondMultiplyerIcon.GetComponent<UISprite>();
		
		slider = _progressbar.GetComponent<UISlider>();
		secondSlider = _secondProgressbar.GetComponent<UISlider>();
		// These are Android-only JNI lookups; the class handle is used later by the two share
		// buttons.
		AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
		mCurrentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
		mShareContext = new AndroidJavaClass("com.melrilin.sharingsdk.MainActivity");
		if(PlayerPrefs.GetInt("FacebookButton") == 1)
		{
			LikedFbButtonBg.spriteName = "fb-desaturat";
		}
		
		// The restart buttons set this before reloading the scene, so the main menu is skipped and
		// the run starts at once.
		if(PlayerPrefs.GetString("GameState").Equals("restart"))
		{
			Main_menuHUD.SetActiveRecursively(false);
			Game_playHUD.SetActiveRecursively(true);
			_gameStateValue.gameState = GameState.GameRunning;
		}
		
		if(PlayerPrefs.GetString("sound").Equals("off"))
		{
			bg.spriteName = "mute_button";
			StopSound();
		}
		else
		{
			bg.spriteName = "sound_button";
			StartSound();
		}
	}
	
	
	/// <summary>
	/// Called when the app goes to the background; a running game is paused so it does not keep
	/// running while away.
	/// </summary>
	void OnApplicationPause(bool pause){
    if(pause)
	{
		if(_gameStateValue.gameState == GameState.GameRunning){
    			PauseClickBtn();    
		}
    }
	}
	
	void awaitForLoadingScreen()
	{
		Splash.SetActiveRecursively(false);
	}
	
	public void MoreApp(){
		mNerdFlurry.LogEvent("Moreapp Clicked", false);
		Application.OpenURL(GameConstants.MORE_APP);
	}
	
	//button click event for on main menu HUD
	void PlayClickBtn()
	{
		_gameStateValue.gameState = GameState.GameRunning;
		Main_menuHUD.SetActiveRecursively(false);
		Game_playHUD.SetActiveRecursively(true);
		AdandIAPManager.manager.CreateBannerAd();
	}

	public void MeButtonClick(){
		Main_menuHUD.SetActiveRecursively(false);
		MeCharacterHUD.SetActiveRecursively(true);
	}
	
	public void BackButtonOnMeHUDClick()
	{		
		PlayerPrefs.SetString("LoadScreen", "LoadAdd");
		Application.LoadLevel("templeRun");
	}

	public void MissionBtnClick(){
		mNerdFlurry.LogEvent("Mission Button Clicked", false);
		Main_menuHUD.SetActiveRecursively(false);
		MissionHUD.SetActiveRecursively(true);
	}
	
	public void BackButtonOnMissionClick(){
		MissionHUD.SetActiveRecursively(false);
		Main_menuHUD.SetActiveRecursively(true);
	}
	
	public void FbButtonClick()
	{	
		mNerdFlurry.LogEvent("Fb Button Clicked", false);
		// The flag makes the 2000-coin reward one-time; it stays 1 afterwards, and Start greys out
		// the button on later launches.
		if(PlayerPrefs.GetInt("FacebookButton") == 0)
		{
			scoreScript.SaveCoins(2000);
			Application.OpenURL("https://web.facebook.com/sample.page");
			LikedFbButtonBg.spriteName = "fb-desaturat";
			PlayerPrefs.SetInt("FacebookButton",1);
		}
	}
	
	void ShopClickBtn()
	{
		mNerdFlurry.LogEvent("Shop Button Clicked", false);
		Main_menuHUD.SetActiveRecursively(false);
		ShopHUD.SetActiveRecursively(true);
	}
	
	public void MainMenuRateThisAppClick()
	{
		Application.OpenURL(GameConstants.RATE_US);
	}
	
	public void settinsclick(){
		if(!settingsOpen)
		{
			// Both grids tween together over half a second; the two Y values are the open and
			// closed positions.
			TweenPosition.Begin(bgGrid.gameObject, 0.5f, new Vector3( 0, 21.81496f, 0 ) );
			TweenPosition.Begin(grid.gameObject, 0.5f, new Vector3( 0, 21.81496f, 0 ) );
			settingsOpen= true;
		}
		else
		{
			TweenPosition.Begin(bgGrid.gameObject, 0.5f, new Vector3( 0, -137.095f, 0 ) );
			TweenPosition.Begin(grid.gameObject, 0.5f, new Vector3( 0, -137.095f, 0 ) );
			settingsOpen= false;
		}
	}
	
	void SoundClickBtn()
	{
		// The current sprite name serves as the sound state, which keeps the button and
		// PlayerPrefs in step. The pause screen's sound sprite is changed as well.
		if(bg.spriteName == "sound_button")
		{
			PlayerPrefs.SetString("sound","off");
			bg.spriteName = "mute_button";
			PauseSoundBtnBg.spriteName = "mute_button";
			StopSound();
		}
		else
		{
			PlayerPrefs.SetString("sound","on");
			bg.spriteName = "sound_button";
			PauseSoundBtnBg.spriteName = "sound_button";
			StartSound();
		}
	}
	
	public void PauseClickBtn()
	{
		
		_gameStateValue.gameState = GameState.GamePaused;
		// Time.deltaTime reads 0 from here on, so the escape check in GamePlayBackHandleScript,
		// which requires a non-zero deltaTime, does not pause again.
		Time.timeScale = 0;
		Game_pauseHUD.SetActiveRecursively(true);
		TweenPosition.Begin(MovingPanel_GamePauseHUD.gameObject, 0.5f, new Vector3( 56.9537f, 0, 15.66136f ) );
	}
	
	public void showProgressPowerImage(string power)
	{
		progressBar_Sprite.spriteName = power;
		_multiplyerIcon.SetActiveRecursively(true);
		_progressbar.SetActiveRecursively(true);
	}
	
	public void showSecondProgressPowerImage(string secondpower)
	{
		secondProgressBar_Sprite.spriteName = secondpower;
		_secondMultiplyerIcon.SetActiveRecursively(true);
		_secondProgressbar.SetActiveRecursively(true);
	}
	
	public void invisibleProgressPowerImage()
	{
		_multiplyerIcon.SetActiveRecursively(false);
		_progressbar.SetActiveRecursively(false);
	}
	
	public void invisibleSecondProgressPowerImage()
	{
		_secondMultiplyerIcon.SetActiveRecursively(false);
		_secondProgressbar.SetActiveRecursively(false);
	}
	
	
	public void progressSliderUpdate(float x)
	{
		slider.sliderValue = x;
			
		// Values below 0.01 count as an empty bar. For example, 0.005 hides the icon and bar,
		// while 0.02 keeps them.
		if(x<0.01f)
		{
			invisibleProgressPowerImage();
		}
	}
	
	public void secondProgressSliderUpdate(float x)
	{
		secondSlider.sliderValue = x;
		
		if(x<0.01f)
		{
			invisibleSecondProgressPowerImage();
		}
	}
	
	public void shareButtonWhatsApp()
	{
		mShareContext.CallStatic("whatAppSharing", shareWhatsApp);
	}
	
	public void shareButtonCommon()
	{
		mShareContext.CallStatic("commomnSharing", shareCommon);
	}
	
	//button event to goto main menu
	void HomeClickBtn()
	{	
		// Normal time is restored before the reload, because Time.timeScale is global and persists
		// across scenes.
		Time.timeScale = 1;	
		PlayerPrefs.SetString("LoadScreen", "LoadAdd");
		PlayerPrefs.SetString("GameState", "Home");
		Application.LoadLevel("templeRun");
		AdandIAPManager.manager.ToggleBannerAd(false);
	}
	
	//button event to play again
	void RestartClickBtn()
	{
		Time.timeScale = 1;
		PlayerPrefs.SetString("GameState","restart");
		Application.LoadLevel("templeRun");

	}
	
	void ResumeClickBtn()
	{
		Time.timeScale = 1;
		_gameStateValue.gameState = GameState.GameRunning;
		TweenPosition.Begin(MovingPanel_GamePauseHUD.gameObject, 0.5f, new Vector3( -65.36075f, 0, 0 ) );
		// Waits 0.6 seconds, just past the 0.5-second slide-out, before hiding the pause panel.
		Invoke("DisableGamePauseHUD",0.6f);
	}
	
	void DisableGamePauseHUD()
	{
		Game_pauseHUD.SetActiveRecursively(false);
	}
	
	public void CallingGameOver()
	{
		// Delays the game-over panel by one second of scaled time.
		Invoke("CallingAfterGameOver",1f);
	}

	void CallingAfterGameOver()
	{
		Game_playHUD.SetActiveRecursively(false);
		Game_overHUD.SetActiveRecursively(true);
	}
	
	void HomeScreen()
	{	
		PlayerPrefs.SetString("LoadScreen", "LoadAdd");
		PlayerPrefs.SetString("GameState", null);
		Application.LoadLevel("templeRun");
		AdandIAPManager.manager.ToggleBannerAd(false);
	}
	
	void RestartScreen()
	{
		PlayerPrefs.SetString("GameState","restart");
		Application.LoadLevel("templeRun");
	}
	
	void StartSound()
	{
	 	foreach (AudioSource a in audioSources)
      	{
        a.mute = false;
      	}
	}
	
	void StopSound()
	{
	 	foreach (AudioSource a in audioSources)
      	{
        a.mute = true;
      	}
	}
	
	void OnApplicationQuit()
	{
		PlayerPrefs.SetString("GameState",null);
	}
	
	void DailyToken(string TokenValue)
	{
		DailyCoinsToken.SetActiveRecursively(true);
		DailyTokenLabel.text = TokenValue;
		// The token slides to its shown position over one second and holds there until the
		// 3-second Invoke. ResetDailyToken then slides it back, and DeactiveToken hides it one
		// second later.
		TweenPosition.Begin(DailyCoinsToken, 1f, new Vector3( 0, 417.92f, 0 ) );
		Invoke("ResetDailyToken",3f);
	}
	
	void ResetDailyToken()
	{
		TweenPosition.Begin(DailyCoinsToken, 1f, new Vector3( 0, 511.8535f, 0 ) );
		Invoke("DeactiveToken",1f);
	}
	
	void DeactiveToken()
	{
		DailyCoinsToken.SetActiveRecursively(false);
	}
	
}
