/*
 * Tests scripts one at a time: each builds a GameObject, adds the script through AddComponent,
 * sets its inputs by hand, then runs frames with Engine.RunFrame or calls the script's method and
 * checks the result directly instead of going through the host's commands.
 */
using System.Reflection;
using UnityEngine;
using Xunit;

/// <summary>
/// The scripts no button reaches, each on a component made as the host would, and the top-3 rule.
/// </summary>
public class ComponentTests : GameTest {

	[Fact]
	public void GuiManagerScalesTheDesignRectsToTheScreenWithYFlipped () {
		GameObject go = new GameObject("GUI");
		go.SetActive(false);
		GUIManager_Main gui = go.AddComponent<GUIManager_Main>();
		// Each public GUITexture or GUIText field gets a new component of that type on the same
		// object, so the script has something to write its scaled rects and offsets into.
		foreach (FieldInfo f in typeof(GUIManager_Main).GetFields()) {
			if (f.FieldType == typeof(GUITexture) || f.FieldType == typeof(GUIText)) f.SetValue(gui, go.AddComponent(f.FieldType));
		}
		gui.RECT_MainMenu_Start = new Rect(100, 50, 200, 100);
		gui.TX_Score1 = new Vector2(100, 50);
		Screen.SetResolution(2048, 1536, true);
		go.SetActive(true);
		// The expected numbers are a factor of 2 on each axis with y counted from the bottom: 1536
		// - (50 + 100) x 2 = 1236 for the rect and 1536 - 50 x 2 = 1436 for the offset.
		Assert.Equal(new Rect(200, 1236, 400, 200), gui.GUI_MainMenu_Start);
		Assert.Equal(200, gui.GUI_Score1.pixelOffset.x);
		Assert.Equal(1436, gui.GUI_Score1.pixelOffset.y);
	}

	[Fact]
	public void ProjetorFollowsItsTargetAndGoesWhenTheTargetIsGone () {
		GameObject target = new GameObject("Target");
		Projetor shadow = new GameObject("Shadow").AddComponent<Projetor>();
		shadow.Set(target.transform);
		target.transform.position = new Vector3(1, 2, 3);
		Engine.RunFrame();
		Assert.Equal(3, shadow.transform.position.z);
		// Destroy acts at a frame's end, so the target is gone only after the first frame, and the
		// shadow's own removal needs the second.
		Object.Destroy(target);
		Engine.RunFrame();
		Engine.RunFrame();
		Assert.False(shadow.gameObject);
	}

	[Fact]
	public void PlayerPrefResetsTheOwnedAndSelectedCarsAtStart () {
		string[] keys = { "Bugati", "Koning", "Mercedes", "MT5", "SelectBugatiCar", "SelectKoningCar", "SelectMercedesCar", "SelectLamboCar", "SelectMT5" };
		foreach (string key in keys) PlayerPrefs.SetInt(key, 1);
		new GameObject("Prefs").AddComponent<PlayerPref>();
		Engine.RunFrame();
		foreach (string key in keys) Assert.Equal(0, PlayerPrefs.GetInt(key));
	}

	[Fact]
	public void TouchOnTakesABeginningTouchOrAMousePressInsideTheRect () {
		InputManager input = new GameObject("Input").AddComponent<InputManager>();
		Rect region = new Rect(100, 100, 50, 50);
		Input.touches = new Touch[] { new Touch { phase = TouchPhase.Moved, position = new Vector2(120, 120) } };
		Assert.False(input.GetTouchOn(region));
		// The first touch is outside, as x 160 is past xMax 150, so the true result comes from the
		// second, inside one: a later touch counts too.
		Input.touches = new Touch[] { new Touch { phase = TouchPhase.Began, position = new Vector2(160, 120) }, new Touch { phase = TouchPhase.Began, position = new Vector2(120, 120) } };
		Assert.True(input.GetTouchOn(region));
		Engine.RunFrame();
		// y 90 is below yMin 100, so this press misses.
		Input.PressMouse(new Vector3(120, 90, 0));
		Assert.False(input.GetTouchOn(region));
		Input.PressMouse(new Vector3(120, 120, 0));
		Assert.True(input.GetTouchOn(region));
		Assert.False(input.GetAnyTouch());
		Input.PressKey(KeyCode.Return);
		Assert.True(input.GetAnyTouch());
	}

	[Fact]
	public void ViewportKeepsItsCameraOnTheAreaBetweenItsCorners () {
		Camera source = new GameObject("UICamera").AddComponent<Camera>();
		GameObject go = new GameObject("Viewport");
		Camera viewCamera = go.AddComponent<Camera>();
		UIViewport viewport = go.AddComponent<UIViewport>();
		viewport.sourceCamera = source;
		viewport.topLeft = new GameObject("TopLeft").transform;
		viewport.topLeft.position = new Vector3(-5, 2.5f, 0);
		viewport.bottomRight = new GameObject("BottomRight").transform;
		viewport.bottomRight.position = new Vector3(5, -2.5f, 0);
		Engine.RunFrame();
		// The corners sit symmetrically about the origin, so the area is centred: x = (1 - 0.75) /
		// 2 = 0.125 and y = (1 - 0.5) / 2 = 0.25.
		Assert.Equal(new Rect(0.125f, 0.25f, 0.75f, 0.5f), viewCamera.rect);
		Assert.Equal(0.5f, viewCamera.orthographicSize);
	}

	[Fact]
	public void InsertScoreKeepsTheTopThreeInOrder () {
		Preferences preferences = new GameObject("Preferences").AddComponent<Preferences>();
		// 40 pushes 30 down and drops 10; a second 40 goes beside the first and drops 30; 5 fits
		// nowhere yet still becomes lastScore; 60 takes the top and drops a 40.
		preferences.score = new int[] { 50, 30, 10 };
		preferences.InsertScore(40);
		Assert.Equal(new int[] { 50, 40, 30 }, preferences.score);
		preferences.InsertScore(40);
		Assert.Equal(new int[] { 50, 40, 40 }, preferences.score);
		preferences.InsertScore(5);
		Assert.Equal(new int[] { 50, 40, 40 }, preferences.score);
		Assert.Equal(5, preferences.lastScore);
		preferences.InsertScore(60);
		Assert.Equal(new int[] { 60, 50, 40 }, preferences.score);
	}
}
