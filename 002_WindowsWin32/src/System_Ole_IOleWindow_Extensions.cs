using System.CodeDom.Compiler;
using Windows.Win32.System.Ole;

namespace Windows.Win32;

/// <content>
/// Provides extension methods for <see cref="IOleWindow"/>.
/// </content>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal static class System_Ole_IOleWindow_Extensions
{
    /// <inheritdoc cref="IOleWindow.GetWindow(HWND*)" />
    internal static unsafe void GetWindow(this IOleWindow @this, out Windows.Win32.Foundation.HWND phwnd)
    {
        fixed (Windows.Win32.Foundation.HWND* phwnd_local = &phwnd)
        {
            @this.GetWindow(phwnd_local);
        }
    }
}
