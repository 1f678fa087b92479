/*
 * Restarts the car sound and sends ResumeState to main, undoing PauseBtn.
 */
using UnityEngine;

public class ResumeBtn : MonoBehaviour {
	
	public GameObject main;
	void Start () {
	
	}
	
	void Update () {
	
	}
	public void OnClick()
	{
		Player.Instance.PlayCarSound();
        main.SendMessage("ResumeState");
	}
}
