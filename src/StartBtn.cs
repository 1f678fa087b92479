/*
 * On click, sends StateStore to main, opening the store rather than play.
 */
using UnityEngine;

public class StartBtn : MonoBehaviour {

	public GameObject main;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnClick()
	{
		main.SendMessage("StateStore");
	}
}
