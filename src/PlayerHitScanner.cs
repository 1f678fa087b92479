/*
 * Handles the car's trigger contacts: enemies destroy both cars, coins and sacks add to the score
 * and are parked, and each hit plays a sound only when "music" is stored as 0. Start creates the
 * three AudioSources at runtime.
 */
using UnityEngine;

public class PlayerHitScanner : MonoBehaviour {
	
	public Player player;
    private AudioSource coinSound;
    private AudioSource crashSound;
    private AudioSource crashSound2;
    public AudioClip coinClip;
    public AudioClip coinClip2;
    public AudioClip coinClip3;
    public AudioClip coinClip4;
    public AudioClip crashClip;
    public AudioClip fallingSound;
	
	void Start () 
	{
        // Each AddComponent adds a separate AudioSource, so coin, crash and falling sounds can
        // overlap.
        coinSound = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        coinSound.playOnAwake = false;
        coinSound.loop = false;

        crashSound = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        crashSound.playOnAwake = false;
        crashSound.clip = crashClip;
        crashSound.loop = false;

        crashSound2 = (AudioSource)gameObject.AddComponent(typeof(AudioSource));
        crashSound2.playOnAwake = false;
        crashSound2.clip = fallingSound;
        crashSound2.loop = false;
	}
	
	void OnTriggerEnter(Collider collider)
	{
        if (collider.gameObject.tag == "Enemy")
        {
            // The tagged collider is a child; its parent carries the Enemy script.
            collider.transform.parent.GetComponent<Enemy>().CallDestroy();
            // The enemy is cleared before the player is damaged; ApplyDamage then spawns the wreck
            // and ends the run.
            player.ApplyDamage();
            
            if (PlayerPrefs.GetInt("music") == 0)
            {
                crashSound.Play();
                crashSound2.Play();
            }
        }
        else if (collider.gameObject.tag == "Coin")
        {
            // A coin scores before its pickup is parked, while a sack is parked after its sound.
            player.AddCoin();
            if (PlayerPrefs.GetInt("music") == 0)
            {
                RandomCoinSound();
            }

            collider.transform.parent.GetComponent<PowerUp>().CallDestroy();
            
        }
        else if (collider.gameObject.tag == "Sack")
        {
            player.AddSack();
            collider.transform.parent.GetComponent<PowerUp>().CallDestroy();
            if (PlayerPrefs.GetInt("music") == 0)
            {
                RandomCoinSound();
            }
        }  
	}
    void RandomCoinSound() {

        // The integer overload excludes 4, so 0 to 3 each select one of the four clips.
        int soundNumber = Random.Range(0, 4);
        
        if (soundNumber == 0)
        {
            coinSound.clip = coinClip;
        }
        if (soundNumber == 1)
        {
            coinSound.clip = coinClip2;
        }
        if (soundNumber == 2)
        {
            coinSound.clip = coinClip3;
        }
        if (soundNumber == 3)
        {
            coinSound.clip = coinClip4;
        }
        coinSound.Play();
	}

	void Update () {
	}
}
