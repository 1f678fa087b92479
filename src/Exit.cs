using UnityEngine;

public class Exit : MonoBehaviour {
	public GameObject menu;
	public GameObject Blocker;
	AudioSource audioSource;
	public AudioClip ExitSound ;
	
	bool canQuit = true;
	
	void Start () {
		audioSource = menu.GetComponent<AudioSource>();
		canQuit = false;
	}
	
	/// <summary>
	/// Quits once the menu AudioSource stops playing after the exit click; canQuit, set by OnClick, makes
	/// sure Quit is called only then and only once.
	/// </summary>
	void Update () {
	    if(!isClipPlaying() && canQuit)
		{
			canQuit = false;
			Application.Quit();
		}
	}
	
	/// <summary>
	/// Returns true while the clip is still playing.
	/// </summary>
	bool isClipPlaying(){
		return audioSource.isPlaying;
	}
	
	public void OnClick()
	{
		// The blocker is shown before the exit clip starts and covers the buttons while it plays.
		NGUITools.SetActive(Blocker,true);
		audioSource.Stop();
		audioSource.clip = ExitSound;
		audioSource.Play();
		audioSource.loop = false;
		canQuit = true;
	}
}
