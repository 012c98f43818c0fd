/*
 * On click, opens a page listing more games, chosen by the current edition; an edition matching
 * none of the three opens nothing.
 */
using UnityEngine;

public class BtnMoreGame : MonoBehaviour {

	void OnClick()
	{
		if(AD.adVersion == Version.Original)
		Application.OpenURL("https://play.google.com/store/apps/developer?id=Selnetix+Games");
		if(AD.adVersion == Version.QuataNex)
		Application.OpenURL("http://list.moregames.example/android?language=en&tag=moregames");
		if(AD.adVersion == Version.Amazon)
		Application.OpenURL("http://www.amazon.com/gp/mas/dl/android?p=com.selnetixgames.pocketsave&showAll=1");
	}
}
