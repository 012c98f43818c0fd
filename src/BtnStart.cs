/*
 * On click, opens the weapon menu without changing the game state.
 */
using UnityEngine;

public class BtnStart : MonoBehaviour {
	void OnClick()
	{
		MenuManager.EnterMenuState(MenuState.WeaponMenu);
	}
}
