using UnityEngine;

public class Score3 : MonoBehaviour {

	 UILabel Score3Label;
	// Use this for initialization
	void Start () {
	
		Score3Label = GetComponent<UILabel>();
	
	}
	
	// Update is called once per frame
	void Update () {
	
		Score3Label.text = "3.   "+Preferences.Instance.score[2].ToString();
	
	}
}
