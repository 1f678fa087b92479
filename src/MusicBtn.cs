using UnityEngine;

public class MusicBtn : MonoBehaviour {

	public GameObject MusicOn;
	public GameObject MusicOff;
	public GameObject RateBtn;
	public GameObject BackBtn;
	public GameObject BackBtn2;
	
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	/// <summary>
	/// Shows whichever toggle matches the stored value: 0 shows MusicOn, anything else MusicOff.
	/// </summary>
	void OnClick()
	{
		if(PlayerPrefs.GetInt("music")==0)
		{
			MusicOn.SetActiveRecursively(true);
		}else{
			MusicOff.SetActiveRecursively(true);
		}
		gameObject.SetActiveRecursively(false);
		BackBtn2.SetActiveRecursively(true);
		BackBtn.SetActiveRecursively(false);
		RateBtn.SetActiveRecursively(false);
	}
}
