/*
 * Restores sound and language from PlayerPrefs in Awake and holds them in static fields. The
 * static setters save back to PlayerPrefs at once, and SetLanguage loads the language file before
 * raising SwitchLanguage.
 */
using UnityEngine;

public class Settings : MonoBehaviour {
	public static bool SoundOn;
	public static Language currentLanguage;

	#region Event, Delegate, Constructor
	public delegate void ChangeLanguage(Language l);
	public static event ChangeLanguage SwitchLanguage;
	#endregion

	#region UnityCallbacks
	void Awake()
	{
		LoadAllSettings();
	}

	#endregion

	#region Load All Setting
	
	void LoadAllSettings()
	{
		//Load sound
		SoundOn = PlayerPrefs.GetInt("SoundOn", 1) == 1;
		SetSoundOn(SoundOn);

		//Load language
		if(PlayerPrefs.GetInt("Language", -1) == -1)
		{
			AutoSelectLanguage();
		}
		else
		{
			currentLanguage = (Language)PlayerPrefs.GetInt("Language", 1);
			SetLanguage(currentLanguage);
		}
		
	}

	void AutoSelectLanguage()
	{
		// Only Chinese maps to Chinese; every other system language falls back to English.
		switch(Application.systemLanguage)
		{
		case SystemLanguage.English:
			SetLanguage(Language.English);
			break;
		case SystemLanguage.Chinese:
			SetLanguage(Language.Chinese);
			break;
		default:
			SetLanguage(Language.English);
			break;
		}
	}

	#endregion
	public static void SetSoundOn(bool canWork)
	{
		SoundOn = canWork;
		PlayerPrefs.SetInt("SoundOn", (canWork) ? 1 : 0);
		print("Sound = " + canWork);
		// Muting sets the global listener volume to 0 instead of stopping individual sources.
		AudioListener.volume = (canWork) ? 1 : 0;
	}

	public static void SetLanguage(Language v)
	{
		LanguageManager.LoadLanguageFile(v);
		currentLanguage = v;
		PlayerPrefs.SetInt("Language", (int)currentLanguage);
		print("Language = " + currentLanguage);
		if(SwitchLanguage != null)
			SwitchLanguage(v);
		
	}

	/// <summary>
	/// Unity calls Reset in the editor; it changes only the static fields and writes nothing to
	/// PlayerPrefs.
	/// </summary>
	void Reset()
	{
		SoundOn = true;
		currentLanguage = Language.English;
	}

}
