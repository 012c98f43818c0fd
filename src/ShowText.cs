/*
 * At start, fills the label with the localized text for its key. It refreshes the text whenever
 * the language changes and unsubscribes when destroyed.
 */
using UnityEngine;

public class ShowText : MonoBehaviour {
	
	public string textKey;
	UILabel label;

	void Start () {
		label = GetComponent<UILabel>();
		if(label)
		label.text = LanguageManager.GetText(textKey);
		
		Settings.SwitchLanguage += HandleSettingsSwitchLanguage;
	}
	
	void OnDestroy()
	{
		Settings.SwitchLanguage -= HandleSettingsSwitchLanguage;
	}

	void HandleSettingsSwitchLanguage (Language l)
	{
		if(label)
			label.text = LanguageManager.GetText(textKey);
	}
}
