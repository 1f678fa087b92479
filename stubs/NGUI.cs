// Stand-in for the NGUI UI library: the two members the game's scripts use.
using UnityEngine;

public static class NGUITools {

	/// <summary>
	/// Sets the object's own active flag.
	/// </summary>
	public static void SetActive (GameObject go, bool state) {
		go.SetActive(state);
	}
}

/// <summary>
/// A component holding a text; nothing draws it.
/// </summary>
public class UILabel : MonoBehaviour {

	public string text = "";
}
