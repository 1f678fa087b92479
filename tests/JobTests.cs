/*
 * Plays the whole game as a user would: each test launches it, drives it with host commands such
 * as click, wait, press and tilt through Do, and checks game states, visible objects, sounds,
 * PlayerPrefs and what the ad and leaderboard calls printed. Timings are pinned by pairs of waits
 * just under and just over the expected moment. Enemies, pickups and cacti are counted through
 * Active by their isActive flag rather than by their presence. The car reaching x 100 is taken as
 * the crash, and Reload followed by Launch stands for a restart that keeps PlayerPrefs.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>
/// One test a job of shared/jobs.md, through the scene the example builds and its commands, then the rules those jobs rest on.
/// </summary>
public class JobTests : GameTest {

	/// <summary>
	/// Read anew on each use, so after a relaunch or a car change it gives the current Player.
	/// </summary>
	static Player Car { get { return Player.Instance; } }

	static AudioSource MusicSource { get { return GameObject.Find("Music").GetComponent<AudioSource>(); } }

	/// <summary>
	/// Counts components of type T on every scene object that pass the test, which lets pooled
	/// objects and sounds be counted by their flags.
	/// </summary>
	static int Active<T> (Func<T, bool> active) where T : Component {
		int count = 0;
		foreach (GameObject go in Engine.Scene()) {
			foreach (T c in go.GetComponents<T>()) if (active(c)) count++;
		}
		return count;
	}

	void StartRun (string car = "SelectLambo") {
		Launch();
		Do("click StartBtn", "click " + car);
	}

	/// <summary>
	/// A run left alone until the car hits an enemy; the coins it had.
	/// </summary>
	int Crash () {
		StartRun();
		return WaitForCrash();
	}

	static int WaitForCrash () {
		// The wait allows up to 60 seconds, which RunUntil turns into 3000 frames of 0.02 s.
		Assert.True(RunUntil(() => Car.transform.position.x == 100, 60));
		return Car.Coins;
	}

	[Fact]
	public void LaunchShowsTheSplashThenTheMenuWithOneAdOfEach () {
		Engine.scenes.Add(Scenes.Splash);
		Engine.scenes.Add(Scenes.Game);
		Engine.LoadLevel(0);
		Assert.Equal(new Rect(-1, -1, 1026, 770), GameObject.Find("Splash").GetComponent<GUITexture>().pixelInset);
		// Nothing of the game scene exists 0.48 s in, yet the menu is up by 0.52 s, so the splash
		// hands over between those two times.
		Engine.Run(0.48f);
		Assert.Null(Main.Instance);
		Engine.Run(0.04f);
		Assert.Equal(Main.MainStates.MENU, Main.Instance.mainstate);
		Assert.True(Visible("MainMenuPanel") && Visible("BlackTexture") && Main.Instance.camera1.enabled);
		Assert.False(Main.Instance.mainCamera.enabled);
		Assert.True(SoundManager.Instance.Menu.isPlaying && !SoundManager.Instance.Menu.mute);
		Assert.False(MusicSource.mute);
		Assert.Equal(1, Printed("Heyzap: interstitial ad"));
		Assert.Equal(1, Printed("Chartboost: interstitial ad"));
		Assert.Equal(1, Printed("Chartboost: more apps cached"));
	}

	[Theory]
	[InlineData(RuntimePlatform.Android, 12)]
	[InlineData(RuntimePlatform.IPhonePlayer, 10)]
	[InlineData(RuntimePlatform.LinuxPlayer, 8)]
	public void MainCameraSizeFollowsThePlatform (RuntimePlatform platform, float size) {
		Launch(platform);
		Assert.Equal(size, Main.Instance.mainCamera.orthographicSize);
	}

	[Fact]
	public void StoreOpensFromStartAndStoreAndGoesBack () {
		Launch();
		Do("click StartBtn");
		Assert.Equal(Main.MainStates.STORE, Main.Instance.mainstate);
		Assert.True(Visible("StorePanel") && Visible("UnlockAllBtn") && Main.Instance.camera2.enabled);
		Do("click StoreBack", "click StoreBtn");
		Assert.True(Visible("StorePanel"));
	}

	[Fact]
	public void UnlockAllIsHiddenOnceACarIsOwned () {
		// Owning a single car is enough to hide the button.
		PlayerPrefs.SetInt("Mercedes", 1);
		Launch();
		Do("click StoreBtn");
		Assert.False(Visible("UnlockAllBtn"));
	}

	[Fact]
	public void ChoosingACarPutsItInAndStartsTheRun () {
		StartRun("SelectKoning");
		Assert.Equal(Main.MainStates.GAME, Main.Instance.mainstate);
		Assert.True(Visible("HUDPanel") && Main.Instance.mainCamera.enabled && Main.Instance.camera3.enabled);
		Assert.True(SoundManager.Instance.Level.isPlaying);
		Assert.Equal("Koning(Clone)", Car.gameObject.name);
		// Only the chosen car is instantiated; the first-launch default is not left beside it.
		Assert.Null(GameObject.Find("Lambo(Clone)"));
		Assert.True(Car.motor_sound.isPlaying && !Car.motor_sound.mute);
		Assert.Equal(1, PlayerPrefs.GetInt("SelectKoningCar"));
	}

	[Fact]
	public void MotorIsMutedWhenMusicIsOff () {
		// A music value of 1 stands for music off, as clicking MusicOn further down shows by
		// setting it.
		PlayerPrefs.SetInt("music", 1);
		StartRun("SelectMT5");
		Assert.True(Car.motor_sound.isPlaying && Car.motor_sound.mute);
	}

	[Fact]
	public void FirstLaunchDrivesTheLamboAndALaterOneTheCarChosen () {
		Launch();
		Assert.Equal("Lambo(Clone)", Car.gameObject.name);
		Do("click StartBtn", "click SelectMT5");
		WaitForCrash();
		Do("wait 1.1", "click MenuBtn", "click StartBtn", "click SelectMercedes");
		// Reload and a second Launch stand for a restart; the PlayerPrefs file survives it, so the
		// car chosen last time is the one driven.
		Reload();
		Launch();
		Assert.Equal("Mercedes(Clone)", Car.gameObject.name);
	}

	[Fact]
	public void SelectbuttonMakesTheBugatiTheNextCarWithoutARun () {
		Launch();
		// Selectbutton records its car as the next one without leaving the store or starting a
		// run.
		Do("click StartBtn", "click Selectbutton");
		Assert.Equal(Main.MainStates.STORE, Main.Instance.mainstate);
		Assert.Equal("Bugati(Clone)", Car.gameObject.name);
		Assert.Equal(1, PlayerPrefs.GetInt("SelectBugatiCar"));
		Assert.Equal(0, PlayerPrefs.GetInt("SelectLamboCar"));
	}

	[Fact]
	public void ARunCountsDownThenBringsTraffic () {
		StartRun();
		Assert.Equal(LevelManager.LevelStates.GAME, LevelManager.Instance.levelstate);
		Assert.Equal("beep", LevelManager.Instance.GetComponent<AudioSource>().clip.name);
		Assert.True(Visible("3(Clone)") && !Visible("2(Clone)"));
		// Each wait of 1 s moves the countdown on by one: 3, 2, 1, then Go with its own sound.
		Do("wait 1");
		Assert.True(Visible("2(Clone)") && !Visible("1(Clone)"));
		Do("wait 1");
		Assert.True(Visible("1(Clone)"));
		Do("wait 1");
		Assert.True(Visible("Go(Clone)"));
		Assert.Equal("go", LevelManager.Instance.GetComponent<AudioSource>().clip.name);
		// Traffic is still absent 2.9 s after Go and present by 3.1 s, at speeds from 32 to 40.
		Do("wait 2.9");
		Assert.Equal(0, Active<Enemy>(e => e.isActive));
		Do("wait 0.2");
		Assert.True(Active<Enemy>(e => e.isActive && e.speedAcceleration >= 32 && e.speedAcceleration <= 40) > 0);
		Assert.True(Active<Cactus>(c => c.isActive) > 0);
		Assert.True(GameObject.Find("Road").GetComponent<MeshRenderer>().material.mainTextureOffset.y < 0);
	}

	[Fact]
	public void PatternsNeverComeTwiceRunning () {
		StartRun();
		string last = null;
		for (int i = 0; i < 40; i++) {
			// Each call's active enemies are read in scene order as their x values and then
			// deactivated, so the next call starts from an empty road and two equal strings would
			// mean the same pattern twice; the first comparison is against null.
			LevelManager.Instance.CreateArray();
			string lanes = "";
			foreach (GameObject go in Engine.Scene()) {
				Enemy enemy = go.GetComponent<Enemy>();
				if (!enemy || !enemy.isActive) continue;
				lanes += enemy.transform.position.x + " ";
				enemy.Deactivate();
			}
			Assert.NotEqual(last, lanes);
			last = lanes;
		}
	}

	[Fact]
	public void EveryThirdPickupPlaceGetsACoinAndASackFollowsTwelveCoins () {
		StartRun();
		Assert.True(Visible("Sack2(Clone)"));
		for (int i = 1; i <= 39; i++) {
			LevelManager.Instance.CallAddOn(new Vector3(0, 0, 100 + i));
			// One coin per three places: i / 3 gives 1 at i = 3 and 12 at i = 36, but at i = 39
			// the count stays 12, because that place gets the sack counted below instead of a 13th
			// coin.
			Assert.Equal(i / 3 - (i == 39 ? 1 : 0), Active<PowerUp>(p => p.isActive && p.gameObject.name.StartsWith("Coin")));
		}
		Assert.Equal(1, Active<PowerUp>(p => p.isActive && p.gameObject.name.StartsWith("Sack")));
	}

	[Fact]
	public void KeysSteerTheCarWithinTheRoadAndLeanIt () {
		StartRun();
		Do("press RightArrow");
		// One press shifts the car by 2 at once and leans it; holding half a second more brings it
		// to 4, and the other way to -4.
		Assert.Equal(2, Car.transform.position.x);
		Assert.True(Car.transform.localRotation.z > 0);
		Do("wait 0.5");
		Assert.Equal(4, Car.transform.position.x);
		Do("release RightArrow", "press A", "wait 0.5");
		Assert.Equal(-4, Car.transform.position.x);
		Assert.True(Car.transform.localRotation.z < 0);
	}

	[Theory]
	[InlineData(RuntimePlatform.Android, -0.5f)]
	[InlineData(RuntimePlatform.IPhonePlayer, 0.5f)]
	public void TiltSteersOnPhonesAndWinsOverTheKeys (RuntimePlatform platform, float tilt) {
		Launch(platform);
		Do("click StartBtn", "click SelectLambo", "tilt " + tilt, "press LeftArrow");
		// Android's -0.5 and the iPhone's 0.5 both bring the car to x 1, so the tilt's sign is
		// read oppositely on the two, and the held LeftArrow changes nothing.
		Assert.Equal(1, Car.transform.position.x, 3);
	}

	[Fact]
	public void ACoinAddsTwentyFiveWithACoinSoundAndGoesBackToItsPool () {
		StartRun();
		Assert.True(RunUntil(() => Car.Coins > 0, 30));
		Assert.Equal(25, Car.Coins);
		Assert.Equal("25", Label("CoinLabel"));
		Assert.Equal(1, Active<AudioSource>(a => a.isPlaying && a.clip.name.StartsWith("coin")));
		// No active pickup is left within 1 unit of the car's z, so the coin that was taken has
		// left the road.
		Assert.Equal(0, Active<PowerUp>(p => p.isActive && Math.Abs(p.transform.position.z - Car.transform.position.z) < 1));
	}

	[Fact]
	public void ASackAddsAHundredSilentlyWhenMusicIsOff () {
		PlayerPrefs.SetInt("music", 1);
		StartRun();
		Do("wait 3");
		// 38 places go to x -4, out of the car's lane at 0; the 39th, which holds the sack, goes
		// just ahead at z 10 so the car takes it.
		for (int i = 0; i < 38; i++) LevelManager.Instance.CallAddOn(new Vector3(-4, 0, 100));
		LevelManager.Instance.CallAddOn(new Vector3(0, 0, 10));
		Assert.True(RunUntil(() => Car.Coins > 0, 1));
		Assert.Equal(100, Car.Coins);
		Assert.Equal(0, Active<AudioSource>(a => a.isPlaying && a.clip.name.StartsWith("coin")));
	}

	[Fact]
	public void HittingAnEnemyThrowsTheWreckSavesTheScoreAndEndsTheRun () {
		int coins = Crash();
		// Right after the crash the level is still in GAME, and exactly one enemy has stopped.
		Assert.Equal(LevelManager.LevelStates.GAME, LevelManager.Instance.levelstate);
		Assert.Equal(1, Active<AudioSource>(a => a.isPlaying && a.clip.name == "crash"));
		Assert.Equal(1, Active<AudioSource>(a => a.isPlaying && a.clip.name == "falling"));
		Assert.True(Visible("Wreck(Clone)"));
		Assert.Equal(0, LevelManager.Instance.road.speedRoll);
		Assert.Equal(coins, PlayerPrefs.GetInt("score_0"));
		Assert.Equal(coins, Preferences.Instance.lastScore);
		Assert.Equal(1, Active<Enemy>(e => e.isActive && e.speedAcceleration == 0));
		// Game over comes between 0.98 and 1.02 s after the crash, which is why other tests wait
		// 1.1 s.
		Do("wait 0.98");
		Assert.Equal(Main.MainStates.GAME, Main.Instance.mainstate);
		Do("wait 0.04");
		Assert.Equal(Main.MainStates.GAMEOVER, Main.Instance.mainstate);
		Assert.True(Visible("GameOverPanel") && Visible("BlackTexture") && Main.Instance.camera1.enabled);
		Assert.Equal(0, Active<Enemy>(e => e.isActive));
	}

	[Fact]
	public void CarsBesideTheCrashSkidToAHalt () {
		StartRun();
		Do("wait 6");
		Enemy[] lanes = new Enemy[3];
		foreach (GameObject go in Engine.Scene()) {
			Enemy enemy = go.GetComponent<Enemy>();
			// Takes the first three enemies in scene order: IndexOf finds the first empty slot,
			// and filling stops once the third slot is set.
			if (enemy && lanes[2] == null) {
				lanes[Array.IndexOf(lanes, null)] = enemy;
			}
		}
		// The one at x 0 and z 3 is right in front of the car and causes the crash; x 2 is the
		// next lane and x 4 two lanes away.
		lanes[0].Activate(new Vector3(0, 0, 3), 30);
		lanes[1].Activate(new Vector3(2, 0, 10), 30);
		lanes[2].Activate(new Vector3(4, 0, 10), 30);
		Assert.True(RunUntil(() => Car.transform.position.x == 100, 1));
		Do("wait 0.9");
		// Only the neighbouring car skids to 0; the one two lanes off keeps its 30.
		Assert.Equal(0, lanes[1].speedAcceleration);
		Assert.Equal(30, lanes[2].speedAcceleration);
	}

	[Fact]
	public void GameOverShowsAndSubmitsTheScoreThenTheHighScores () {
		int coins = Crash();
		Do("wait 1.1");
		Assert.Equal("Your Score..." + coins, Label("YourScore"));
		Assert.Equal(1, Printed("Heyzap: score " + coins + " points submitted to fXm"));
		Do("click GameOverNextBtn");
		Assert.Equal(Main.MainStates.SCORE, Main.Instance.mainstate);
		// With a fresh PlayerPrefs file the other two places stay 0.
		Assert.Equal("1.   " + coins, Label("Score1"));
		Assert.Equal("2.   0", Label("Score2"));
		Assert.Equal("3.   0", Label("Score3"));
		Do("click HighScoreNextBtn");
		Assert.Equal(Main.MainStates.MENU, Main.Instance.mainstate);
	}

	[Fact]
	public void PlayAgainStartsANewRunWithTheSameCarAndNoCoins () {
		Crash();
		Do("wait 1.1", "click PlayAgainBtn", "wait 0.1");
		Assert.Equal(LevelManager.LevelStates.GAME, LevelManager.Instance.levelstate);
		Assert.Equal("Lambo(Clone)", Car.gameObject.name);
		Assert.Equal(0, Car.Coins);
		// x back at 0 shows the car has left the crash position of 100.
		Assert.Equal(0, Car.transform.position.x);
		Assert.True(Car.motor_sound.isPlaying);
	}

	[Fact]
	public void MenuBtnGoesToTheMenuWithTheLevelAtRest () {
		Crash();
		Do("wait 1.1", "click MenuBtn", "wait 1");
		Assert.Equal(Main.MainStates.MENU, Main.Instance.mainstate);
		Assert.Equal(LevelManager.LevelStates.GAMEOVER, LevelManager.Instance.levelstate);
		Assert.True(Visible("MainMenuPanel"));
		Assert.Equal(0, Active<Enemy>(e => e.isActive) + Active<PowerUp>(p => p.isActive) + Active<Cactus>(c => c.isActive));
	}

	[Fact]
	public void PauseFreezesTheRunAndResumeGoesOn () {
		StartRun();
		Do("wait 1", "click PauseBtn");
		// Read after the pause, so an unchanged Time.time after 3 s shows that time stood still.
		float time = Time.time;
		Assert.Equal(Main.MainStates.PAUSE, Main.Instance.mainstate);
		Assert.True(Visible("PausePanel") && !Visible("PauseBtn") && !Car.motor_sound.isPlaying);
		Do("wait 3");
		Assert.Equal(time, Time.time);
		// The run was 1 s into the countdown, showing 2; the 1 appears only after a further second
		// of unpaused play.
		Assert.False(Visible("1(Clone)"));
		Do("click ResumeBtn");
		Assert.Equal(Main.MainStates.GAME, Main.Instance.mainstate);
		Assert.True(!Visible("PausePanel") && Visible("PauseBtn") && Car.motor_sound.isPlaying);
		Do("wait 1");
		Assert.True(Visible("1(Clone)"));
	}

	[Fact]
	public void SettingsShowTheMatchingToggleAndTheTutorial () {
		Launch();
		Do("click SettingBtn");
		Assert.Equal(Main.MainStates.SETTINGS, Main.Instance.mainstate);
		Assert.True(Visible("SettingPanel") && Visible("MusicOn") && !Visible("MusicOff") && Main.Instance.camera1.enabled);
		Do("click TutorialBtn");
		Assert.True(Visible("TutorialTexture") && Visible("TutorialBack"));
		Do("click TutorialBack");
		Assert.False(Visible("TutorialTexture"));
		Assert.Equal(Main.MainStates.SETTINGS, Main.Instance.mainstate);
		Do("click BackBtnSetting");
		Assert.Equal(Main.MainStates.MENU, Main.Instance.mainstate);
	}

	[Fact]
	public void OptionsSwapTheMenuRowAndShowTheMatchingMusicToggle () {
		Launch();
		Do("click OptionsBtn");
		Assert.True(Visible("BackBtn1") && Visible("RateBtn") && Visible("MusicBtn"));
		Assert.False(Visible("StartBtn") || Visible("StoreBtn") || Visible("MoreBtn") || Visible("OptionsBtn"));
		Do("click MusicBtn");
		Assert.True(Visible("MusicOn") && Visible("BackBtn2"));
		Assert.False(Visible("MusicOff") || Visible("BackBtn1") || Visible("RateBtn") || Visible("MusicBtn"));
		Do("click BackBtn2");
		Assert.True(Visible("BackBtn1") && Visible("RateBtn") && Visible("MusicBtn"));
		Assert.False(Visible("MusicOn") || Visible("BackBtn2"));
		Do("click BackBtn1");
		Assert.True(Visible("StartBtn") && Visible("StoreBtn") && Visible("MoreBtn") && Visible("OptionsBtn"));
		Assert.False(Visible("BackBtn1") || Visible("RateBtn") || Visible("MusicBtn"));
	}

	[Fact]
	public void MusicOnSwitchesTheMusicOffAndMusicOffBringsItBack () {
		Launch();
		Do("click SettingBtn", "click MusicOn");
		// Clicking MusicOn turns music off: the stored value becomes 1 and the menu, level and
		// Music sources are muted.
		Assert.Equal(1, PlayerPrefs.GetInt("music"));
		Assert.True(SoundManager.Instance.Menu.mute && SoundManager.Instance.Level.mute && MusicSource.mute);
		Assert.True(Visible("MusicOff") && !Visible("MusicOn"));
		Do("click BackBtnSetting");
		Assert.False(SoundManager.Instance.Menu.isPlaying);
		Do("click SettingBtn", "click MusicOff");
		Assert.Equal(0, PlayerPrefs.GetInt("music"));
		Assert.False(SoundManager.Instance.Menu.mute || SoundManager.Instance.Level.mute || MusicSource.mute);
		Assert.True(SoundManager.Instance.Menu.isPlaying && Visible("MusicOn"));
	}

	[Fact]
	public void MusicOffHoldsAfterARelaunch () {
		Launch();
		Do("click OptionsBtn", "click MusicBtn", "click MusicOn");
		Reload();
		Launch();
		Assert.True(SoundManager.Instance.Menu.mute && MusicSource.mute && !SoundManager.Instance.Menu.isPlaying);
		Do("click SettingBtn");
		Assert.True(Visible("MusicOff") && !Visible("MusicOn"));
	}

	[Fact]
	public void HighScoresAreReadAtTheNextLaunch () {
		int coins = Crash();
		// Checked above 0 so that the relaunched score cannot match by being the default.
		Assert.True(coins > 0);
		Reload();
		Launch();
		Assert.Equal(coins, Preferences.Instance.score[0]);
	}

	[Fact]
	public void RateMoreLeaderboardAndFreeGameButtons () {
		int coins = Crash();
		Do("wait 1.1", "click MenuBtn", "click OptionsBtn", "click RateBtn", "click BackBtn1", "click MoreBtn", "click LeaderboardBtn", "click FreeGameBtn");
		Assert.Equal(1, Printed("OpenURL https://itunes.apple.com/"));
		Assert.Equal(1, Printed("Chartboost: more apps page"));
		Assert.Equal(1, Printed("Heyzap: leaderboards\n  fXm: " + coins + " points"));
		// One interstitial comes from the launch and one more along this path.
		Assert.Equal(2, Printed("Heyzap: interstitial ad"));
	}

	[Fact]
	public void ExitShowsTheBlockerPlaysTheExitSoundAndQuits () {
		Launch();
		// Stopped first, so that its playing after ExitBtn shows the click started the exit sound.
		MusicSource.Stop();
		Do("wait 0.1");
		Assert.False(Engine.quit);
		Do("click ExitBtn");
		Assert.True(Visible("Blocker"));
		Assert.True(MusicSource.isPlaying && MusicSource.clip.name == "exit" && !MusicSource.loop);
		Do("wait 0.9");
		Assert.False(Engine.quit);
		// Quit falls between 0.9 and 1.1 s after the click.
		Do("wait 0.2");
		Assert.True(Engine.quit);
	}

	[Fact]
	public void PopupAdsShowsBothInterstitialsOnEveryFourthCall () {
		Launch();
		// Launch already showed one of each; three more calls add none and the fourth adds the
		// second.
		for (int i = 0; i < 3; i++) Main.Instance.PopupAds();
		Assert.Equal(1, Printed("Heyzap: interstitial ad"));
		Assert.Equal(1, Printed("Chartboost: interstitial ad"));
		Main.Instance.PopupAds();
		Assert.Equal(2, Printed("Heyzap: interstitial ad"));
		Assert.Equal(2, Printed("Chartboost: interstitial ad"));
	}

	[Fact]
	public void ALitLamppostMovesDownTheRoadAndParks () {
		StartRun();
		Lamppost lamp = new GameObject("Lamppost").AddComponent<Lamppost>();
		lamp.slight = lamp.gameObject.AddComponent<Light>();
		Engine.RunFrame();
		lamp.Activate(new Vector3(-6, 0, 20), 50);
		Assert.True(lamp.slight.enabled);
		Engine.RunFrame();
		// Speed 50 over a 0.02 s frame, the length RunUntil counts with, moves it 50 x 0.02 = 1
		// unit, from z 20 to 19.
		Assert.Equal(19, lamp.transform.position.z, 3);
		Assert.True(RunUntil(() => !lamp.isActive, 1));
		// Once inactive it is parked off the road at x -120 with its light off.
		Assert.Equal(-120, lamp.transform.position.x);
		Assert.False(lamp.slight.enabled);
	}
}
