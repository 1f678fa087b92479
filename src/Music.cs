using UnityEngine;

public class Music : MonoBehaviour {

	public GameObject MusicOff;
	public GameObject MusicOn;
	
	private AudioSource audioSource;

	/// <summary>
	/// Applies the stored value only once, at start. A stored 0 unmutes, any other value mutes.
	/// </summary>
	void Start () {
		audioSource = GetComponent<AudioSource>();
		
		
		if (PlayerPrefs.GetInt("music") == 0)
		{
			ON();
			MusicOff.SetActiveRecursively(false);
			MusicOn.SetActiveRecursively(true);
	
		}else
		{
			OFF();
			MusicOn.SetActiveRecursively(false);
			MusicOff.SetActiveRecursively(true);	
			
		}
	
	}
	public void OFF()
	{
		audioSource.mute = true;
	}
	public void ON()
	{
		audioSource.mute = false;
	}

	void Update () {
	
	}
}
