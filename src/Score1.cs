using UnityEngine;

public class Score1 : MonoBehaviour {
	
	 UILabel Score1Label;
	// Use this for initialization
	void Start () {
	
		Score1Label = GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
	
		Score1Label.text = "1.   "+Preferences.Instance.score[0].ToString();
	}
}
