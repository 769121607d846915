using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;

namespace Windows.Win32;

/// <content>
/// Provides extension methods for <see cref="IEnumMoniker"/>.
/// </content>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal static class System_Com_IEnumMoniker_Extensions
{
    /// <inheritdoc cref="IEnumMoniker.Next(uint, IMoniker**, uint*)" />
    [OverloadResolutionPriority(1)]
    internal static unsafe HRESULT Next(this IEnumMoniker @this, IMoniker?[]? rgelt, uint* pceltFetched)
    {
        var __result = @this.Next((uint)(rgelt?.Length ?? 0), rgelt, pceltFetched);
        return __result;
    }
}
