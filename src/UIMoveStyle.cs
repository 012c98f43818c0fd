/// <summary>
/// How a UIElementControl shows and hides: switched on and off, or flown in and out.
/// </summary>
public enum UIMoveStyle
{
	OnOff,
	FlyInOut
}

/// <summary>
/// Where a FlyInOut element waits while hidden.
/// </summary>
public enum UIMoveDirection
{
	Up,
	Down,
	Left,
	Right
}
