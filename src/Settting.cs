/*
 * Opens the settings buttons: hides itself, Start, Shop and More, and shows Back, Rate and Music,
 * the reverse of BackBtn1.
 */
using UnityEngine;

public class Settting : MonoBehaviour {

	public GameObject StartBtn;
	public GameObject ShopBtn;
	public GameObject MoreBtn;
	public GameObject MusicBtn;
	public GameObject RateBtn;
	public GameObject BackBtn;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnClick()
	{
		gameObject.SetActiveRecursively(false);
		BackBtn.SetActiveRecursively(true);
		StartBtn.SetActiveRecursively(false);
		RateBtn.SetActiveRecursively(true);
		ShopBtn.SetActiveRecursively(false);
		MusicBtn.SetActiveRecursively(true);
		MoreBtn.SetActiveRecursively(false);
	}
}
