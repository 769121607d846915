/*
 * The side a docked panel or a dock container takes: None when undocked, Fill for the centre.
 * Dpi is the folder browser's side and docks on the left.
 */
public enum AutoScaleBehavior
{
	None,
	Left,
	Right,
	Bottom,
	Fill,
	Dpi
}
