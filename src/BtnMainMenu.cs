/*
 * On click, sets the game to not started and opens the main menu.
 */
using UnityEngine;

public class BtnMainMenu : MonoBehaviour {
	void OnClick()
	{
		GameManager.EnterGameState(GameState.NotStart);
		MenuManager.EnterMenuState(MenuState.MainMenu);
	}
}
