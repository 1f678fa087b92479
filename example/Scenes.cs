using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// The example's two scenes, built from the game's classes as the engine would load them from its scene files.
/// The art is left out and every clip is silent, with a name and a length.
/// </summary>
public static class Scenes {

	/// <summary>
	/// The UI panels, in the order the host prints them.
	/// </summary>
	public static List<GameObject> panels = new List<GameObject>();

	public static void Splash () {
		Console.WriteLine("Scene 0: Splash");
		GameObject splash = new GameObject("Splash");
		splash.AddComponent<PreLoader>().banner = splash.AddComponent<GUITexture>();
	}

	public static void Game () {
		Console.WriteLine("Scene 1: Game");
		panels.Clear();
		Camera mainCamera = NewCamera("MainCamera");
		mainCamera.gameObject.tag = "MainCamera";
		Camera camera1 = NewCamera("Camera1"), camera2 = NewCamera("Camera2"), camera3 = NewCamera("Camera3"), cameraPause = NewCamera("CameraPause");

		GameObject mainObject = new GameObject("Main");
		Main main = mainObject.AddComponent<Main>();
		GameObject ads = new GameObject("AdsManager");
		ads.AddComponent<AdsManager>();
		new GameObject("InputManager").AddComponent<InputManager>();
		new GameObject("Preferences").AddComponent<Preferences>();
		GameObject swipe = new GameObject("SwipeControlXY");
		swipe.AddComponent<SwipeControlXY>();

		SoundManager sound = new GameObject("SoundManager").AddComponent<SoundManager>();
		sound.Menu = Sound(Child(sound.gameObject, "MenuMusic"), Clip("menu", 60), true, false);
		sound.Level = Sound(Child(sound.gameObject, "LevelMusic"), Clip("level", 60), true, false);
		GameObject musicObject = new GameObject("Music");
		Sound(musicObject, Clip("music", 60), true, true);
		Music music = musicObject.AddComponent<Music>();

		GameObject roadObject = new GameObject("Road");
		Road road = roadObject.AddComponent<Road>();
		road.mesh = roadObject.AddComponent<MeshRenderer>();
		road.mesh.material = new Material(Shader.Find("Diffuse")) { mainTextureScale = new Vector2(1, 4) };
		road.speedRoll = 1;
		road.o_left = Cacti();
		road.o_right = Cacti();

		LevelManager level = new GameObject("LevelManager").AddComponent<LevelManager>();
		level.road = road;
		GameObject wreck = new GameObject("Wreck");
		wreck.AddComponent<Rigidbody>();
		wreck.AddComponent<RagDestruction>();
		Engine.Prefab(wreck);
		level.LamboCar = Car("Lambo", wreck);
		level.bugatiCar = Car("Bugati", wreck);
		level.KoningCar = Car("Koning", wreck);
		level.MercedeseCar = Car("Mercedes", wreck);
		level.MT5 = Car("MT5", wreck);
		level.enemys = new GameObject[] { Enemy("Enemy1"), Enemy("Enemy2") };
		level.add_coin = Pickup("Coin", "Coin");
		level.add_coin1 = Pickup("Coin1", "Coin");
		level.add_coin2 = Pickup("Coin2", "Coin");
		level.add_sack = Pickup("Sack", "Sack");
		level.add_sack1 = Pickup("Sack1", "Sack");
		level.add_sack2 = Pickup("Sack2", "Sack");
		// Three pickup places a pattern, so each pattern brings one coin, on its last place.
		level.callArray = new CallArray[] {
			Pattern(new float[] { -4, 4 }, new float[] { 0, 0, 0 }),
			Pattern(new float[] { -2, 2 }, new float[] { 0, 0, 0 }),
			Pattern(new float[] { 0 }, new float[] { 4, 4, 4 }),
			Pattern(new float[] { -4, 2 }, new float[] { -2, -2, 0 }),
		};
		level.particle3 = Particle("3");
		level.particle2 = Particle("2");
		level.particle1 = Particle("1");
		level.particleGo = Particle("Go");
		level.coinClip = Clip("beep", 0.3f);
		level.GoGoClip = Clip("go", 1);

		GameObject black = Panel("BlackTexture");

		GameObject menu = Panel("MainMenuPanel");
		StartBtn start = Button<StartBtn>(menu, "StartBtn");
		start.main = mainObject;
		StoreBtn shop = Button<StoreBtn>(menu, "StoreBtn");
		shop.main = mainObject;
		Button<SettingBtn>(menu, "SettingBtn").main = mainObject;
		MoreBtn more = Button<MoreBtn>(menu, "MoreBtn");
		more.AdsManagerGObj = ads;
		Button<GameCenterLeaderboard>(menu, "LeaderboardBtn");
		GameObject noAds = Button<NoAdsBtn>(menu, "NoAdsBtn").gameObject;
		Button<GetAFreeGame>(menu, "FreeGameBtn").AdsManagerGObj = ads;
		Exit exit = Button<Exit>(menu, "ExitBtn");
		exit.menu = musicObject;
		exit.ExitSound = Clip("exit", 1);
		exit.Blocker = Panel("Blocker");
		exit.Blocker.SetActive(false);
		Settting options = Button<Settting>(menu, "OptionsBtn");
		BackBtn1 back1 = Button<BackBtn1>(menu, "BackBtn1");
		GameObject rate = Button<ratebtn>(menu, "RateBtn").gameObject;
		MusicBtn musicBtn = Button<MusicBtn>(menu, "MusicBtn");
		MusicOn rowOn = Button<MusicOn>(menu, "MusicOn");
		MusicOff rowOff = Button<MusicOff>(menu, "MusicOff");
		BackBtn2 back2 = Button<BackBtn2>(menu, "BackBtn2");
		Toggles(rowOn, rowOff, musicObject, sound.gameObject);
		options.StartBtn = back1.StartBtn = start.gameObject;
		options.ShopBtn = back1.ShopBtn = shop.gameObject;
		options.MoreBtn = back1.MoreBtn = more.gameObject;
		options.MusicBtn = back1.MusicBtn = back2.MusicBtn = musicBtn.gameObject;
		options.RateBtn = back1.RateBtn = musicBtn.RateBtn = back2.RateBtn = rate;
		options.BackBtn = musicBtn.BackBtn = back2.BackBtn = back1.gameObject;
		// The button BackBtn1 shows again is the one that hid the row.
		back1.SettingBtn = options.gameObject;
		musicBtn.MusicOn = back2.musicOnBtn = rowOn.gameObject;
		musicBtn.MusicOff = back2.musicOffBtn = rowOff.gameObject;
		musicBtn.BackBtn2 = back2.gameObject;
		foreach (GameObject hidden in new GameObject[] { back1.gameObject, rate, musicBtn.gameObject, rowOn.gameObject, rowOff.gameObject, back2.gameObject }) {
			hidden.SetActive(false);
		}

		GameObject store = Panel("StorePanel");
		Selectlambo lambo = Button<Selectlambo>(store, "SelectLambo");
		lambo.LevelManger = level.gameObject;
		lambo.main = mainObject;
		SelectBugati bugati = Button<SelectBugati>(store, "SelectBugati");
		bugati.LevelManger = level.gameObject;
		bugati.main = mainObject;
		SelectKoning koning = Button<SelectKoning>(store, "SelectKoning");
		koning.LevelManger = level.gameObject;
		koning.main = mainObject;
		SelectMercedese mercedes = Button<SelectMercedese>(store, "SelectMercedes");
		mercedes.LevelManger = level.gameObject;
		mercedes.main = mainObject;
		SelectMT5 mt5 = Button<SelectMT5>(store, "SelectMT5");
		mt5.LevelManger = level.gameObject;
		mt5.main = mainObject;
		Button<Selectbutton>(store, "Selectbutton").SwipeControlXY = swipe;
		Button<BuyB>(store, "BuyB").SwipeControlXY = swipe;
		Button<BuyK>(store, "BuyK").SwipeControlXY = swipe;
		Button<BuyM>(store, "BuyM").SwipeControlXY = swipe;
		Button<BuyMT5>(store, "BuyMT5").SwipeControlXY = swipe;
		GameObject unlock = Button<UnlockAllBtn>(store, "UnlockAllBtn").gameObject;
		Button<Restorebtn>(store, "RestoreBtn");
		Button<StoreBack>(store, "StoreBack").main = mainObject;

		GameObject setting = Panel("SettingPanel");
		MusicOn on = Button<MusicOn>(setting, "MusicOn");
		MusicOff off = Button<MusicOff>(setting, "MusicOff");
		Toggles(on, off, musicObject, sound.gameObject);
		music.MusicOn = on.gameObject;
		music.MusicOff = off.gameObject;
		Button<tutorialBtn>(setting, "TutorialBtn").main = mainObject;
		Button<ratebtn>(setting, "RateBtn");
		Button<BackBtnSetting>(setting, "BackBtnSetting").main = mainObject;

		GameObject tutorial = Panel("TutorialTexture");
		Button<tutorailBack>(tutorial, "TutorialBack").main = mainObject;
		tutorial.SetActiveRecursively(false);

		GameObject hud = Panel("HUDPanel");
		PauseBtn pause = Button<PauseBtn>(hud, "PauseBtn");
		pause.main = mainObject;
		pause.AdsManager = ads;
		UILabel coins = Button<UILabel>(hud, "CoinLabel");
		coins.gameObject.tag = "Label";
		coins.gameObject.AddComponent<CoinLabel>();

		GameObject pausePanel = Panel("PausePanel");
		Button<ResumeBtn>(pausePanel, "ResumeBtn").main = mainObject;

		GameObject gameOver = Panel("GameOverPanel");
		Button<UILabel>(gameOver, "YourScore").gameObject.AddComponent<ScoreYour>().AdsManagerGObj = ads;
		Button<GameOverNextBtn>(gameOver, "GameOverNextBtn").main = mainObject;
		Button<PlayAgainBtn>(gameOver, "PlayAgainBtn").main = mainObject;
		MenuBtn menuBtn = Button<MenuBtn>(gameOver, "MenuBtn");
		menuBtn.main = mainObject;
		menuBtn.Level = level.gameObject;

		GameObject score = Panel("ScorePanel");
		Button<UILabel>(score, "Score1").gameObject.AddComponent<Score1>();
		Button<UILabel>(score, "Score2").gameObject.AddComponent<Score2>();
		Button<UILabel>(score, "Score3").gameObject.AddComponent<Score3>();
		Button<HighScoreNextBtn>(score, "HighScoreNextBtn").main = mainObject;

		main.GameOverPanel = gameOver;
		main.ScorePanel = score;
		main.MainMenuPanel = menu;
		main.HUDPanel = hud;
		main.SettingPanel = setting;
		main.levelManager = level.gameObject;
		main.StorePanel = store;
		main.TutorialTexture = tutorial;
		main.PausePanel = pausePanel;
		main.BlackTexture = black;
		main.MusicOnBtn = on.gameObject;
		main.MusicOffBtn = off.gameObject;
		main.NoadsBtn = noAds;
		main.mainCamera = mainCamera;
		main.camera1 = camera1;
		main.camera2 = camera2;
		main.camera3 = camera3;
		main.cameraPause = cameraPause;
		main.unlockBtn = unlock;
		main.pauseBtn = pause.gameObject;
	}

