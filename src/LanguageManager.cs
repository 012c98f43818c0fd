using System.Collections.Generic;
using UnityEngine;

public enum Language
{
	English,
	Chinese
}

/// <summary>
/// Texts of the current language, read from Resources/Language as key=value lines.
/// </summary>
public class LanguageManager : MonoBehaviour {
	static Dictionary<string, string> texts = new Dictionary<string, string>();

	public static void LoadLanguageFile(Language language)
	{
		texts.Clear();
		TextAsset file = Resources.Load<TextAsset>("Language/" + language);
		foreach(string line in file.text.Split('\n'))
		{
			int split = line.IndexOf('=');
			if(split > 0)
				texts[line.Substring(0, split).Trim()] = line.Substring(split + 1).Trim();
		}
	}

	/// <summary>
	/// A key the file lacks shows as itself.
	/// </summary>
	public static string GetText(string key)
	{
		string text;
		return texts.TryGetValue(key, out text) ? text : key;
	}
}
