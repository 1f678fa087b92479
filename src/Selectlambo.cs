/*
 * On click, sets the Lambo selection key to 1 and the other four to 0. It then messages the level
 * manager and main objects and plays the player's car sound.
 */
using UnityEngine;

public class Selectlambo : MonoBehaviour {

    public GameObject LevelManger;
    public GameObject main;
    // Use this for initialization
    void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}

    void OnClick()
    {
        PlayerPrefs.SetInt("SelectLamboCar", 1);
        PlayerPrefs.SetInt("SelectBugatiCar", 0);
        PlayerPrefs.SetInt("SelectKoningCar", 0);
        PlayerPrefs.SetInt("SelectMercedesCar", 0);
        PlayerPrefs.SetInt("SelectMT5", 0);
        // The string is resolved at run time; if no method named SelectLambo exists on the target,
        // the call fails.
        LevelManger.SendMessage("SelectLambo");
        main.SendMessage("StateGame");
       Player.Instance.PlayCarSound();
    }
}
