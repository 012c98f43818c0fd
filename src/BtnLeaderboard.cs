/*
 * Leaderboard button, removed in the QuataNex edition. When logged in, it reports the playing time
 * to the board for the current mode and shows that board; any other mode does nothing. When not
 * logged in, it calls Leaderboard.Init instead.
 */
using UnityEngine;

public class BtnLeaderboard : MonoBehaviour {

	// Use this for initialization
	void Start () {
		if(AD.adVersion == Version.QuataNex)
		{
			Destroy(gameObject);
		}
	}
	
	void OnClick()
	{
		if(Leaderboard.IsLoggedIn())
		{
			if(DataManager.mode == GameMode.Endless)
			{
				Leaderboard.ReportScoreAndGetRank(GameManager.playingTime, Leaderboards.EndlessSurvivalTime);
				Leaderboard.ShowLeaderboard(Leaderboards.EndlessSurvivalTime);
			}
			if(DataManager.mode == GameMode.Arcade)
			{
				Leaderboard.ReportScoreAndGetRank(GameManager.playingTime, Leaderboards.ArcadeSurvivalTime);
				Leaderboard.ShowLeaderboard(Leaderboards.ArcadeSurvivalTime);
			}
		}
		else
			Leaderboard.Init();
	}
}
