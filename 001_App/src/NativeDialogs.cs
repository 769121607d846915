/*
 * The Windows message box, owned by a native window. The WPF button and image enums carry the
 * values of the Windows MB_ flags, so they are passed on as the flags, and the Windows answer
 * (IDOK, IDCANCEL, IDYES, IDNO) has the value of the matching MessageBoxResult.
 */
using System;
using System.Runtime.InteropServices;
using System.Windows;

public static class NativeDialogs
{
	[DllImport("user32.dll", CharSet = CharSet.Unicode, EntryPoint = "MessageBoxW")]
	private static extern int MessageBox(IntPtr owner, string text, string caption, uint type);

	public static MessageBoxResult Show(IntPtr owner, string text, string caption, MessageBoxButton buttons, MessageBoxImage icon)
	{
		return (MessageBoxResult)MessageBox(owner, text, caption, (uint)buttons | (uint)icon);
	}
}
