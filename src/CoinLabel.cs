using UnityEngine;

public class CoinLabel : MonoBehaviour {
	
	 UILabel lbl;
	
	
	// Use this for initialization
	void Start () {

		this.lbl = GetComponent<UILabel>();
	}
	
	// Update is called once per frame
	void Update () {
	
	}
	
	public void  SetText(int count){

		this.lbl.text = count.ToString();
	}
}
