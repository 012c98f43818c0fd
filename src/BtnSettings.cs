/*
 * On click, opens the settings menu with the game not started.
 */
using UnityEngine;

public class BtnSettings : MonoBehaviour {
	
	void OnClick()
	{
		GameManager.EnterGameState(GameState.NotStart);
		MenuManager.EnterMenuState(MenuState.SettingsMenu);	
	}
	
}
