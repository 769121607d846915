/*
 * The button choices of a message box; None is the plain box with one OK button.
 */
public enum MessageOptions
{
	None
}
