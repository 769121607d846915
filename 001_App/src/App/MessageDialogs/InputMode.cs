/*
 * What the message dialog asks of the user besides a button: nothing, or a line of text typed into
 * its input box. The helper sets the text mode as TextInput and the dialog reads it as Input: one
 * value under two names.
 */
namespace App.MessageDialogs
{
	public enum InputMode
	{
		None,
		TextInput,
		Input = TextInput
	}
}
