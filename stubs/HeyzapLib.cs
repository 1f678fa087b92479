// Stand-in for the Heyzap SDK, the ad and leaderboard service: each call prints what it was asked to do.
// Submitted scores are kept for this launch, so the leaderboard shows them.
using System;
using System.Collections.Generic;

public static class HeyzapLib {

	static List<KeyValuePair<int, string>> scores = new List<KeyValuePair<int, string>>();

	public static void load (bool showPopups) {
		Console.WriteLine("Heyzap: load");
	}

	public static void enableAds () {
		Console.WriteLine("Heyzap: ads enabled");
	}

	public static void showInterstitialAd () {
		Console.WriteLine("Heyzap: interstitial ad");
	}

	public static void submitScore (string score, string displayScore, string levelId) {
		scores.Add(new KeyValuePair<int, string>(int.Parse(score), levelId + ": " + displayScore));
		Console.WriteLine("Heyzap: score " + displayScore + " submitted to " + levelId);
	}

	/// <summary>
	/// Prints the scores submitted so far, best first.
	/// </summary>
	public static void showLeaderboards () {
		Console.WriteLine("Heyzap: leaderboards");
		scores.Sort((a, b) => b.Key.CompareTo(a.Key));
		foreach (KeyValuePair<int, string> score in scores) Console.WriteLine("  " + score.Value);
	}
}
