/*
 * On click, sets the Koning flag to 1 and the other four selection keys to 0. It then tells the
 * level manager and main objects to proceed and plays the car sound.
 */
using UnityEngine;

public class SelectKoning : MonoBehaviour {

    public GameObject LevelManger;
    public GameObject main;
    // Use this for initialization
    void Start()
    {
    }

    // Update is called once per frame
    void Update()
    {

    }

    void OnClick()
    {
        PlayerPrefs.SetInt("SelectKoningCar", 1);
        PlayerPrefs.SetInt("SelectBugatiCar", 0);
        PlayerPrefs.SetInt("SelectMercedesCar", 0);
        PlayerPrefs.SetInt("SelectLamboCar", 0);
        PlayerPrefs.SetInt("SelectMT5", 0);
        // The message name must match a method on the level manager object; SendMessage looks the
        // method up by its string name.
        LevelManger.SendMessage("SelectKoning");
        main.SendMessage("StateGame");
        Player.Instance.PlayCarSound();
    }
}
