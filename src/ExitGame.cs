using UnityEngine;

public class ExitGame : MonoBehaviour {
	/// <summary>
	/// Set once the player chose to quit; AD.Update quits a few frames later.
	/// </summary>
	public static bool timetoquit;
}
