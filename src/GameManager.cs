using UnityEngine;

public enum GameState
{
	MainMenu,
	NotStart,
	Playing,
	Pause,
	Over
}

/// <summary>
/// Holds the game state. Every change goes through EnterGameState, which stops time in Pause and
/// tells the OnEnterState listeners.
/// </summary>
public class GameManager : MonoBehaviour {
	public static GameState currentState = GameState.MainMenu;
	public static GameState lastState = GameState.MainMenu;
	/// <summary>
	/// Seconds survived in this run, reported to the leaderboard.
	/// </summary>
	public static float playingTime;

	public delegate void EnterState(GameState state);
	public static event EnterState OnEnterState;

	void Awake()
	{
		currentState = GameState.MainMenu;
		lastState = GameState.MainMenu;
		playingTime = 0;
		Time.timeScale = 1f;
	}

	void Update()
	{
		if(currentState == GameState.Playing)
			playingTime += Time.deltaTime;
	}

	public static void EnterGameState(GameState state)
	{
		lastState = currentState;
		currentState = state;
		Time.timeScale = (state == GameState.Pause) ? 0f : 1f;
		if(state == GameState.NotStart)
			playingTime = 0;
		if(OnEnterState != null)
			OnEnterState(state);
	}
}
