/*
 * On click, sends StateSetting to main, which also hides the tutorial texture.
 */
using UnityEngine;

public class tutorailBack : MonoBehaviour {

	public GameObject main;

	void Start () {
	
	}
	
	void Update () {
	
	}
	
void OnClick()
	{
		main.SendMessage("StateSetting");
	}	

}
