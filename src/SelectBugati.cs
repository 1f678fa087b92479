/*
 * On click, stores Bugati as the only selected car in PlayerPrefs. It then messages the level
 * manager and main objects and plays the player's car sound.
 */
using UnityEngine;

public class SelectBugati : MonoBehaviour {

    public GameObject LevelManger;
    public GameObject main;
	// Use this for initialization
	void Start () 
    {
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnClick()
    {
        PlayerPrefs.SetInt("SelectBugatiCar", 1);
        PlayerPrefs.SetInt("SelectKoningCar", 0);
        PlayerPrefs.SetInt("SelectMercedesCar", 0);
        PlayerPrefs.SetInt("SelectLamboCar", 0);
        PlayerPrefs.SetInt("SelectMT5", 0);
        // SendMessage calls a method with this exact name on the target object's scripts, so
        // renaming that method breaks the link.
        LevelManger.SendMessage("SelectBugati");
        main.SendMessage("StateGame");
        Player.Instance.PlayCarSound();
    }
}
