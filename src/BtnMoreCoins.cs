/*
 * On click, pauses the game and opens the more-coins menu.
 */
using UnityEngine;

public class BtnMoreCoins : MonoBehaviour {
	void OnClick()
	{
		GameManager.EnterGameState(GameState.Pause);
		MenuManager.EnterMenuState(MenuState.MoreCoinsMenu);
	}
}
