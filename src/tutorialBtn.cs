/*
 * On click, sends TutorialState to main, showing the tutorial texture.
 */
using UnityEngine;

public class tutorialBtn : MonoBehaviour {

	public GameObject main;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnClick()
	{
		main.SendMessage("TutorialState");
	}
}
