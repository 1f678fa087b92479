/*
 * Lays out the menu, settings, tutorial, game-over and score GUI once in Awake. Rectangles are
 * authored in a 1024×768 layout with y measured from the top, and the GUIManager helpers scale
 * them to the real screen with y flipped. Textures get their pixelInset set and texts their
 * pixelOffset. The GUI_ Rect fields receive screen-space button areas for other code to test
 * against. The last object to run Awake becomes the static Instance.
 */
using UnityEngine;

public class GUIManager_Main : GUIManager {
/* VARIABLES AND PROPERTIES */
/* PUBLIC STATIC */
/* PUBLIC */
	// I want to show calcules rect
	public bool DEBUG = false; 
	// ATENTION ! Get from PSD
	public Rect RECT_Screen;
	/// <summary>
	/// RECT_ values use layout units. For example, (100, 600, 200, 100) on a 2048×1536 screen
	/// becomes x 200, y (768-600-100)/768×1536 = 136, width 400, height 200.
	/// </summary>
	public Rect RECT_MainMenu_Start;
	public Rect RECT_MainMenu_Settings;
	public Rect RECT_MainMenu_More;
	public Rect RECT_MainMenu_Leaderboard;
	
	public Rect RECT_Settings_FX;
	public Rect RECT_Settings_Music;
	public Rect RECT_Settings_Rate;
	public Rect RECT_Settings_Instruc;
	public Rect RECT_Settings_Back;
	
	public Rect RECT_Instruc_Back;
	
	public Rect RECT_GameOver_AdLink;
	public Rect RECT_GameOver_Back;
	
	public Rect RECT_Coin;
	public Rect RECT_MenuReturn;
	
	/// <summary>
	/// These points go through CalculeVector2, which flips y without subtracting a height.
	/// </summary>
	public Vector2 TX_GameScore;
	public Vector2 TX_YouScore;
	public Vector2 TX_Score1;
	public Vector2 TX_Score2;
	public Vector2 TX_Score3;
	
	// ATENTION ! Get from GUI
	public GUITexture GUI_MainMenu;
	public GUITexture GUI_MainMenu_L;
	/// <summary>
	/// These Rect fields are outputs: CalculeRects overwrites any value set in the Inspector when
	/// Awake runs.
	/// </summary>
	public Rect GUI_MainMenu_Start;
	public Rect GUI_MainMenu_Settings;
	public Rect GUI_MainMenu_More;
	public Rect GUI_MainMenu_Leaderboard;
	
	public Rect GUI_Settings_Rate;
	public Rect GUI_Settings_Instruc;
	public Rect GUI_Settings_Back;
	public Rect GUI_GameOver_Back;
	/// <summary>
	/// Computed from RECT_Instruc_Back.
	/// </summary>
	public Rect GUI_TutorialButton;
	public Rect GUI_GameOver_AdLink;
	public GUITexture GUI_Settings;
	public GUITexture GUI_Settings_FXON;
	public GUITexture GUI_Settings_FXOFF;
	public GUITexture GUI_Settings_MUSICON;
	public GUITexture GUI_Settings_MUSICOFF;
	public GUITexture GUI_Settings_Tutorial;
	
	public GUITexture GUI_GameOver;
	public GUITexture GUI_Score;
	public GUITexture GUI_Tutorial;
	
	public GUITexture GUI_Coin;
	public GUIText GUI_GXCoin;
	public GUITexture GUI_MenuReturn;
	
