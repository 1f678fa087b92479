/*
 * Shows the last score as a label every frame. The first frame after canshowad is reset submits
 * that score and sends both full-screen ad messages once. GameOverNextBtn resets the flag when the
 * player moves on.
 */
using UnityEngine;

public class ScoreYour : MonoBehaviour {

	 UILabel yourScoreLabel;
	
	public GameObject AdsManagerGObj;

	public static bool  canshowad = false;

	// Use this for initialization
	void Start () {
		canshowad = false;


		yourScoreLabel = GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
		if(canshowad == false){
			ShowAds();


		}

		yourScoreLabel.text = "Your Score..." + Preferences.Instance.lastScore.ToString();
	}

	public void ShowAds(){ 
		// Set first so that Update won't repeat this on later frames.
		canshowad = true;
		HeyzapLib.submitScore(Preferences.Instance.lastScore.ToString(),Preferences.Instance.lastScore.ToString()+" points", "fXm");

		this.AdsManagerGObj.SendMessage("DisplayFullScreenAds");
		AdsManagerGObj.SendMessage("DisplayChartboostFullscreenAd");
	}
}
