/*
 * On click, asks the ads manager object to show its more-apps view.
 */
using UnityEngine;

public class MoreBtn : MonoBehaviour {

	public GameObject AdsManagerGObj;
	
	void Start () {
	
	}
	
	void Update () {
	
	}
	void OnClick()
	{
		AdsManagerGObj.SendMessage("ShowAppMore");
	}
}
