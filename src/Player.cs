/*
 * Drives the player car: while LevelManager reports GAME and Working is set, each frame turns
 * accelerometer tilt or left/right input into a sideways step, adds a gravity step, tilts the
 * body, spins the wheels and moves the CharacterController. Activate places the car and resets
 * coins; Deactivate parks it far away, which happens every frame in GAMEOVER and in ApplyDamage
 * after a wreck is spawned.
 */
using UnityEngine;

public class Player : MonoBehaviour 
{
	public GameObject[] F_Wheels = new GameObject[4];
	private GameObject CoinLabel;
	
 	public int Coins;

	private static Player instance;
	
	/// <summary>
	/// Wheels turn wheelAcceleration * 100 degrees per second; 10 gives 1000.
	/// </summary>
	public float wheelAcceleration = 10f;
	public float torqueAcceleration = 50f;
	/// <summary>
	/// Body tilt in degrees per unit of input.
	/// </summary>
	public float maxrotor = 10.0f;
    /// <summary>
    /// Half-width of the lateral range the car may step into.
    /// </summary>
    public float limit = 4.5f;
	
	private Vector3 linearVector;
	
	private bool Working;

    public CharacterController controller;
    public GameObject RagCar;

    public AudioSource motor_sound;
	
	public static Player Instance
	{
		get{
			return instance;
		}
	}
	
    /// <summary>
    /// A stored 1 mutes the motor, any other value unmutes it; SendMessage can reach this method
    /// despite it being private.
    /// </summary>
    private void MusicOnOFF()
    {
        if (PlayerPrefs.GetInt("music") == 1)
        {
            motor_sound.mute = true;
        }
        else
        {
            motor_sound.mute = false;
        }
    }
    
    void Awake()
	{
		instance = this;
	}
	void Start () 
	{
		Coins = 0;
	}

	void Update () 
	{
		if (LevelManager.Instance.levelstate == LevelManager.LevelStates.GAME)
		{
            if (Working)
            {
                linearVector = Vector3.zero;

                if (InputManager.Instance.GetAccelerometer() != 0)
                {
                    // Example: torque 50, tilt 0.2 and deltaTime 0.02 give a 0.2-unit step.
                    linearVector.x = torqueAcceleration * InputManager.Instance.GetAccelerometer() * Time.deltaTime;
                }
                else
                {
                    // Keys count only when the accelerometer reads exactly 0; left steps toward
                    // +x, right toward −x.
                    if (InputManager.Instance.GetLeftPressed())
                    {
                        linearVector.x += torqueAcceleration * Time.deltaTime * 2f;
                    }
                    else if (InputManager.Instance.GetRightPressed())
                    {
                        linearVector.x -= torqueAcceleration * Time.deltaTime * 2f;
                    }
                }

                // Only a step that would end outward past ±limit is cancelled, so a car beyond the
                // edge can still steer back in.
                if (linearVector.x > 0)
                    if (transform.position.x + linearVector.x > limit)
                        linearVector.x = 0;

                if (linearVector.x < 0)
                    if (transform.position.x + linearVector.x < -limit)
                        linearVector.x = 0;

                // linearVector is reset each frame, so this is a fixed downward step rather than a
                // growing fall speed: −9.81 × 0.02 ≈ −0.196.
                linearVector.y += Physics.gravity.y * Time.deltaTime;

                if (linearVector.x != 0)
                {
                    // The ratio recovers the input: the tilt reading, or ±2 for keys, so maxrotor
                    // 10 with the left key gives 20 degrees. A zero step keeps the last tilt.
                    transform.localRotation = Quaternion.Euler(0, 0, maxrotor * (linearVector.x / (torqueAcceleration * Time.deltaTime)));
                }

                foreach (GameObject wheel in F_Wheels)
                {
                    wheel.transform.Rotate(0.0f, 0.0f, wheelAcceleration * 100 * Time.deltaTime, Space.World);
                }

                controller.Move(linearVector);
            }
		}
        else if (LevelManager.Instance.levelstate == LevelManager.LevelStates.GAMEOVER)
        {
            StopCarSound();
            Deactivate();
        }
	}
	
    public void ApplyDamage()
    {
		// The wreck spawns 2 units up and 4 back in z.
		RagDestruction ragdestructions = (Instantiate(RagCar,transform.position+new Vector3(0f,2f,-4f),transform.rotation) as GameObject).GetComponent<RagDestruction>();
        if(Instance.transform.position.x > transform.position.x)
        {
            ragdestructions.SetVelocity(-15f,5f);
        }
        else
        {
            ragdestructions.SetVelocity(15f, -5f);
        }
        
        // Deactivate only moves the car, so the coroutine started on this component keeps running.
        StartCoroutine(LevelManager.Instance.CallGameEnd());
		Deactivate();
    }

    public void AddCoin()
    {
        // Coins are worth 25 and sacks 100; three coins and one sack give 175.
        Coins += 25; 
        LevelManager.SetCoinLabel(Coins);
    }
    public void AddSack()
    {
        Coins += 100;
        LevelManager.SetCoinLabel(Coins);

    }
    public void PlayCarSound()
    {
        MusicOnOFF();
        motor_sound.Play();
    }
    public void StopCarSound()
    {
        motor_sound.Stop();
    }
	public void Activate()
	{
		Coins = 0;
        LevelManager.SetCoinLabel(Coins);
		transform.position = new Vector3(0,-3.5f,0);
		Working = true;
	}
	public void Deactivate()
	{
		transform.position = new Vector3(100f,0f,-200f);
		Working = false;
	}
}
