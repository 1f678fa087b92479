/*
 * Forwards scene calls, such as button handlers, to the shared Ads object. The first AdsManager to
 * wake stores that object in a static field, so every forwarder needs some AdsManager to have run
 * Awake first.
 */
using UnityEngine;

public class AdsManager : MonoBehaviour {
	
	public static Ads adsStatic;
	
	public AdsManager () {
	}
	
	void Awake () {
		
		// The first manager stores the instance and is passed to DontDestroyOnLoad. Any later one
		// finds the field already set and destroys only this component.
		if(adsStatic == null)
		{
			adsStatic = Ads.GetInstance();
			DontDestroyOnLoad(this);
		}
		else 
		{
			Destroy(this);
		}
		
	}
	
	// Use this for initialization
	void Start () {
		
	}
	
	public void ShowAppMore () {
		adsStatic.ChartBoostMoreApp();
	}
	
	public void DisplayChartboostAdsOnStart () {
		 
		adsStatic.ChartBoostFullScreenAdsFirstTime();
	}
	
	public void DisplayChartboostFullscreenAd () {
		adsStatic.ChartBoostFullScreenAds();	
	}
	
	public void DisplayRevmobAdsOnStart () {
		adsStatic.DisplayRevmobAdOnStart();	
	}
	
	public void DisplayFullScreenAds () {
		adsStatic.ShowRevmobFullScreenAds();	
	}
	
	public void HideBanner () {
		
		adsStatic.HideBanner();
	}
	
	public void ShowBanner() {
		
		adsStatic.ShowBanner();
	}
	
	
	public void OpenAdLink () {

		adsStatic.AdLink();
	}
}
