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
/// Slot order must match the native interface, since calls go through the IUnknown vtable rather
/// than by name.
/// </summary>
[SupportedOSPlatform("windows6.0.6000")]
[ComImport, Guid("B63EA76D-1F85-456F-A19C-48159EFA858B"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal interface IShellItemArray
{
    unsafe void BindToHandler(IBindCtx pbc, Guid* bhid, Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object? ppvOut);

    unsafe void GetPropertyStore(GETPROPERTYSTOREFLAGS flags, Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object? ppv);

    unsafe void GetPropertyDescriptionList(PROPERTYKEY* keyType, Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object? ppv);

    unsafe void GetAttributes(SIATTRIBFLAGS AttribFlags, SFGAO_FLAGS sfgaoMask, SFGAO_FLAGS* psfgaoAttribs);

    /// <summary>
    /// Valid indexes for GetItemAt run from 0 to pdwNumItems - 1; a count of 0 means the array
    /// holds no items.
    /// </summary>
    void GetCount(out uint pdwNumItems);

    /// <summary>
    /// Each returned item is a separate COM reference that the caller should release when done.
    /// </summary>
    void GetItemAt(uint dwIndex, out IShellItem ppsi);

    void EnumItems(out IEnumShellItems ppenumShellItems);
}
