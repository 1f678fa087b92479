/*
 * Turns music off: swaps to the MusicOff button, stores 1 under "music", messages SoundManager to
 * reapply mute, and mutes Music.
 */
using UnityEngine;

public class MusicOn : MonoBehaviour {

	public GameObject musicOff;
	public GameObject music;
	public GameObject SoundManager;
	void Start () {
	
	}
	
	void Update () {
	
	}
	void OnClick()
	{
		gameObject.SetActiveRecursively(false);
		musicOff.SetActiveRecursively(true);
		
		PlayerPrefs.SetInt("music",1);
		SoundManager.SendMessage("MusicOnOFF");	
		music.SendMessage("OFF");
	}
}
