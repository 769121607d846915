using System;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Variant;

namespace Windows.Win32.UI.Shell;

/// <summary>
/// Dual interface; the DispIds below fix the late-bound IDs, and member order fixes the early-bound
/// vtable slots.
/// </summary>
[ComImport, Guid("EAB22AC1-30C1-11CF-A7EB-0000C05BAE0B"), InterfaceType(ComInterfaceType.InterfaceIsDual), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal interface IWebBrowser
{
    void GoBack();

    void GoForward();

    void GoHome();

    void GoSearch();

    /// <summary>
    /// Optional VARIANT pointers may be null to leave that argument out.
    /// </summary>
    unsafe void Navigate(BSTR URL, [Optional] VARIANT_unmanaged* Flags, [Optional] VARIANT_unmanaged* TargetFrameName, [Optional] VARIANT_unmanaged* PostData, [Optional] VARIANT_unmanaged* Headers);

    void Refresh();

    unsafe void Refresh2([Optional] VARIANT_unmanaged* Level);

    void Stop();

    [DispId(200)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Application { get; }

    [DispId(201)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Parent { get; }

    [DispId(202)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Container { get; }

    [DispId(203)]
    [return: MarshalAs(UnmanagedType.IDispatch)]
    object Document { get; }

    /// <summary>
    /// VARIANT_BOOL true is -1, so test for nonzero.
    /// </summary>
    [DispId(204)]
    VARIANT_BOOL TopLevelContainer { get; }

    [DispId(205)]
    [return: MarshalAs(UnmanagedType.BStr)]
    BSTR Type { get; }

    [DispId(206)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Left { get; set; }

    [DispId(207)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Top { get; set; }

    [DispId(208)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Width { get; set; }

    [DispId(209)]
    [return: MarshalAs(UnmanagedType.I4)]
    int Height { get; set; }

    [DispId(210)]
    [return: MarshalAs(UnmanagedType.BStr)]
    BSTR LocationName { get; }

    /// <summary>
    /// For a shell folder window this holds the location as a URL, such as a file: URL, not a plain
    /// path.
    /// </summary>
    [DispId(211)]
    [return: MarshalAs(UnmanagedType.BStr)]
    BSTR LocationURL { get; }

    [DispId(212)]
    VARIANT_BOOL Busy { get; }
}
