/*
 * Turns music back on: swaps to the MusicOn button, stores 0 under "music", then messages
 * SoundManager to reapply mute and play menu music, and unmutes Music.
 */
using UnityEngine;

public class MusicOff : MonoBehaviour {

	public GameObject musicOn;
	public GameObject music;
	public GameObject SoundManager;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnClick()
	{
		gameObject.SetActiveRecursively(false);
		musicOn.SetActiveRecursively(true);
		
		PlayerPrefs.SetInt("music", 0);
		SoundManager.SendMessage("MusicOnOFF");
		SoundManager.SendMessage("PlayMenu");	
		music.SendMessage("ON");
	}
}
