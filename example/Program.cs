using System;
using System.Globalization;
using System.Linq;
using Prime31;
using UnityEngine;

/// <summary>
/// Does the host's part of a phone: loads the scene, runs 60 frames a simulated second, and
/// turns typed commands into taps, presses and answers to the device's alerts.
/// </summary>
public static class Program
{
	public static void Main()
	{
		Scene.Load();
		Host.Wait(1f);
		string line;
		while (!Application.quitRequested && (line = Console.ReadLine()) != null)
		{
			if (Console.IsInputRedirected)
				Console.WriteLine("> " + line);
			Run(line);
		}
		if (Application.quitRequested)
			Console.WriteLine("The game has quit.");
	}

	/// <summary>
	/// Runs one command; a tap, press or answer is followed by half a second of frames.
	/// </summary>
	public static void Run(string line)
	{
		string[] words = line.Trim().Split(' ', 2);
		string arg = words.Length > 1 ? words[1].Trim() : "";
		switch (words[0])
		{
		case "click": Send(arg, "OnClick", null); break;
		case "press": Send(arg, "OnPress", true); break;
		case "release": Send(arg, "OnPress", false); break;
		case "answer": Answer(arg); break;
		case "wait": Host.Wait(float.Parse(arg, CultureInfo.InvariantCulture)); return;
		case "show": Show(); return;
		case "": return;
		default: Console.WriteLine("Commands: click NAME, press NAME, release NAME, answer BUTTON, wait SECONDS, show"); return;
		}
		Host.Wait(0.5f);
	}

	static void Send(string name, string message, object value)
	{
		Transform target = UnityEngine.Object.FindObjectsOfType<Transform>().FirstOrDefault(t => t.name == name && Scene.Visible(t.gameObject));
		if (target == null)
			Console.WriteLine("No " + name + " on screen.");
		else
			target.gameObject.SendMessage(message, value);
	}

	static void Answer(string button)
	{
		if (EtceteraAndroid.alert == null || !EtceteraAndroid.alert.Skip(2).Contains(button))
			Console.WriteLine("No alert with " + button + " is open.");
		else
			EtceteraAndroidManager.alertButtonClicked(button);
	}

	static void Show()
	{
		foreach (UILabel label in UnityEngine.Object.FindObjectsOfType<UILabel>().Where(l => Scene.Visible(l.gameObject)))
			Console.WriteLine("  " + label.name + ": " + label.text);
		foreach (string text in GUILayout.labels)
			Console.WriteLine("  " + text);
		if (EtceteraAndroid.alert != null)
			Console.WriteLine("  Alert: " + EtceteraAndroid.alert[0] + " - " + EtceteraAndroid.alert[1] + " [" + string.Join("] [", EtceteraAndroid.alert.Skip(2)) + "]");
	}
}
