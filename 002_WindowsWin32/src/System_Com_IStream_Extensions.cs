using System.CodeDom.Compiler;
using Windows.Win32.System.Com;

namespace Windows.Win32;

/// <content>
/// Provides extension methods for <see cref="IStream"/>.
/// </content>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal static class System_Com_IStream_Extensions
{
    /// <inheritdoc cref="IStream.Stat(STATSTG*, STATFLAG)" />
    internal static unsafe void Stat(this IStream @this, out STATSTG pstatstg, STATFLAG grfStatFlag)
    {
        fixed (STATSTG* pstatstg_local = &pstatstg)
        {
            @this.Stat(pstatstg_local, grfStatFlag);
        }
    }
}
