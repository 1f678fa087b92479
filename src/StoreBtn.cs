/*
 * On click, sends StateStore to main, the same as StartBtn.
 */
using UnityEngine;

public class StoreBtn : MonoBehaviour {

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
