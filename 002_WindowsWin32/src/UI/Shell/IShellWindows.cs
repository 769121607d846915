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
/// Dual interface; the declaration order fixes vtable slots, and DispId 0 makes Count the default
/// member for late-bound callers.
/// </summary>
[ComImport, Guid("85CB6900-4D95-11CF-960C-0080C7F4EE85"), InterfaceType(ComInterfaceType.InterfaceIsDual), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal interface IShellWindows
{
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Count { get; }

    /// <summary>
    /// index is a VARIANT, typically a zero-based int; an index past Count yields null instead of a
    /// window.
    /// </summary>
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Item([MarshalAs(UnmanagedType.Struct)] object index);

    [return: MarshalAs(UnmanagedType.IUnknown)]
    object _NewEnum();

    void Register([MarshalAs(UnmanagedType.IDispatch)] object pid, [MarshalAs(UnmanagedType.I4)] int hwnd, [MarshalAs(UnmanagedType.I4)] ShellWindowTypeConstants swClass, out int plCookie);

    void RegisterPending([MarshalAs(UnmanagedType.I4)] int lThreadId, [MarshalAs(UnmanagedType.Struct)] in object pvarloc, [MarshalAs(UnmanagedType.Struct)] in object pvarlocRoot, [MarshalAs(UnmanagedType.I4)] ShellWindowTypeConstants swClass, out int plCookie);

    void Revoke([MarshalAs(UnmanagedType.I4)] int lCookie);

    void OnNavigate([MarshalAs(UnmanagedType.I4)] int lCookie, [MarshalAs(UnmanagedType.Struct)] in object pvarLoc);

    void OnActivated([MarshalAs(UnmanagedType.I4)] int lCookie, VARIANT_BOOL fActive);

    /// <summary>
    /// phwnd receives the window handle as a 32-bit int, so it must be widened to a native handle
    /// before use.
    /// </summary>
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object FindWindowSW([MarshalAs(UnmanagedType.Struct)] in object pvarLoc, [MarshalAs(UnmanagedType.Struct)] in object pvarLocRoot, [MarshalAs(UnmanagedType.I4)] ShellWindowTypeConstants swClass, [MarshalAs(UnmanagedType.I4)] out int phwnd, [MarshalAs(UnmanagedType.I4)] ShellWindowFindWindowOptions swfwOptions);

    void OnCreated([MarshalAs(UnmanagedType.I4)] int lCookie, [MarshalAs(UnmanagedType.IUnknown)] object punk);

    void ProcessAttachDetach(VARIANT_BOOL fAttach);
}
