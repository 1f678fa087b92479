using UnityEngine;

public class BackBtnSetting : MonoBehaviour {
	
	public GameObject main;

	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	/// <summary>
	/// NGUI sends OnClick. StateMenu must exist on a component of main.
	/// </summary>
	void OnClick () {
		main.SendMessage("StateMenu");
		
	}
}
