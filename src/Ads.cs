/*
 * Wraps two interstitial ad libraries behind one lazily created shared object, and building it
 * initializes ChartBoost by starting the library and caching the "default" interstitial and the
 * more-apps page. The show methods come in three kinds. Some fire once per instance, guarded by a
 * 0/1 flag. Some fire on every fourth call, using a counter that resets. Some fire every time. The
 * banner methods do nothing.
 */
using UnityEngine;

using System.Collections.Generic;

public class Ads  {
	
	/// <summary>
	/// Shared instance that GetInstance creates on its first call.
	/// </summary>
	public static Ads ads;
	
	/// <summary>
	/// Stays 0 until DisplayRevmobAdOnStart first shows an ad, then stays 1 for the life of this
	/// instance.
	/// </summary>
	private int isFirstTimeRevmob = 0;
	
	private int isFirstTimeChartboost = 0;
	
	
	/// <summary>
	/// Counts calls to ShowRevmobFullScreenAds and goes back to 0 after each ad is shown.
	/// </summary>
	private int addcounter = 0;
	private int chartboostCounter = 0;

	private static readonly Dictionary<string, string> APP_IDS = new Dictionary<string, string>() {
			{"Android",  "YOUR_ANDROID_APP_ID"},
			{"IOS",      "YOUR_IOS_APP_ID"},
		};
	
	
	
	
	/// <summary>
	/// Building the object calls InitAds, so any new Ads starts and caches ChartBoost straight
	/// away.
	/// </summary>
	public Ads () {

		InitAds();
		
		
	}
	

	
	void InitRevmob () {
		
	}
	
	public void DisplayRevmobAdOnStart () {
		
		if(this.isFirstTimeRevmob == 0){
			this.isFirstTimeRevmob = 1; 
			Debug.Log(":::::::::::::  Revmob ads on Start:::::::::::::: ");
			HeyzapLib.showInterstitialAd();
		}
	}
	
	public void ShowRevmobFullScreenAds () {
		this.addcounter ++ ;
		Debug.Log(" :::::::: " + addcounter);
		// Calls 1 to 3 only log; call 4 shows an ad and resets the counter, so the next ad comes
		// on call 8.
		if(this.addcounter == 4)
		{
			this.addcounter = 0 ;
			HeyzapLib.showInterstitialAd();
		}
			
	}
	
	public void AdLink () {
		
		HeyzapLib.showInterstitialAd();
	}
	
	
	public void ShowBanner () {
		
	}
	
	public void HideBanner () {
		
	}
	
	
	
	
	//========================ChartBoost==============================================================
	public void ChartBoostInitAds () {
		
			ChartBoostAndroid.init("YOUR_CHARTBOOST_APP_ID", "YOUR_CHARTBOOST_APP_SIGNATURE");		
			
			// Caches under the "default" location, the same name the interstitial show calls use
			// later.
			ChartBoostAndroid.cacheInterstitial("default");
			ChartBoostAndroid.cacheMoreApps();
		
	}
	
	public void ChartBoostFullScreenAdsFirstTime () {
		
		if(this.isFirstTimeChartboost == 0){
			this.isFirstTimeChartboost = 1;
			Debug.Log(":::::::::::::  ChartBoost ads on Start:::::::::::::: ");
			ChartBoostAndroid.showInterstitial("default");
		}
	}
	
	
	public void ChartBoostFullScreenAds () {
		
		Debug.Log(":::::::::::::  ChartBoost :::::::::::::: ");
		this.chartboostCounter ++ ;
		Debug.Log(":::::::::::::  ChartBoost :::::::::::::: " + chartboostCounter);
		// Works like ShowRevmobFullScreenAds, with a separate counter, so the two cycles run apart
		// from each other.
		if(this.chartboostCounter == 4)
		{
			this.chartboostCounter = 0 ;
			
			ChartBoostAndroid.showInterstitial("default");
		}
	}
	
	public void ChartBoostMoreApp () {
		ChartBoostAndroid.showMoreApps();
	}

	/// <summary>
	/// The first call builds the object and runs its ChartBoost setup; every later call returns
	/// that same object.
	/// </summary>
	public static Ads GetInstance()
	{
		if (ads == null) {
			ads = new Ads();
		}
		return ads;
	}
	
	public void InitAds () {
		
		this.InitRevmob();
		this.ChartBoostInitAds();
	}
}
