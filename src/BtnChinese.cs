/*
 * On click, switches the game language to Chinese.
 */
using UnityEngine;

public class BtnChinese : MonoBehaviour {

	void OnClick()
	{
		Settings.SetLanguage(Language.Chinese);
	}
}
