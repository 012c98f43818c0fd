// Stand-in for the game-services sign-in and leaderboard service, which cannot be reached here:
// signing in always succeeds, and each board keeps the scores reported to it.
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public enum Leaderboards { EndlessSurvivalTime, ArcadeSurvivalTime }

public static class Leaderboard
{
	public static bool signedIn;
	public static readonly Dictionary<Leaderboards, List<float>> scores = new Dictionary<Leaderboards, List<float>>();

	public static bool IsLoggedIn() { return signedIn; }

	public static void Init() { signedIn = true; Debug.Log("[Leaderboard] signed in"); }

	public static void ReportScoreAndGetRank(float score, Leaderboards board)
	{
		if (!scores.ContainsKey(board)) scores[board] = new List<float>();
		scores[board].Add(score);
		Debug.Log("[Leaderboard] " + board + " reported " + score + ", rank " + (1 + scores[board].Count(s => s > score)));
	}

	public static void ShowLeaderboard(Leaderboards board)
	{
		float best = scores.ContainsKey(board) ? scores[board].Max() : 0f;
		Debug.Log("[Leaderboard] show " + board + ": best " + best);
	}
}
