using UnityEngine;

public class Score2 : MonoBehaviour {

	 UILabel Score2Label;
	// Use this for initialization
	void Start () {
	
		Score2Label = GetComponent<UILabel>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
		Score2Label.text = "2.   "+Preferences.Instance.score[1].ToString();
	
	}
}
