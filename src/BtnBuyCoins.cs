/*
 * On click, repositions the grid, pauses the game and opens the more-coins menu.
 */
using UnityEngine;

public class BtnBuyCoins : MonoBehaviour {
	public UIGrid grid;
	
	void Start () 
	{
	
	}
	

	void OnClick()
	{
		grid.Reposition();
		GameManager.EnterGameState(GameState.Pause);
		MenuManager.EnterMenuState(MenuState.MoreCoinsMenu);
	}
}
