/*
 * On click, opens the leaderboard view through HeyzapLib.showLeaderboards.
 */
using UnityEngine;

public class GameCenterLeaderboard : MonoBehaviour {

	void Start () {
	
	}
	
	void Update () {
	
	}
	
	void OnClick()
	{
        HeyzapLib.showLeaderboards();
	}
}
