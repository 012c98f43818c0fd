/*
 * On click, switches the game language to English.
 */
using UnityEngine;

public class BtnEnglish : MonoBehaviour {

	void OnClick()
	{
		Settings.SetLanguage(Language.English);
	}
}
