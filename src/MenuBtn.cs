/*
 * On click, returns to the menu screen and sends GameOverState to the Level object.
 */
using UnityEngine;

public class MenuBtn : MonoBehaviour {
	
	public GameObject main;
	public GameObject Level;

	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnClick()
	{
		main.SendMessage("StateMenu");
		Level.SendMessage("GameOverState");
	}
}