	public GUIText GUI_YouScore;
	public GUIText GUI_Score1;
	public GUIText GUI_Score2;
	public GUIText GUI_Score3;
	

/* INTERNAL */
	private static GUIManager_Main instance;
/* PROTECTED */
	
/* PRIVATE */
	
	
	
/* PROPERTIES */
/* PUBLIC STATIC */
	public static GUIManager_Main Instance {
		get {
			// Null until some GUIManager_Main has run Awake.
			return GUIManager_Main.instance;
		}
	}
/* PUBLIC */
	
/* PROTECTED */
	
/* PRIVATE */

	
/* CONSTRUCTORS */	
/* DESTRUCTORS */
/* EVENTS */
	void Awake() {
		instance = this;
		// Resolution Game
		bwidth = 1024;
		// Must be set before CalculeRects, because every conversion divides by bwidth and bheight.
		bheight = 768;
		// Calcule Rects
		CalculeRects();
		
		
	}

/* PUBLIC */
/* PRIVATE */
	// Use this for initialization
	void CalculeRects () {
		
		// All the full-screen backgrounds use RECT_Screen.
		GUI_MainMenu.pixelInset = CalculeRectTo(RECT_Screen);
		// Copies the computed inset so the _L variant lines up exactly with GUI_MainMenu.
		GUI_MainMenu_L.pixelInset = GUI_MainMenu.pixelInset;
		GUI_MainMenu_Start = CalculeRectTo(RECT_MainMenu_Start);
		GUI_MainMenu_Settings = CalculeRectTo(RECT_MainMenu_Settings);
		GUI_MainMenu_More = CalculeRectTo(RECT_MainMenu_More);
		GUI_MainMenu_Leaderboard = CalculeRectTo(RECT_MainMenu_Leaderboard);
		
		GUI_Settings.pixelInset = CalculeRectTo(RECT_Screen);
		GUI_GameOver.pixelInset = CalculeRectTo(RECT_Screen);
		GUI_Tutorial.pixelInset = CalculeRectTo(RECT_Screen);
		
		GUI_TutorialButton = CalculeRectTo(RECT_Instruc_Back);
		GUI_GameOver_AdLink  = CalculeRectTo(RECT_GameOver_AdLink);
		GUI_GameOver_Back = CalculeRectTo(RECT_GameOver_Back);
		
		GUI_Score.pixelInset = CalculeRectTo(RECT_Screen);
		
		// The ON and OFF textures share one rect, so switching which one is enabled swaps the
		// image in place.
		GUI_Settings_MUSICON.pixelInset = CalculeRectTo(RECT_Settings_Music);
		GUI_Settings_MUSICOFF.pixelInset = CalculeRectTo(RECT_Settings_Music);
		GUI_Settings_FXON.pixelInset = CalculeRectTo(RECT_Settings_FX);
		GUI_Settings_FXOFF.pixelInset = CalculeRectTo(RECT_Settings_FX);
		GUI_Settings_Rate = CalculeRectTo(RECT_Settings_Rate);
		GUI_Settings_Instruc = CalculeRectTo(RECT_Settings_Instruc);
		GUI_Settings_Back = CalculeRectTo(RECT_Settings_Back);
		
		GUI_Coin.pixelInset = CalculeRectTo(RECT_Coin);
		// The coin counter text is placed from TX_GameScore.
		GUI_GXCoin.pixelOffset = CalculeVector2(TX_GameScore);
		
		GUI_MenuReturn.pixelInset = CalculeRectTo(RECT_MenuReturn);
		
		GUI_YouScore.pixelOffset = CalculeVector2(TX_YouScore);
		
		GUI_Score1.pixelOffset = CalculeVector2(TX_Score1);
		
		GUI_Score2.pixelOffset = CalculeVector2(TX_Score2);
		
		GUI_Score3.pixelOffset = CalculeVector2(TX_Score3);
	}
	
	/// <summary>
	/// Disables every listed texture and text. Unity also calls a method named Reset in the editor
	/// when the component is added or reset.
	/// </summary>
	void Reset () {
		GUI_MainMenu.enabled = false;
		GUI_MainMenu_L.enabled = false;
		GUI_Tutorial.enabled = false;
		GUI_Settings.enabled = false;
		GUI_Settings_FXON.enabled = false;
		GUI_Settings_FXOFF.enabled = false;
		GUI_Settings_MUSICON.enabled = false;
		GUI_Settings_MUSICOFF.enabled = false;
		GUI_Settings_Tutorial.enabled = false;
		GUI_Coin.enabled = false;
		GUI_Coin.enabled = false;
		GUI_GXCoin.enabled = false;
		GUI_MenuReturn.enabled = false;
		GUI_GameOver.enabled = false;
		GUI_Score.enabled = false;
		GUI_YouScore.enabled = false;
		GUI_Score1.enabled = false;
		GUI_Score2.enabled = false;
		GUI_Score3.enabled = false;
	}
	
	void Update() {
	}


}
