/*
 * On click, sets the game to not started and opens the weapon menu.
 */
using UnityEngine;

public class BtnRestart : MonoBehaviour {

	void OnClick()
	{
		GameManager.EnterGameState(GameState.NotStart);
		MenuManager.EnterMenuState(MenuState.WeaponMenu);
	}
}
