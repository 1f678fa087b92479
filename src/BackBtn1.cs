/*
 * Restores the main menu's buttons: hides itself, Rate and Music, and reactivates Setting, Start,
 * Shop and More, mirroring what Settting's OnClick switches.
 */
using UnityEngine;

public class BackBtn1 : MonoBehaviour {

	public GameObject StartBtn;
	public GameObject ShopBtn;
	public GameObject MoreBtn;
	public GameObject MusicBtn;
	public GameObject RateBtn;
	public GameObject SettingBtn;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnClick()
	{
		gameObject.SetActiveRecursively(false);
		SettingBtn.SetActiveRecursively(true);
		StartBtn.SetActiveRecursively(true);
		RateBtn.SetActiveRecursively(false);
		ShopBtn.SetActiveRecursively(true);
		MusicBtn.SetActiveRecursively(false);
		MoreBtn.SetActiveRecursively(true);
	}
}
