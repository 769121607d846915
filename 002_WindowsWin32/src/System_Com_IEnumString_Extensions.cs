using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;

namespace Windows.Win32;

/// <content>
/// Provides extension methods for <see cref="IEnumString"/>.
/// </content>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal static class System_Com_IEnumString_Extensions
{
    /// <inheritdoc cref="IEnumString.Next(uint, PWSTR*, uint*)" />
    [OverloadResolutionPriority(1)]
    internal static unsafe HRESULT Next(this IEnumString @this, Span<PWSTR> rgelt, uint* pceltFetched)
    {
        fixed (PWSTR* rgelt_local = &rgelt.GetPinnableReference())
        {
            var __result = @this.Next((uint)rgelt.Length, rgelt_local, pceltFetched);
            return __result;
        }
    }
}
