/*
 * Shows a yes/no quit alert in the current language on click, and sets the quit flag when the yes
 * button is pressed.
 */
using UnityEngine;
using Prime31;

public class BtnExitGame : MonoBehaviour {
	
	void OnClick(){
		switch (Settings.currentLanguage){
		case Language.English:
			EtceteraAndroid.showAlert("Quit Game", "Do you want to quit Game?", "Yes", "No");
			break;
		case Language.Chinese:
			EtceteraAndroid.showAlert("退出游戏", "你是否想退出游戏?", "是", "否");//(is) whether (want) exit (game)
			break;
		}

	}
	void Start(){
		EtceteraAndroidManager.alertButtonClickedEvent += GetButtonClick;
	}
	void OnDestroy(){
		EtceteraAndroidManager.alertButtonClickedEvent -= GetButtonClick;
	}

	
	/// <summary>
	/// The handler gets the clicked button's label, so it checks the yes label of both languages.
	/// </summary>
	void GetButtonClick(string button){
		if(button == "Yes" || button == "是")
			ExitGame.timetoquit = true;
	}
}
