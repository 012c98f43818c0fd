using UnityEngine;

public enum MenuState
{
	MainMenu,
	WeaponMenu,
	GamePlayingMenu,
	PauseMenu,
	SettingsMenu,
	MoreCoinsMenu
}

/// <summary>
/// Shows one menu panel at a time; the main menu shows at start.
/// </summary>
public class MenuManager : MonoBehaviour {
	public static MenuState currentState = MenuState.MainMenu;
	public static MenuState lastState = MenuState.MainMenu;
	/// <summary>
	/// One panel for each MenuState, in its order.
	/// </summary>
	public UIElementControl[] panels;
	static UIElementControl[] _panels;

	void Awake()
	{
		_panels = panels;
		currentState = MenuState.MainMenu;
		lastState = MenuState.MainMenu;
	}

	void Start()
	{
		_panels[(int)MenuState.MainMenu].Show();
	}

	public static void EnterMenuState(MenuState state)
	{
		lastState = currentState;
		currentState = state;
		_panels[(int)lastState].Hide();
		_panels[(int)state].Show();
	}
}
