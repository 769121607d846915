/*
 * The icon a message box shows beside its message; None shows no icon.
 */
public enum MessageIcon
{
	None,
	Information,
	Error,
	Warning
}
