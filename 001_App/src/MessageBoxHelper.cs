/*
 * Wraps the WPF MessageDialog in text-input mode with OK and Cancel buttons, prefilled with the
 * details text. It returns what the user typed, or an empty string when the dialog is cancelled or
 * dismissed. One variant gives the dialog a native window handle as owner, the other a WPF window.
 */
using System.Windows;
using System.Windows.Interop;
using App.MessageDialogs;

public sealed class MessageBoxHelper
{
    public static void InvokeOnUiThread()
    {
        // CurrentDispatcher belongs to the calling thread, so Invoke runs the delegate
        // synchronously on this same thread.
        global::System.Windows.Threading.Dispatcher.CurrentDispatcher.Invoke(() =>
        {
            // The dialog is shown and closed at once, without waiting for the user.
            MessageDialog dialog = new MessageDialog();
            dialog.Show();
            dialog.Close();
        });
    }

    public static string ShowMessageBoxForHandle(global::System.IntPtr ownerHandle, string message, string title, global::System.Windows.MessageBoxImage icon, string details)
    {
        string result = string.Empty;
        global::System.Windows.Threading.Dispatcher.CurrentDispatcher.Invoke(() =>
        {
            MessageDialog dialog = new MessageDialog();
            // WindowInteropHelper lets a native window handle, such as a Windows Forms form's
            // Handle, own the WPF dialog.
            new WindowInteropHelper(dialog).Owner = ownerHandle;
            dialog.Mode = InputMode.TextInput;
            dialog.MessageBody = message;
            dialog.HeaderText = title;
            dialog.Buttons = global::System.Windows.MessageBoxButton.OKCancel;
            dialog.Icon = icon;
            dialog.InputText = details;
            // ShowDialog yields true only when DialogResult was set to true, and false or null
            // drops the typed text.
            if (dialog.ShowDialog() == true)
            {
                result = (dialog.Result == global::System.Windows.MessageBoxResult.OK) ? dialog.InputBox.Text : string.Empty;
            }
            else
            {
                result = string.Empty;
            }
        });
        // The lambda has already run when Invoke returns, so result holds its final value.
        return result;
    }

    public static string ShowMessageBox(global::System.Windows.Window owner, string message, string title, global::System.Windows.MessageBoxImage icon, string details)
    {
        MessageDialog dialog = new MessageDialog();
        if (!ReferenceEquals(owner, null))
        {
            dialog.Owner = owner;
            ((global::System.Windows.Window)dialog).Icon = owner.Icon;
        }
        dialog.Mode = InputMode.TextInput;
        dialog.MessageBody = message;
        dialog.HeaderText = title;
        dialog.Buttons = global::System.Windows.MessageBoxButton.OKCancel;
        dialog.Icon = icon;
        dialog.InputText = details;
        if (dialog.ShowDialog() != true)
        {
            return string.Empty;
        }
        if (dialog.Result != global::System.Windows.MessageBoxResult.OK)
        {
            return string.Empty;
        }
        return dialog.InputBox.Text;
    }
}
