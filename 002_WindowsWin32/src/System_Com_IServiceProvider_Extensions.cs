using System;
using System.CodeDom.Compiler;
using Windows.Win32.System.Com;
using IServiceProvider = Windows.Win32.System.Com.IServiceProvider;

namespace Windows.Win32;

/// <content>
/// Provides extension methods for <see cref="IServiceProvider"/>.
/// </content>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal static class System_Com_IServiceProvider_Extensions
{
    /// <inheritdoc cref="IServiceProvider.QueryService(Guid*, Guid*, void**)" />
    internal static unsafe void QueryService(this IServiceProvider @this, in Guid guidService, in Guid riid, out object? ppvObject)
    {
        fixed (Guid* riid_local = &riid)
        fixed (Guid* guidService_local = &guidService)
        {
            @this.QueryService(guidService_local, riid_local, out ppvObject);
        }
    }
}
