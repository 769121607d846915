using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Windows.Win32.UI.Shell;

namespace Windows.Win32;

/// <content>
/// Provides extension methods for <see cref="IEnumShellItems"/>.
/// </content>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal static class UI_Shell_IEnumShellItems_Extensions
{
    /// <inheritdoc cref="IEnumShellItems.Next(uint, IShellItem**, uint*)" />
    [OverloadResolutionPriority(1)]
    internal static unsafe void Next(this IEnumShellItems @this, IShellItem?[]? rgelt, uint* pceltFetched)
    {
        @this.Next((uint)(rgelt?.Length ?? 0), rgelt, pceltFetched);
    }
}
