using UnityEngine;

public class SwipeControlXY : MonoBehaviour {

    /// <summary>
    /// Sent by Selectbutton. Makes the Bugati the car for the next run, as SelectBugati does, without
    /// starting one.
    /// </summary>
    void BugatiActive()
    {
        PlayerPrefs.SetInt("SelectBugatiCar", 1);
        PlayerPrefs.SetInt("SelectKoningCar", 0);
        PlayerPrefs.SetInt("SelectMercedesCar", 0);
        PlayerPrefs.SetInt("SelectLamboCar", 0);
        PlayerPrefs.SetInt("SelectMT5", 0);
        LevelManager.Instance.SelectBugati();
    }
}
