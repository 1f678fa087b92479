using UnityEngine;

public class GetAFreeGame : MonoBehaviour {
	
	public GameObject AdsManagerGObj;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void  OnClick(){
		this.AdsManagerGObj.SendMessage("OpenAdLink");

	}
}
