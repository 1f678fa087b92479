/*
 * Moves an obstacle toward negative z while the level is in the GAME state, at the speed passed to
 * Activate. It is parked at (-120, 0, 0) at Start, once it passes LevelManager.disablerPoint, on
 * GAMEOVER, and through CallDestroy. Other code can read isActive to tell whether it is in use.
 */
using UnityEngine;

public class Cactus : MonoBehaviour {
		
	float speedAcceleration;
	Vector3 linearVector;
	public bool isActive;

	// Use this for initialization
	void Start () {
		Desactive();
	}
	
	// Update is called once per frame
	void Update () {
		if(LevelManager.Instance.levelstate == LevelManager.LevelStates.GAME)
        {
		if(transform.position.z < LevelManager.disablerPoint)
		{
			Desactive(); // objecto longe
			return;	
		}
		linearVector = Vector3.zero;
		// The step is speed × frame time; a speed of 20 at 0.02 s per frame moves it 0.4 units.
		linearVector.z -= speedAcceleration * Time.deltaTime;
		transform.position += linearVector;
		}
		else if(LevelManager.Instance.levelstate == LevelManager.LevelStates.GAMEOVER)
		{
		
			Desactive();
		
		}
	}
	
	public void Activate (Vector3 position, float speedAcceleration) {

		transform.position = position;
		
		this.speedAcceleration = speedAcceleration;
		isActive = true;
	}
	
	public void Desactive () {
		isActive = false;
		transform.position = new Vector3(-120f,0f,0f);
	}
	               

	
	public void CallDestroy () {
		
		Desactive();
	}
	
}
