// Stand-in for the Chartboost SDK, the ad service: each call prints what it was asked to do.
using System;

public static class ChartBoostAndroid {

	public static void init (string appId, string appSignature) {
		Console.WriteLine("Chartboost: init " + appId);
	}

	public static void cacheInterstitial (string location) {
		Console.WriteLine("Chartboost: interstitial cached (" + location + ")");
	}

	public static void cacheMoreApps () {
		Console.WriteLine("Chartboost: more apps cached");
	}

	public static void showInterstitial (string location) {
		Console.WriteLine("Chartboost: interstitial ad (" + location + ")");
	}

	public static void showMoreApps () {
		Console.WriteLine("Chartboost: more apps page");
	}
}
