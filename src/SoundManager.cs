/*
 * Keeps a static reference to the most recently awakened instance and drives two music sources.
 * The PlayerPrefs key "music" controls them: 0 means unmuted and playable, and any other value
 * mutes them or stops playback.
 */
using UnityEngine;

public class SoundManager : MonoBehaviour {

	private static SoundManager instance;
	
	public static SoundManager Instance {
		get{
			return instance;
		}
	}
	
	/// <summary>
	/// Assigning in Awake means Instance is already set before any Start runs, including other
	/// scripts' Start methods.
	/// </summary>
	void Awake () {
		instance = this;
	}
	
	void Start () {
		 MusicOnOFF();
	}

    public AudioSource Menu, Level;
    public void MusicOnOFF()
    {
        Debug.Log(":::::: " + PlayerPrefs.GetInt("music"));
			if (PlayerPrefs.GetInt("music") == 0)
				{
				Menu.mute = false;
				Level.mute = false;
			}
			else 
				{
				 Menu.mute = true;
				Level.mute = true;
			}
    }
	
		
		public void PlayMenu() 
		{
			if (PlayerPrefs.GetInt ("music") == 0) 
			{
				// Starts the menu track only if it is not already playing, so repeated calls don't
				// restart it from the beginning.
				if (!this.Menu.isPlaying) 
				{
						AllStop ();
						Menu.Play ();
				}
			}
			else 
			{
				AllStop ();
			}
		}

		public void PlayLevel() 
		{
			if (PlayerPrefs.GetInt ("music") == 0) 
			{
				if (!this.Level.isPlaying) 
				{
						AllStop ();
						Level.Play ();
				}
			}
			else 
			{
				AllStop ();
			}
		}

		/// <summary>
		/// Stops both sources, so calling this before Play leaves at most one track running.
		/// </summary>
		public void AllStop()
		{
			Menu.Stop ();
			Level.Stop ();
		}
}
