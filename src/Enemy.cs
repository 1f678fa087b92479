/*
 * Drives a wheeled enemy toward negative z through a CharacterController while it is active and
 * the level is in GAME. Gravity is added to each move, and the wheels spin in step with the speed.
 * Passing disablerPoint deactivates it and moves it to (100, 0, 0), while GAMEOVER parks it at
 * (100, 0, -100). The CallDerrapada coroutine slows it down to a stop.
 */
using UnityEngine;
using System.Collections;

public class Enemy : MonoBehaviour {

	/* VARIABLES AND PROPERTIES */
	public GameObject[] F_Wheels = new GameObject[4];
	public float wheelAcceleration = 10.0f;
	
	public CharacterController controller;
	
	public float speedAcceleration;
	
	Vector3 linearVector;
	
	public bool isActive;
	

	
	// start
	void Start () {
		// The wheel spin rate is -8 × speed. A speed of 10 gives -80, turned by -80 × 100 × frame
		// time degrees about the local x axis.
		wheelAcceleration = -speedAcceleration * 8f;
		Deactivate();
	}
	
	// update
	void Update () {
		if(LevelManager.Instance.levelstate == LevelManager.LevelStates.GAME && isActive)
		{
			if(transform.position.z < LevelManager.disablerPoint)
			{
				Deactivate();
				transform.position = new Vector3(100f , 0f, 0f);
				return;	
			}
			
			linearVector = Vector3.zero;
			linearVector.z -= speedAcceleration * Time.deltaTime;
			// Gravity is added as a fresh per-frame shift, not as built-up velocity: -9.81 × 0.02
			// ≈ -0.2 units each frame.
			linearVector.y += Physics.gravity.y * Time.deltaTime;
			
			
			controller.Move(linearVector);
			
			foreach(GameObject wheel in F_Wheels){
				// Null entries in F_Wheels are skipped.
				if(wheel)
					wheel.transform.Rotate(wheelAcceleration *100 * Time.deltaTime ,0,0, Space.Self);
			}
		}else if(LevelManager.Instance.levelstate == LevelManager.LevelStates.GAMEOVER)
		{
		
			Deactivate();
		
		}
	}
	
	public void Activate (Vector3 position, float speed) {
		
		transform.position = position;
		speedAcceleration = speed;
		
		wheelAcceleration = -speedAcceleration * 8f;
		isActive = true;
	}
	
	public void Deactivate () {
		isActive = false;
		
		transform.position = new Vector3(100f , 0f, -100f);
	}
	
	public void CallDestroy () {
		wheelAcceleration = 0;
		speedAcceleration = 0;
	}
	
	/// <summary>
	/// Halves the speed ten times, once every 0.08 s, then zeroes it. From speed 16 the wheel rate
	/// goes -8, -4 and onward while the speed goes 8, 4 and onward, so it stops after about 0.8 s.
	/// </summary>
	public IEnumerator CallDerrapada () {
		for (int i = 0;  i < 10; i++) {
			wheelAcceleration = -speedAcceleration/2f;
			speedAcceleration = speedAcceleration/2f;
			yield return new WaitForSeconds(0.08f);
		}
		speedAcceleration = 0f;
		wheelAcceleration = 0f;
	}
}
