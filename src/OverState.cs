/*
 * Listens to GameManager only while enabled and acts once the state becomes Over. It calls
 * AD.ShowADBanner, reports GameManager.playingTime to the leaderboard for the current mode if the
 * player is logged in, and swaps the ambient and playing music for the menu music.
 */
using UnityEngine;

public class OverState : MonoBehaviour {

        void OnEnable()
    {
        GameManager.OnEnterState += OnEnterState;
    }
    void OnDisable()
    {
        GameManager.OnEnterState -= OnEnterState;
    }
    void OnEnterState(GameState state)
    {
        // Every other state passed to this handler is ignored.
        if (state == GameState.Over)
        {
            AD.ShowADBanner();
            if (Leaderboard.IsLoggedIn())
            {
                // Endless and Arcade report to separate boards; any other mode reports nothing.
                if (DataManager.mode == GameMode.Endless)
                {
                    Leaderboard.ReportScoreAndGetRank(GameManager.playingTime, Leaderboards.EndlessSurvivalTime);
                }
                if (DataManager.mode == GameMode.Arcade)
                {
                    Leaderboard.ReportScoreAndGetRank(GameManager.playingTime, Leaderboards.ArcadeSurvivalTime);
                }
            }
            if (AudioController.IsPlaying("Ambient"))
            {
                AudioController.Stop("Ambient");
            }
            // Menu music is started only if it isn't already playing, so a running track is left
            // as it is.
            if (!AudioController.IsPlaying("Music_Menu")) { 
            AudioController.Play("Music_Menu");
            }
            if (AudioController.IsPlaying("Music_Playing")) { 
            AudioController.Stop("Music_Playing");
            }
        }
    }
}
