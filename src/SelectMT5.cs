/*
 * On click, records MT5 as the chosen car by setting its key to 1 and the four others to 0. It
 * then notifies the level manager and main objects and plays the car sound.
 */
using UnityEngine;

public class SelectMT5 : MonoBehaviour {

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
        PlayerPrefs.SetInt("SelectMT5", 1);
        PlayerPrefs.SetInt("SelectMercedesCar", 0);
        PlayerPrefs.SetInt("SelectBugatiCar", 0);
        PlayerPrefs.SetInt("SelectKoningCar", 0);
        PlayerPrefs.SetInt("SelectLamboCar", 0);
        // All five selection keys are written, so exactly one of them reads 1 after this click.
        LevelManger.SendMessage("SelectMT5");
        main.SendMessage("StateGame");
        Player.Instance.PlayCarSound();
    }
}
