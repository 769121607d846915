/// <summary>
/// The mouse state a StateRadioButton paints: Normal, Hover (pointer over it) or Pressed.
/// </summary>
public enum ButtonState
{
	Normal,
	Hover,
	Pressed
}
