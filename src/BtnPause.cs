/*
 * On click, pauses the game and shows the pause menu.
 */
using UnityEngine;

public class BtnPause : MonoBehaviour {
		
	void OnClick()
	{
		GameManager.EnterGameState(GameState.Pause);
		MenuManager.EnterMenuState(MenuState.PauseMenu);
	}
}
