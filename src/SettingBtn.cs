/*
 * On click, sends StateSetting to main to show the settings panel.
 */
using UnityEngine;

public class SettingBtn : MonoBehaviour {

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
