using UnityEngine;

public class PlayAgainBtn : MonoBehaviour {
	
	public GameObject main;
	
	
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	void OnClick(){
		
		main.SendMessage("StateGame");
		Player.Instance.StopCarSound();
		Player.Instance.PlayCarSound();

	}
}
