/*
 * On click, resumes play and returns to the in-game menu.
 */
using UnityEngine;

public class BtnResume : MonoBehaviour {
	
	void OnClick()
	{
		GameManager.EnterGameState(GameState.Playing);
		MenuManager.EnterMenuState(MenuState.GamePlayingMenu);
	}
}
