/*
 * Leaves the music submenu by hiding itself and both music toggles, then showing Back, Rate and
 * Music again, undoing MusicBtn's OnClick.
 */
using UnityEngine;

public class BackBtn2 : MonoBehaviour {

	public GameObject RateBtn;
	public GameObject BackBtn;
	public GameObject MusicBtn;
	public GameObject musicOnBtn;
	public GameObject musicOffBtn;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnClick()
	{
		gameObject.SetActiveRecursively(false);
		BackBtn.SetActiveRecursively(true);
		RateBtn.SetActiveRecursively(true);
		MusicBtn.SetActiveRecursively(true);
		musicOnBtn.SetActiveRecursively(false);
		musicOffBtn.SetActiveRecursively(false);
	}
}
