/*
 * Resets the static game, input and platform state before every test, since xUnit runs this
 * constructor for each one, and offers helpers to load the scene, type commands and read what is
 * shown or logged. Because all this state is static and shared, test parallelization is turned off
 * for the assembly.
 */
using System.Globalization;
using System.Linq;
using Prime31;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Each test starts from an unloaded scene, empty prefs and an English machine; Load builds the
/// example's scene and Do types its commands.
/// </summary>
public abstract class GameTest
{
	/// <summary>
	/// Any static not reset here would carry over from one test into the next.
	/// </summary>
	protected GameTest()
	{
		Host.UnloadScene();
		PlayerPrefs.DeleteAll();
		Debug.lines.Clear();
		CultureInfo.CurrentUICulture = new CultureInfo("en-US");
		Application.platform = RuntimePlatform.Android;
		Application.quitRequested = false;
		ExitGame.timetoquit = false;
		AD.adVersion = Version.LeTang;
		AD.removeAD = false;
		Initialize.displayStartAd = true;
		DataManager.mode = GameMode.Endless;
		Leaderboard.signedIn = false;
		Leaderboard.scores.Clear();
		EtceteraAndroid.alert = null;
		AudioController.playing.Clear();
		Input.touches = new Touch[0];
		Input.mouseHeld = false;
		Input.mousePosition = Vector3.zero;
	}

	protected static void Load(Version edition = Version.LeTang)
	{
		AD.adVersion = edition;
		Scene.Load();
		Host.Wait(1f);
	}

	protected static void Restart()
	{
		Host.UnloadScene();
		// Prefs are not cleared, so values saved before the restart are read back by the new load.
		Load(AD.adVersion);
	}

	protected static void Do(params string[] commands)
	{
		foreach (string command in commands)
			Program.Run(command);
	}

	protected static bool OnScreen(string name)
	{
		return Object.FindObjectsOfType<Transform>().Any(t => t.name == name && Scene.Visible(t.gameObject));
	}

	protected static string Label(string name)
	{
		return GameObject.Find(name).GetComponent<UILabel>().text;
	}

	protected static int Logged(string line)
	{
		return Debug.lines.Count(l => l == line);
	}
}
