using System;
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

/// <summary>
/// The example: the program's start, in the engine's place. It loads the splash, takes one command a line
/// (click NAME, press KEY, release KEY, tilt Y, wait SECONDS, quit) and prints the screen after each.
/// </summary>
public static class Host {

	public static void Run (string[] args) {
		int at = Array.IndexOf(args, "--platform");
		if (at >= 0 && at + 1 < args.Length) Application.platform = (RuntimePlatform)Enum.Parse(typeof(RuntimePlatform), args[at + 1]);
		Start();
		Print();
		string line;
		while (!Engine.quit && (line = Console.ReadLine()) != null && line.Trim() != "quit") {
			if (Command(line) && !Engine.quit) Print();
		}
	}

	/// <summary>
	/// Loads scene 0 and runs one second, so the splash passes and the game scene loads.
	/// </summary>
	public static void Start () {
		Engine.scenes.Add(Scenes.Splash);
		Engine.scenes.Add(Scenes.Game);
		Engine.LoadLevel(0);
		Engine.Run(1);
	}

	/// <summary>
	/// Carries out one command; false when there was nothing to carry out.
	/// </summary>
	public static bool Command (string line) {
		string[] words = line.Split(new char[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
		if (words.Length != 2) {
			if (words.Length > 0) Console.WriteLine("Unknown command: " + line);
			return false;
		}
		try {
			return Do(words[0], words[1]);
		} catch (ArgumentException) {
			Console.WriteLine("Unknown key: " + words[1]);
		} catch (FormatException) {
			Console.WriteLine("Not a number: " + words[1]);
		}
		return false;
	}

	static bool Do (string verb, string word) {
		switch (verb) {
		case "click":
			Click(word);
			return true;
		case "press":
			Input.PressKey(Key(word));
			break;
		case "release":
			Input.ReleaseKey(Key(word));
			break;
		case "tilt":
			Input.acceleration = new Vector3(0, float.Parse(word, CultureInfo.InvariantCulture), 0);
			break;
		case "wait":
			Engine.Run(float.Parse(word, CultureInfo.InvariantCulture));
			return true;
		default:
			Console.WriteLine("Unknown command: " + verb);
			return false;
		}
		Engine.RunFrame();
		return true;
	}

	/// <summary>
	/// The visible object of that name gets OnClick, and one frame runs.
	/// </summary>
	public static void Click (string name) {
		GameObject button = GameObject.Find(name);
		if (button == null) {
			Console.WriteLine(name + " is not visible");
			return;
		}
		button.SendMessage("OnClick");
		Engine.RunFrame();
	}

	static KeyCode Key (string name) {
		return (KeyCode)Enum.Parse(typeof(KeyCode), name);
	}

	public static void Print () {
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "--- {0:0.00} s  Main {1}  Level {2}", Time.time, Main.Instance.mainstate, LevelManager.Instance.levelstate));
		List<string> cameras = new List<string>(), sounds = new List<string>();
		foreach (GameObject go in Engine.Scene()) {
			Camera camera = go.GetComponent<Camera>();
			if (camera && camera.enabled) cameras.Add(go.name);
			foreach (AudioSource sound in go.GetComponents<AudioSource>()) {
				if (sound.isPlaying) sounds.Add(sound.clip.name + (sound.mute ? " (muted)" : ""));
			}
		}
		Console.WriteLine("cameras: " + string.Join(", ", cameras));
		foreach (GameObject panel in Scenes.panels) {
			if (!panel.activeInHierarchy) continue;
			List<string> shown = new List<string>();
			foreach (GameObject go in Engine.Scene()) {
				if (go.transform.parent != panel.transform || !go.activeInHierarchy) continue;
				UILabel label = go.GetComponent<UILabel>();
				shown.Add(label ? go.name + " \"" + label.text + "\"" : go.name);
			}
			Console.WriteLine(panel.name + ": " + string.Join(", ", shown));
		}
		Console.WriteLine("sounds: " + string.Join(", ", sounds));
		if (LevelManager.Instance.levelstate != LevelManager.LevelStates.GAME || !Player.Instance) return;
		List<string> road = new List<string>();
		foreach (GameObject go in Engine.Scene()) {
			Enemy enemy = go.GetComponent<Enemy>();
			PowerUp pickup = go.GetComponent<PowerUp>();
			Cactus cactus = go.GetComponent<Cactus>();
			if ((enemy && enemy.isActive) || (pickup && pickup.isActive) || (cactus && cactus.isActive)) {
				road.Add(string.Format(CultureInfo.InvariantCulture, "{0} x {1:0.0} z {2:0.0}", go.name.Replace("(Clone)", ""), go.transform.position.x, go.transform.position.z));
			}
		}
		Console.WriteLine(string.Format(CultureInfo.InvariantCulture, "car x {0:0.0}, coins {1}", Player.Instance.transform.position.x, Player.Instance.Coins));
		Console.WriteLine("road: " + string.Join("; ", road));
	}
}