	static Camera NewCamera (string name) {
		Camera camera = new GameObject(name).AddComponent<Camera>();
		camera.orthographicSize = 8;
		return camera;
	}

	static GameObject Child (GameObject parent, string name) {
		GameObject child = new GameObject(name);
		child.transform.parent = parent.transform;
		return child;
	}

	static AudioClip Clip (string name, float seconds) {
		return AudioClip.Create(name, (int)(seconds * 44100), 1, 44100, false);
	}

	static AudioSource Sound (GameObject go, AudioClip clip, bool loop, bool playOnAwake) {
		AudioSource source = go.AddComponent<AudioSource>();
		source.clip = clip;
		source.loop = loop;
		source.playOnAwake = playOnAwake;
		return source;
	}

	static List<Cactus> Cacti () {
		List<Cactus> cacti = new List<Cactus>();
		for (int i = 0; i < 3; i++) cacti.Add(new GameObject("Cactus").AddComponent<Cactus>());
		return cacti;
	}

	static GameObject[] Wheels (GameObject car) {
		GameObject[] wheels = new GameObject[4];
		for (int i = 0; i < wheels.Length; i++) wheels[i] = Child(car, "Wheel");
		return wheels;
	}

	static BoxCollider Box (GameObject parent, string tag, Vector3 size) {
		GameObject body = Child(parent, "Body");
		body.tag = tag;
		BoxCollider box = body.AddComponent<BoxCollider>();
		box.size = size;
		return box;
	}

