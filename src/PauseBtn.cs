/*
 * Pauses play: stops the car sound, hides this button, and sends PauseState to main; ResumeBtn
 * later reverses this.
 */
using UnityEngine;

public class PauseBtn : MonoBehaviour {
	
	public GameObject main;
	public GameObject AdsManager;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	public void OnClick()
	{
		Player.Instance.StopCarSound();
        gameObject.SetActiveRecursively(false);
		main.SendMessage("PauseState");
	}
}
