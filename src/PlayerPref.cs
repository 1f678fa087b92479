/*
 * Each time this component starts, it writes 0 to four car-name keys and five car-selection keys
 * in PlayerPrefs, so their earlier values are overwritten.
 */
using UnityEngine;

public class PlayerPref : MonoBehaviour {

	void Start () {
        PlayerPrefs.SetInt("Bugati", 0);
        PlayerPrefs.SetInt("Koning", 0);
        PlayerPrefs.SetInt("Mercedes", 0);
        PlayerPrefs.SetInt("MT5", 0); 

        //car
        PlayerPrefs.SetInt("SelectBugatiCar", 0);
        PlayerPrefs.SetInt("SelectKoningCar", 0);
        PlayerPrefs.SetInt("SelectMercedesCar", 0);
        PlayerPrefs.SetInt("SelectLamboCar", 0);
        PlayerPrefs.SetInt("SelectMT5", 0);
	}
	
	
	void Update () {
	
	}
}
