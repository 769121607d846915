using System;
using System.Runtime.CompilerServices;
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
/// Derives from IOleWindow, so its two methods are redeclared first to occupy the opening vtable
/// slots after IUnknown.
/// </summary>
[SupportedOSPlatform("windows5.1.2600")]
[ComImport, Guid("000214E3-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal interface IShellView : IOleWindow
{
    /* Method and properties inherited from IOleWindow */

    new unsafe void GetWindow(HWND* phwnd);

    new void ContextSensitiveHelp(BOOL fEnterMode);

    /// <include file='InterfaceDocs.xml' path='docs/interface[@name="IShellView"]/method[@name="TranslateAccelerator"]/*'/>
    [MethodImpl(MethodImplOptions.PreserveSig)]
    new unsafe HRESULT TranslateAccelerator(MSG* pmsg);

    new void EnableModeless(BOOL fEnable);

    new void UIActivate(uint uState);

    new void Refresh();

    unsafe void CreateViewWindow(IShellView psvPrevious, FOLDERSETTINGS* pfs, IShellBrowser psb, RECT* prcView, HWND* phWnd);

    void DestroyViewWindow();

    unsafe void GetCurrentInfo(FOLDERSETTINGS* pfs);

    void AddPropertySheetPages(uint dwReserved, [MarshalAs(UnmanagedType.FunctionPtr)] LPFNSVADDPROPSHEETPAGE pfn, LPARAM lparam);

    void SaveViewState();

    unsafe void SelectItem(ITEMIDLIST* pidlItem, uint uFlags);

    /// <summary>
    /// uItem selects which items, such as the selection or all items, and riid the interface
    /// wanted; the result arrives as an IUnknown to be cast by the caller.
    /// </summary>
    unsafe void GetItemObject([MarshalAs(UnmanagedType.U4)] _SVGIO uItem, Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object? ppv);
}