	static GameObject Car (string name, GameObject wreck) {
		GameObject car = new GameObject(name);
		Player player = car.AddComponent<Player>();
		player.controller = car.AddComponent<CharacterController>();
		player.motor_sound = Sound(car, Clip("motor", 2), true, false);
		player.RagCar = wreck;
		player.F_Wheels = Wheels(car);
		BoxCollider box = Box(car, "Untagged", new Vector3(1.8f, 8, 4));
		box.gameObject.name = "HitScanner";
		box.isTrigger = true;
		PlayerHitScanner hits = box.gameObject.AddComponent<PlayerHitScanner>();
		hits.player = player;
		hits.coinClip = Clip("coin1", 0.5f);
		hits.coinClip2 = Clip("coin2", 0.5f);
		hits.coinClip3 = Clip("coin3", 0.5f);
		hits.coinClip4 = Clip("coin4", 0.5f);
		hits.crashClip = Clip("crash", 1);
		hits.fallingSound = Clip("falling", 1.5f);
		Engine.Prefab(car);
		return car;
	}

	static GameObject Enemy (string name) {
		GameObject car = new GameObject(name);
		Enemy enemy = car.AddComponent<Enemy>();
		enemy.controller = car.AddComponent<CharacterController>();
		enemy.F_Wheels = Wheels(car);
		Box(car, "Enemy", new Vector3(1.8f, 2, 4));
		Engine.Prefab(car);
		return car;
	}

	static GameObject Pickup (string name, string tag) {
		GameObject pickup = new GameObject(name);
		PowerUp power = pickup.AddComponent<PowerUp>();
		power.controller = pickup.AddComponent<CharacterController>();
		power.speedAcceleration = 30;
		Box(pickup, tag, new Vector3(1, 2, 1));
		Engine.Prefab(pickup);
		return pickup;
	}

	static GameObject Particle (string name) {
		GameObject particle = new GameObject(name);
		particle.tag = "CountDown";
		Engine.Prefab(particle);
		return particle;
	}

	static void Toggles (MusicOn on, MusicOff off, GameObject music, GameObject sound) {
		on.musicOff = off.gameObject;
		off.musicOn = on.gameObject;
		on.music = off.music = music;
		on.SoundManager = off.SoundManager = sound;
	}

	static CallArray Pattern (float[] enemies, float[] pickups) {
		return new CallArray { enemy_position = enemies, addcall_position = pickups };
	}

	static GameObject Panel (string name) {
		GameObject panel = new GameObject(name);
		panels.Add(panel);
		return panel;
	}

	static T Button<T> (GameObject panel, string name) where T : Component {
		return Child(panel, name).AddComponent<T>();
	}
}
