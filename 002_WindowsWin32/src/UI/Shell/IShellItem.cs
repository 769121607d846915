using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.System.Ole;
using Windows.Win32.System.SystemServices;
using Windows.Win32.System.Variant;
using Windows.Win32.UI.Controls;
using Windows.Win32.UI.Shell;
using Windows.Win32.UI.Shell.Common;
using Windows.Win32.UI.Shell.PropertiesSystem;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Windows.Win32.UI.Shell;

/// <summary>
/// Declared as IUnknown-based, so methods are called by vtable slot and their order must match the
/// native interface exactly.
/// </summary>
[SupportedOSPlatform("windows5.1.2600")]
[ComImport, Guid("43826D1E-E718-42EE-BC55-A1E261C37BFE"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal interface IShellItem
{
    unsafe void BindToHandler(IBindCtx pbc, Guid* bhid, Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object? ppv);

    void GetParent(out IShellItem ppsi);

    /// <summary>
    /// The returned string is allocated by the callee with CoTaskMemAlloc; the caller owns it and
    /// must free it with CoTaskMemFree.
    /// </summary>
    unsafe void GetDisplayName(SIGDN sigdnName, PWSTR* ppszName);

    unsafe void GetAttributes(SFGAO_FLAGS sfgaoMask, SFGAO_FLAGS* psfgaoAttribs);

    void Compare(IShellItem psi, uint hint, out int piOrder);
}
