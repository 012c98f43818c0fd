/*
 * On click, returns both game and menu to their previous states.
 */
using UnityEngine;

public class BtnBack : MonoBehaviour {

	void OnClick()
	{
		GameManager.EnterGameState(GameManager.lastState);
		MenuManager.EnterMenuState(MenuManager.lastState);
	}
}
