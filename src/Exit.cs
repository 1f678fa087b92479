using UnityEngine;

public class Exit : MonoBehaviour {
	public GameObject menu;
	public GameObject Blocker;
	AudioSource audioScource;
	public AudioClip ExitSound ;
	
	bool canQuit = true;
	
	void Start () {
		audioScource = menu.GetComponent<AudioSource>();
		canQuit = false;
	}
	
	/// <summary>
	/// Quits once the menu AudioSource stops playing after the exit click; canQuit, set by OnClick, makes
	/// sure Quit is called only then and only once.
	/// </summary>
	void Update () {
	    if(!isClipStopPlaying() && canQuit)
		{
			canQuit = false;
			Application.Quit();
		}
	}
	
	/// <summary>
	/// Returns true while the clip is still playing.
	/// </summary>
	bool isClipStopPlaying(){
		return audioScource.isPlaying;
	}
	
	public void OnClick()
	{
		// The blocker is shown before the exit clip starts and covers the buttons while it plays.
		NGUITools.SetActive(Blocker,true);
		audioScource.Stop();
		audioScource.clip = ExitSound;
		audioScource.Play();
		audioScource.loop = false;
		canQuit = true;
	}
}
