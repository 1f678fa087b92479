/*
 * Moves a pickup down the road: while active in GAME it spins, slides toward −z and falls, and
 * parks once past LevelManager.disablerPoint. Start and GAMEOVER park it; Activate places it
 * again.
 */
using UnityEngine;

public class PowerUp : MonoBehaviour {

    public CharacterController controller;
	
	public float speedAcceleration;
	Vector3 linearVector;
	
	public bool isActive;
	
	void Start ()
    {
		Desactive();
	}
	
	void RotateRound()
	{
		transform.RotateAround (Vector3.up, 3.0f * Time.deltaTime);
	}
	
	void Update ()
    {
        if (LevelManager.Instance.levelstate == LevelManager.LevelStates.GAME)
        {
            if (isActive)
            {
                RotateRound();

                // Past the disabler point the pickup parks instead of moving further.
                if (transform.position.z < LevelManager.disablerPoint)
                {
                    Desactive();
                }
                else
                {
                    linearVector = Vector3.zero;
                    
                    linearVector.z -= speedAcceleration * Time.deltaTime;
                    // Gravity is a fixed per-frame step, since linearVector resets every frame.
                    linearVector.y += Physics.gravity.y * Time.deltaTime;
                    controller.Move(linearVector);
                }
            }
        }
        else if (LevelManager.Instance.levelstate == LevelManager.LevelStates.GAMEOVER)
        {
            Desactive();
        }
	}
	
	public void Activate(Vector3 position)
	{
		transform.position = position;
		isActive = true;
	}
	
	public void Desactive()
	{
		isActive = false;
		transform.position = new Vector3(100,0,-100);
	}
	
	/// <summary>
	/// Parks rather than destroying, so Activate can place the same object again.
	/// </summary>
	public void CallDestroy()
	{
		Desactive();
	}
}
