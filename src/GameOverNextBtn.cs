using UnityEngine;

public class GameOverNextBtn : MonoBehaviour {
	
	public GameObject main;
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	

	void OnClick(){
		ScoreYour.canshowad = false;
		main.SendMessage("StateScore");


	}
}
