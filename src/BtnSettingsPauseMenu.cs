/*
 * On click, opens the settings menu while keeping the game paused.
 */
using UnityEngine;

public class BtnSettingsPauseMenu : MonoBehaviour {

	void OnClick()
	{
		GameManager.EnterGameState(GameState.Pause);
		MenuManager.EnterMenuState(MenuState.SettingsMenu);	

	}
}
