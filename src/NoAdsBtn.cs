/*
 * Receives clicks, but its OnClick body is empty, so clicking changes nothing.
 */
using UnityEngine;

public class NoAdsBtn : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnClick()
	{
	}
}
