using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Variant;

namespace Windows.Win32.UI.Shell;

/// <summary>
/// Inherits IWebBrowser, so its members are repeated with new, in the same order and with the same
/// DispIds, before the members this interface adds.
/// </summary>
[ComImport, Guid("0002DF05-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsDual), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal interface IWebBrowserApp : IWebBrowser
{
    /* Methods and properties inherited from IWebBrowser */
    new void GoBack();
    new void GoForward();
    new void GoHome();
    new void GoSearch();
    new unsafe void Navigate(BSTR URL, [Optional] VARIANT_unmanaged* Flags, [Optional] VARIANT_unmanaged* TargetFrameName, [Optional] VARIANT_unmanaged* PostData, [Optional] VARIANT_unmanaged* Headers);
    new void Refresh();
    new unsafe void Refresh2([Optional] VARIANT_unmanaged* Level);
    new void Stop();
    [DispId(200)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    new object Application { get; }
    [DispId(201)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    new object Parent { get; }
    [DispId(202)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    new object Container { get; }
    [DispId(203)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    new object Document { get; }
    [DispId(204)]
    new VARIANT_BOOL TopLevelContainer { get; }
    [DispId(205)]
    [return: MarshalAs(UnmanagedType.BStr)]
    new BSTR Type { get; }
    [DispId(206)]
    [return: MarshalAs(UnmanagedType.I4)]
    new int Left { get; set; }
    [DispId(207)]
    [return: MarshalAs(UnmanagedType.I4)]
    new int Top { get; set; }
    [DispId(208)]
    [return: MarshalAs(UnmanagedType.I4)]
    new int Width { get; set; }
    [DispId(209)]
    [return: MarshalAs(UnmanagedType.I4)]
    new int Height { get; set; }
    [DispId(210)]
    [return: MarshalAs(UnmanagedType.BStr)]
    new BSTR LocationName { get; }
    [DispId(211)]
    [return: MarshalAs(UnmanagedType.BStr)]
    new BSTR LocationURL { get; }
    [DispId(212)]
    new VARIANT_BOOL Busy { get; }

    /* Methods and properties from IWebBrowserApp */

    void Quit();

    void ClientToWindow(ref int pcx, ref int pcy);

    void PutProperty(BSTR Property, [MarshalAs(UnmanagedType.Struct)] object vtValue);

    [return: MarshalAs(UnmanagedType.Struct)]
    object GetProperty(BSTR Property);

    /// <summary>
    /// DispId 0 makes Name the default member when accessed late-bound.
    /// </summary>
    [DispId(0)]
    [return: MarshalAs(UnmanagedType.BStr)]
    BSTR Name { get; }

    /// <summary>
    /// DispId -515 is the standard HWND dispatch ID; SHANDLE_PTR is pointer sized, so the handle is
    /// not truncated on 64-bit.
    /// </summary>
    [DispId(-515)]
    SHANDLE_PTR HWND { get; }

    [DispId(400)]
    [return: MarshalAs(UnmanagedType.BStr)]
    BSTR FullName { get; }

    [DispId(401)]
    [return: MarshalAs(UnmanagedType.BStr)]
    BSTR Path { get; }

    /// <summary>
    /// VARIANT_BOOL uses -1 for true; assign VARIANT_TRUE rather than 1 when setting.
    /// </summary>
    [DispId(402)]
    VARIANT_BOOL Visible { get; set; }

    [DispId(403)]
    VARIANT_BOOL StatusBar { get; set; }

    [DispId(404)]
    [return: MarshalAs(UnmanagedType.BStr)]
    BSTR StatusText { get; set; }

    [DispId(405)]
    int ToolBar { get; set; }

    [DispId(406)]
    VARIANT_BOOL MenuBar { get; set; }

    [DispId(407)]
    VARIANT_BOOL FullScreen { get; set; }
}
