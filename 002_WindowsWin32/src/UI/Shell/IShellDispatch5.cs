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
/// Dual interface, so each member must keep its slot in the vtable. Every inherited member is
/// redeclared with new, in base order, before any own member; reordering or dropping one shifts
/// every later slot and calls the wrong native method.
/// </summary>
[ComImport, Guid("866738B9-6CF2-4DE8-8767-F794EBE74F4E"), InterfaceType(ComInterfaceType.InterfaceIsDual), global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal interface IShellDispatch5 : IShellDispatch, IShellDispatch2, IShellDispatch3, IShellDispatch4
{
    /* Methods and properties inherited from IShellDispatch */

    [return: MarshalAs(UnmanagedType.Struct)]
    new object Application
    {
        get;
    }

    [return: MarshalAs(UnmanagedType.Struct)]
    new object Parent
    {
        get;
    }

    /// <summary>
    /// Returns null rather than throwing when the shell cannot resolve vDir to a folder, so callers
    /// must check the result.
    /// </summary>
    [return: MarshalAs(UnmanagedType.Interface)]
    new Folder NameSpace([MarshalAs(UnmanagedType.Struct)] object vDir);

    [return: MarshalAs(UnmanagedType.Interface)]
    new Folder BrowseForFolder(int Hwnd, BSTR Title, int Options, [MarshalAs(UnmanagedType.Struct)] object RootFolder);

    /// <summary>
    /// Returns the shell windows collection as IDispatch; cast it to IShellWindows to enumerate
    /// open explorer windows.
    /// </summary>
    [return: MarshalAs(UnmanagedType.IDispatch)]
    new object Windows();

    new void Open([MarshalAs(UnmanagedType.Struct)] object vDir);

    new void Explore([MarshalAs(UnmanagedType.Struct)] object vDir);

    new void MinimizeAll();

    new void UndoMinimizeALL();

    new void FileRun();

    new void CascadeWindows();

    new void TileVertically();

    new void TileHorizontally();

    new void ShutdownWindows();

    new void Suspend();

    new void EjectPC();

    new void SetTime();

    new void TrayProperties();

    new void Help();

    new void FindFiles();

    new void FindComputer();

    new void RefreshMenu();

    new void ControlPanelItem(BSTR bstrDir);

    /* Methods and properties inherited from IShellDispatch2 */

    [return: MarshalAs(UnmanagedType.I4)]
    new int IsRestricted(BSTR Group, BSTR Restriction);

    /// <summary>
    /// vArgs, vDir, vOperation and vShow are VARIANTs; an unused one may be passed as an empty
    /// string or omitted value, not a managed null of the wrong type.
    /// </summary>
    new void ShellExecute(BSTR File, [MarshalAs(UnmanagedType.Struct)] object vArgs, [MarshalAs(UnmanagedType.Struct)] object vDir, [MarshalAs(UnmanagedType.Struct)] object vOperation, [MarshalAs(UnmanagedType.Struct)] object vShow);

    new void FindPrinter(BSTR name, BSTR location, BSTR model);

    [return: MarshalAs(UnmanagedType.Struct)]
    new object GetSystemInformation(BSTR name);

    [return: MarshalAs(UnmanagedType.Struct)]
    new object ServiceStart(BSTR ServiceName, [MarshalAs(UnmanagedType.Struct)] object Persistent);

    [return: MarshalAs(UnmanagedType.Struct)]
    new object ServiceStop(BSTR ServiceName, [MarshalAs(UnmanagedType.Struct)] object Persistent);

    [return: MarshalAs(UnmanagedType.Struct)]
    new object IsServiceRunning(BSTR ServiceName);

    [return: MarshalAs(UnmanagedType.Struct)]
    new object CanStartStopService(BSTR ServiceName);

    [return: MarshalAs(UnmanagedType.Struct)]
    new object ShowBrowserBar(BSTR bstrClsid, [MarshalAs(UnmanagedType.Struct)] object bShow);

    /* Methods and properties inherited from IShellDispatch3 */

    new void AddToRecent([MarshalAs(UnmanagedType.Struct)] object varFile, BSTR bstrCategory);

    /* Methods and properties inherited from IShellDispatch4 */

    new void WindowsSecurity();

    new void ToggleDesktop();

    [return: MarshalAs(UnmanagedType.Struct)]
    new object ExplorerPolicy(BSTR bstrPolicyName);

    /// <summary>
    /// Returns VARIANT_BOOL, where true is -1 rather than 1, so compare against VARIANT_TRUE or
    /// test for nonzero.
    /// </summary>
    new VARIANT_BOOL GetSetting(int lSetting);

    /* Methods and properties of IShellDispatch5 */

    new void WindowSwitcher();
}
