using System;
using System.CodeDom.Compiler;
using Windows.Win32.System.Com;

namespace Windows.Win32;

/// <content>
/// Provides extension methods for <see cref="IMoniker"/>.
/// </content>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal static class System_Com_IMoniker_Extensions
{
    /// <inheritdoc cref="IMoniker.GetClassID(Guid*)" />
    internal static unsafe void GetClassID(this IMoniker @this, out Guid pClassID)
    {
        fixed (Guid* pClassID_local = &pClassID)
        {
            @this.GetClassID(pClassID_local);
        }
    }

    /// <inheritdoc cref="IMoniker.BindToObject(IBindCtx?, IMoniker?, Guid*, void**)" />
    internal static unsafe void BindToObject(this IMoniker @this, IBindCtx? pbc, IMoniker? pmkToLeft, in Guid riidResult, out object? ppvResult)
    {
        fixed (Guid* riidResult_local = &riidResult)
        {
            @this.BindToObject(pbc, pmkToLeft, riidResult_local, out ppvResult);
        }
    }

    /// <inheritdoc cref="IMoniker.BindToStorage(IBindCtx?, IMoniker?, Guid*, void**)" />
    internal static unsafe void BindToStorage(this IMoniker @this, IBindCtx? pbc, IMoniker? pmkToLeft, in Guid riid, out object? ppvObj)
    {
        fixed (Guid* riid_local = &riid)
        {
            @this.BindToStorage(pbc, pmkToLeft, riid_local, out ppvObj);
        }
    }

    /// <inheritdoc cref="IMoniker.GetTimeOfLastChange(IBindCtx?, IMoniker?, FILETIME*)" />
    internal static unsafe void GetTimeOfLastChange(this IMoniker @this, IBindCtx? pbc, IMoniker? pmkToLeft, out global::System.Runtime.InteropServices.ComTypes.FILETIME pFileTime)
    {
        fixed (global::System.Runtime.InteropServices.ComTypes.FILETIME* pFileTime_local = &pFileTime)
        {
            @this.GetTimeOfLastChange(pbc, pmkToLeft, pFileTime_local);
        }
    }

    /// <inheritdoc cref="IMoniker.GetDisplayName(IBindCtx?, IMoniker?, PWSTR*)" />
    internal static unsafe void GetDisplayName(this IMoniker @this, IBindCtx? pbc, IMoniker? pmkToLeft, out Windows.Win32.Foundation.PWSTR ppszDisplayName)
    {
        fixed (Windows.Win32.Foundation.PWSTR* ppszDisplayName_local = &ppszDisplayName)
        {
            @this.GetDisplayName(pbc, pmkToLeft, ppszDisplayName_local);
        }
    }
}
