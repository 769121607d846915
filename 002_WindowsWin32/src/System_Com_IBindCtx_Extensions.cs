using System.CodeDom.Compiler;
using Windows.Win32.System.Com;

namespace Windows.Win32;

/// <content>
/// Provides extension methods for <see cref="IBindCtx"/>.
/// </content>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal static class System_Com_IBindCtx_Extensions
{
    /// <inheritdoc cref="IBindCtx.SetBindOptions(BIND_OPTS*)" />
    internal static unsafe void SetBindOptions(this IBindCtx @this, in BIND_OPTS pbindopts)
    {
        fixed (BIND_OPTS* pbindopts_local = &pbindopts)
        {
            @this.SetBindOptions(pbindopts_local);
        }
    }

    /// <inheritdoc cref="IBindCtx.GetBindOptions(BIND_OPTS*)" />
    internal static unsafe void GetBindOptions(this IBindCtx @this, ref BIND_OPTS pbindopts)
    {
        fixed (BIND_OPTS* pbindopts_local = &pbindopts)
        {
            @this.GetBindOptions(pbindopts_local);
        }
    }
}
