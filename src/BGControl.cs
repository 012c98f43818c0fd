/*
 * Each frame, hides the background sprite in the main menu and shows it in every other game state.
 */
using UnityEngine;

public class BGControl : MonoBehaviour {
	public GameObject BGSprite;
	void Update () 
	{
		if(GameManager.currentState == GameState.MainMenu)
		{
			if(BGSprite.activeSelf == true)
				BGSprite.SetActive(false);
			
		}
		else
		{
			if(BGSprite.activeSelf == false)
				BGSprite.SetActive(true);
		}
	}
}
