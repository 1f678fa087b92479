/*
 * Moves a pooled lamppost light toward negative z during play, then parks it off to the side.
 * Activate places it and sets its speed. Update scrolls it by speedAcceleration units per second
 * until it passes LevelManager.disablerPoint (z < -23), or until the level reaches GAMEOVER, and
 * then calls Desactive.
 */
using UnityEngine;

public class Lamppost : MonoBehaviour {

	public Light slight;

	private float speedAcceleration;
	private Vector3 linearVector;

	public bool isActive;
	
	// Use this for initialization
	void Start () {
		
		Desactive ();
		
	}
	
	// Update is called once per frame
	void Update () {
		
		if (LevelManager.Instance.levelstate == LevelManager.LevelStates.GAME) {
			
			if (this.transform.position.z < LevelManager.disablerPoint){
				Desactive();
				
			}
			else{
				
				// The vector is rebuilt from zero each frame, so only z changes; at speed 30 and
				// 0.02 s per frame, z drops by 0.6.
				linearVector = Vector3.zero;
				linearVector.z -= speedAcceleration * Time.deltaTime;
				
				this.transform.position += linearVector;
			}
			
			
		} else if (LevelManager.Instance.levelstate == LevelManager.LevelStates.GAMEOVER) {
			
			Desactive();
			
			
		}
		
	}
	
	public void Activate(Vector3 position, float speedAcceleration){
		
		this.transform.position = position;
		this.speedAcceleration = speedAcceleration;
		isActive = true;
		slight.enabled = true;
	}
	
	/// <summary>
	/// Clearing isActive marks the lamppost as free, and the position (-120,0,0) keeps it out of
	/// view while idle.
	/// </summary>
	public void Desactive(){

		isActive = false;
		slight.enabled = false;
		this.transform.position = new Vector3(-120,0,0);
	}

	public void CallDestroy(){

		Desactive();
	}
}
