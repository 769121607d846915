using System;
using Windows.Win32;
using Windows.Win32.Foundation;

namespace DordaVex;

public partial class EggShell {
    /// <summary>
    /// Gets the title of a window, cut to at most maxLength characters
    /// </summary>
    public static string GetWindowTitle(IntPtr hWnd, int maxLength) {
        // GetWindowText counts the terminating null in the buffer's length, hence the extra char.
        var buffer = new char[maxLength + 1];
        var length = PInvoke.GetWindowText((HWND)hWnd, buffer);
        return new string(buffer, 0, length);
    }

    /// <summary>
    /// Whether the window is the desktop: Explorer's Progman window, or the WorkerW window that holds
    /// the desktop icons once the wallpaper has been changed
    /// </summary>
    private static bool IsDesktopWindow(nint hWnd) {
        Span<char> buffer = stackalloc char[256];
        ReadOnlySpan<char> className = buffer[..PInvoke.GetClassName((HWND)hWnd, buffer)];
        return className is "Progman" or "WorkerW";
    }
}
