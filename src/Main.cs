/*
 * Acts as the scene's screen controller: each State method records mainstate, enables one camera
 * set and shows one NGUI panel while hiding the others, and buttons reach these methods through
 * SendMessage or the static Instance. Start brings up ads through HeyzapLib and the AdsManager
 * object, then opens the menu. PauseState and ResumeState switch Time.timeScale and the static
 * isPause flag. Several screens read PlayerPrefs keys ("NOAds", "music" and the car unlock keys)
 * to decide which buttons to show.
 */
using UnityEngine;

public class Main : MonoBehaviour {

	public enum MainStates
	{
		MENU,
		GAME,
		SETTINGS,
		TUTORIAL,
		GAMEOVER,
		STORE,
		SCORE,
		PAUSE,
		RESUME,
		
	};

    public GameObject GameOverPanel;
    public GameObject ScorePanel;
    public GameObject MainMenuPanel;
	public GameObject HUDPanel;
	public GameObject SettingPanel;
	public GameObject levelManager;
    public GameObject StorePanel;
	public GameObject TutorialTexture;
	public GameObject PausePanel;
	
	
	public GameObject BlackTexture;
	
	/// <summary>
	/// Assigned in Awake; Instance returns null until a Main has woken.
	/// </summary>
	private static Main instance;
	
	public GameObject MusicOnBtn;
	public GameObject MusicOffBtn;
    public GameObject NoadsBtn;
    /// <summary>
    /// mainCamera and camera3 are on only in play; camera1 serves menu, settings, score and game
    /// over; camera2 the store; cameraPause is added for the pause panel.
    /// </summary>
    public Camera mainCamera;
    public Camera camera1;
    public Camera camera2;
    public Camera camera3;
	public Camera cameraPause;
	
	public static Main Instance
	{
		get{
			return instance;
		}
	}
	
	/// <summary>
	/// Static so other scripts can check pause without a reference to Main; PauseState sets it,
	/// ResumeState and StateGame clear it.
	/// </summary>
	public static bool isPause;
	public Main.MainStates mainstate;
	public bool gameCenter;
	
	
	public string RevmobAppID_Android = "YOUR_REVMOB_ANDROID_APP_ID";
	public string RevmobAppID_IOS = "YOUR_REVMOB_IOS_APP_ID";
	public string ChartBoost_AppID = "YOUR_CHARTBOOST_APP_ID";
	public string ChartBoost_AppSignature = "YOUR_CHARTBOOST_APP_SIGNATURE";
	public string Flurry_ApiKey = "YOUR_FLURRY_API_KEY";
	public string GameCenter_LeaderBoard = "com.examplestudio.wrongway.leaderboard"; 
	
	public string URL_RATE_ANDROID = "http://www.examplestudio.example/wrongway/rateandroid";
	public string URL_RATE_IOS = "http://www.examplestudio.example/wrongway/rateios";
	
	/// <summary>
	/// Replaced in Start by the scene object named "AdsManager", so any inspector value here is
	/// overwritten.
	/// </summary>
	public GameObject adsManagerGB;
		
