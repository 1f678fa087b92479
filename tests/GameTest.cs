using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using System.Text.RegularExpressions;
using UnityEngine;
using Xunit;

// The engine is one world, so the tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts as a new process would: every static of the game and the stand-ins back to its start
/// value, PlayerPrefs in a file of the test's own, a fixed seed, and the console captured.
/// </summary>
public abstract class GameTest : IDisposable {

	readonly TextWriter console = Console.Out;
	readonly StringWriter output = new StringWriter();
	readonly string prefs = Path.GetTempFileName();
	static Dictionary<FieldInfo, object> statics;

	protected GameTest () {
		Reload();
		Console.SetOut(output);
	}

	public void Dispose () {
		Console.SetOut(console);
		File.Delete(prefs);
	}

	/// <summary>
	/// A new process: each static of the game and the stand-ins takes the value it had when first read,
	/// a collection comes back new and empty; PlayerPrefs' file stays.
	/// </summary>
	protected void Reload () {
		if (statics == null) {
			statics = new Dictionary<FieldInfo, object>();
			foreach (Type type in typeof(Main).Assembly.GetTypes()) {
				if (type.Name.StartsWith("<") || type.ContainsGenericParameters) continue;
				foreach (FieldInfo f in type.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)) {
					if (!f.IsLiteral && !f.IsInitOnly) statics[f] = f.GetValue(null);
				}
			}
		}
		foreach (KeyValuePair<FieldInfo, object> start in statics) {
			Array array = start.Value as Array;
			object value = array != null ? Array.CreateInstance(array.GetType().GetElementType(), 0)
				: start.Value is ICollection ? Activator.CreateInstance(start.Value.GetType()) : start.Value;
			start.Key.SetValue(null, value);
		}
		PlayerPrefs.path = prefs;
		UnityEngine.Random.InitState(1);
	}

	/// <summary>
	/// Starts the program as the README does: the splash, then the game scene.
	/// </summary>
	protected void Launch (RuntimePlatform platform = RuntimePlatform.LinuxPlayer) {
		Application.platform = platform;
		Host.Start();
	}

	protected static void Do (params string[] commands) {
		foreach (string command in commands) Assert.True(Host.Command(command), command);
	}

	protected static bool Visible (string name) {
		return GameObject.Find(name) != null;
	}

	protected static string Label (string name) {
		return GameObject.Find(name).GetComponent<UILabel>().text;
	}

	protected int Printed (string text) {
		return Regex.Matches(output.ToString(), Regex.Escape(text)).Count;
	}

	/// <summary>
	/// Runs frames until the condition holds, for at most that many seconds.
	/// </summary>
	protected static bool RunUntil (Func<bool> condition, float seconds) {
		for (int i = 0; i < seconds / 0.02f && !condition(); i++) Engine.RunFrame();
		return condition();
	}
}
