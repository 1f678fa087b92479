/*
 * On click, opens a fixed rating page in the system browser.
 */
using UnityEngine;

public class ratebtn : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}

	void OnClick()
	{
		Application.OpenURL("https://itunes.apple.com/us/app/3d-street-racing/id638752858?ls=1&mt=8");
	}
}
