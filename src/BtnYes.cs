/*
 * On click, opens the more-coins menu and destroys the assigned panel.
 */
using UnityEngine;

public class BtnYes : MonoBehaviour {
	
	public GameObject panel; 
	void OnClick()
	{
		MenuManager.EnterMenuState(MenuState.MoreCoinsMenu);
		Destroy(panel);
	}
}
