using System;
using System.CodeDom.Compiler;
using Windows.Win32.System.Com;

namespace Windows.Win32;

/// <content>
/// Provides extension methods for <see cref="IPersist"/>.
/// </content>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal static class System_Com_IPersist_Extensions
{
    /// <inheritdoc cref="IPersist.GetClassID(Guid*)" />
    internal static unsafe void GetClassID(this IPersist @this, out Guid pClassID)
    {
        fixed (Guid* pClassID_local = &pClassID)
        {
            @this.GetClassID(pClassID_local);
        }
    }
}
