/*
 * Holds no state and does nothing in Start or Update.
 */
using UnityEngine;

public class MusicOnOff : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
}
