/*
 * Stretches the banner one pixel past each screen edge, then loads scene index 1 after bannerTime
 * seconds.
 */
using UnityEngine;

public class PreLoader : MonoBehaviour {
	
	public GUITexture banner;
	public float bannerTime = 0.5f;
	private float timer;
		
	void Awake()
	{
		banner.pixelInset = new Rect(-1,-1,Screen.width+2,Screen.height+2);
		timer = 0f;
	}
	
	void Update()
	{
		timer +=Time.deltaTime;
		
		if(timer > bannerTime) {
			Application.LoadLevel(1);
		}
	}
}