	void Awake()
	{
		instance = this;
		// NeverSleep keeps the screen on during tilt-steered play without touches.
		Screen.sleepTimeout = SleepTimeout.NeverSleep;
       

        // Other platforms keep the orthographic size set in the scene on the main-tagged camera.
        if (Application.platform == RuntimePlatform.Android)
        {
            Camera.main.orthographicSize = 12.0f;
        }
        else if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Camera.main.orthographicSize = 10.0f;
        }
	}
	
	void Start () {
        HeyzapLib.load(false);
        HeyzapLib.enableAds();
        // Find returns null when no object has that name, and the SendMessage calls below then
        // throw.
        adsManagerGB = GameObject.Find("AdsManager");
        adsManagerGB.SendMessage("DisplayRevmobAdsOnStart");
        adsManagerGB.SendMessage("DisplayChartboostAdsOnStart");
         
        // StateMenu runs after the ads are requested, so the menu layout and menu music form the
        // first screen.
        StateMenu();
    }
	
	private float timecount;

    public GameObject unlockBtn;
    public GameObject pauseBtn;
	
	void Update () {
	
		// Reapplied every frame while mainstate is GAMEOVER, so a panel switched on by another
		// script is switched back off; cameraPause is left as it is.
		if(mainstate == MainStates.GAMEOVER)
		{
			mainCamera.enabled = false;
            camera1.enabled = true;
            camera2.enabled = false;
            camera3.enabled = false;
			NGUITools.SetActive(GameOverPanel,true);
			NGUITools.SetActive(ScorePanel,false);			
            NGUITools.SetActive(StorePanel, false);
            NGUITools.SetActive(SettingPanel, false);
			NGUITools.SetActive(HUDPanel,false);
			NGUITools.SetActive(BlackTexture,true);			
			NGUITools.SetActive(MainMenuPanel,false);
			NGUITools.SetActive(PausePanel,false);
			NGUITools.SetActive(HUDPanel,false);
		}
		
	}
	
	// Call Other Scripts and Procced Switching Mechanism
	
	public void StateScore()
	{
        mainCamera.enabled = false;
        camera1.enabled = true;
        camera2.enabled = false;
        camera3.enabled = false;
		cameraPause.enabled = false;
        mainstate = MainStates.SCORE;
        NGUITools.SetActive(ScorePanel, true);
        NGUITools.SetActive(StorePanel, false);
        NGUITools.SetActive(SettingPanel, false);
        NGUITools.SetActive(HUDPanel, false);
        NGUITools.SetActive(BlackTexture, true);
        NGUITools.SetActive(MainMenuPanel, false);
        NGUITools.SetActive(PausePanel, false);
        NGUITools.SetActive(HUDPanel, false);
        NGUITools.SetActive(GameOverPanel, false);
	}
	
	public void StateMenu()
	{
		mainCamera.enabled = false;
        camera1.enabled = true;
        camera2.enabled = false;
        camera3.enabled = false;
		cameraPause.enabled = false;
        mainstate = MainStates.MENU;
		NGUITools.SetActive(BlackTexture,true);
		NGUITools.SetActive(MainMenuPanel,true);
		NGUITools.SetActive(ScorePanel,false);
        NGUITools.SetActive(SettingPanel, false);
        NGUITools.SetActive(StorePanel, false);
		NGUITools.SetActive(PausePanel,false);
		NGUITools.SetActive(HUDPanel,false);
		NGUITools.SetActive(GameOverPanel,false);

        // A stored 1 hides the no-ads button; nothing in Main shows it again, so it stays hidden
        // from then on.
        if (PlayerPrefs.GetInt("NOAds") == 1)
        {
            NoadsBtn.SetActiveRecursively(false);
        }

		SoundManager.Instance.PlayMenu();

	}
	public void StateGame()
	{
        // Comes first so a run started after a pause is not frozen at timeScale 0 or left paused.
        Time.timeScale = 1;
        isPause = false;
        mainCamera.enabled = true;
        camera2.enabled = false;
        camera1.enabled= false;
		camera3.enabled = true;
		cameraPause.enabled = false;
        mainstate = MainStates.GAME;
		SoundManager.Instance.PlayLevel();
		NGUITools.SetActive(HUDPanel,true);
		NGUITools.SetActive(BlackTexture,false);
		NGUITools.SetActive(MainMenuPanel,false);
		NGUITools.SetActive(ScorePanel,false);
		NGUITools.SetActive(SettingPanel,false);
        NGUITools.SetActive(StorePanel, false);
		NGUITools.SetActive(PausePanel,false);
		NGUITools.SetActive(HUDPanel,true);
		NGUITools.SetActive(GameOverPanel,false);
		
	}
	public void StateSetting()
	{
		mainCamera.enabled = false;
        camera1.enabled = true;
        camera2.enabled = false;
        camera3.enabled = false;
		cameraPause.enabled = false;
        mainstate = MainStates.SETTINGS;
		// Hides the tutorial texture, so returning from TutorialState through tutorailBack clears
		// it.
		NGUITools.SetActive(TutorialTexture,false);
		NGUITools.SetActive(SettingPanel,true);
		NGUITools.SetActive(HUDPanel,false);
		NGUITools.SetActive(BlackTexture,true);
		NGUITools.SetActive(MainMenuPanel,false);
		NGUITools.SetActive(ScorePanel,false);
        NGUITools.SetActive(StorePanel, false);
		NGUITools.SetActive(PausePanel,false);
		NGUITools.SetActive(HUDPanel,false);
		NGUITools.SetActive(GameOverPanel,false);
	
		// A stored 0 means music is on, so the MusicOn button, whose click turns music off, is the
		// one shown.
		if (PlayerPrefs.GetInt("music") == 0)
		{
			MusicOnBtn.SetActiveRecursively(true);
			MusicOffBtn.SetActiveRecursively(false);
		}else
		{
			MusicOnBtn.SetActiveRecursively(false);
			MusicOffBtn.SetActiveRecursively(true);
		}
	}
	public void StateStore()
	{
        // mainCamera keeps whatever state it had; only camera1 to camera3 and cameraPause are set.
        camera2.enabled = true;
        camera1.enabled = false;
        camera3.enabled = false;
        cameraPause.enabled = false;
        mainstate = MainStates.STORE;
		NGUITools.SetActive(StorePanel,true);
		NGUITools.SetActive(SettingPanel,false);
		NGUITools.SetActive(HUDPanel,false);
		NGUITools.SetActive(BlackTexture,true);
		NGUITools.SetActive(MainMenuPanel,false);
		NGUITools.SetActive(ScorePanel,false);
		NGUITools.SetActive(PausePanel,false);
		NGUITools.SetActive(HUDPanel,false);
		NGUITools.SetActive(GameOverPanel,false);

        // Hidden once any car is unlocked; Main never reactivates it.
        if (!CanShowUnlockButton())
        {
            unlockBtn.SetActiveRecursively(false);
        }
	}
	
	public void TutorialState()
	{
		// Leaves every panel and camera as they were, so the tutorial texture shows on top of the
		// current screen.
		mainstate = MainStates.TUTORIAL;
		TutorialTexture.SetActiveRecursively(true);
	}
	
	public void PauseState()
	{
		cameraPause.enabled = true;
		mainstate = MainStates.PAUSE;
        // Time.deltaTime becomes 0, so movement scaled by it, as in Player and PowerUp, stops
        // while Update keeps running.
        Time.timeScale = 0;
		PausePanel.SetActiveRecursively(true);
		isPause = true;
	}
	public void ResumeState()
	{
		cameraPause.enabled = false;
		mainstate = MainStates.GAME;
        Time.timeScale = 1;
		PausePanel.SetActiveRecursively(false);
		// Brings back the pause button that PauseBtn hid on click.
		pauseBtn.SetActiveRecursively(true);
		isPause = false;
	}
	public bool CanShowUnlockButton()
	{
		// Example: "Koning" stored as 1 gives false even if the other two are 0; all three 0 or
		// missing gives true.
		if(PlayerPrefs.GetInt("Bugati")==1 || PlayerPrefs.GetInt("Koning") == 1 || PlayerPrefs.GetInt("Mercedes") == 1)
		{
			return false;
		}
		return true;
	}
	public void PopupAds()
	{
        // Asks AdsManager for two full-screen ads in a row through SendMessage.
        Debug.Log("--------- Ads pops ----------");
        adsManagerGB.SendMessage("DisplayFullScreenAds");
        adsManagerGB.SendMessage("DisplayChartboostFullscreenAd");
    }
}
