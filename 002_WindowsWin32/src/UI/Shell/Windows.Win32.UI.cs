// Windows.Win32.UI.* types in the style of the CsWin32 generator, written by hand with the members
// that the library's files use, their values and IIDs as in the Windows SDK. [ComImport] interfaces
// keep the native slot order up to the last slot that is called.
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.System.Com.StructuredStorage;
using Windows.Win32.System.Ole;
using Windows.Win32.UI.Controls;
using Windows.Win32.UI.Shell;
using Windows.Win32.UI.Shell.Common;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Windows.Win32.UI.Shell
{
    /// <summary>The Shell automation object (Shell.Application).</summary>
    [ComImport]
    [Guid("13709620-C279-11CE-A49E-444553540000")]
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal class Shell
    {
    }

    /// <summary>
    /// Dual interface: the members of IShellDispatch to IShellDispatch3 are redeclared with new, in
    /// base order, before its own, as IShellDispatch5 does.
    /// </summary>
    [ComImport, Guid("EFD84B2D-4BCF-4298-BE25-EB542A59FBDA"), InterfaceType(ComInterfaceType.InterfaceIsDual), GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal interface IShellDispatch4 : IShellDispatch, IShellDispatch2, IShellDispatch3
    {
        [return: MarshalAs(UnmanagedType.Struct)]
        new object Application { get; }

        [return: MarshalAs(UnmanagedType.Struct)]
        new object Parent { get; }

        [return: MarshalAs(UnmanagedType.Interface)]
        new Folder NameSpace([MarshalAs(UnmanagedType.Struct)] object vDir);

        [return: MarshalAs(UnmanagedType.Interface)]
        new Folder BrowseForFolder(int Hwnd, BSTR Title, int Options, [MarshalAs(UnmanagedType.Struct)] object RootFolder);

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

        [return: MarshalAs(UnmanagedType.I4)]
        new int IsRestricted(BSTR Group, BSTR Restriction);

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

        new void AddToRecent([MarshalAs(UnmanagedType.Struct)] object varFile, BSTR bstrCategory);

        void WindowsSecurity();

        void ToggleDesktop();

        [return: MarshalAs(UnmanagedType.Struct)]
        object ExplorerPolicy(BSTR bstrPolicyName);

        VARIANT_BOOL GetSetting(int lSetting);
    }

    /// <summary>A shell folder, as the automation objects see it; slots up to CopyHere.</summary>
    [GeneratedComInterface]
    [Guid("BBCBDE60-C3FF-11CE-8350-444553540000")]
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.269+368685089b.RR")]
    internal partial interface Folder : IDispatch
    {
        BSTR get_Title();

        IDispatch get_Application();

        IDispatch get_Parent();

        Folder get_ParentFolder();

        FolderItems Items();

        FolderItem ParseName(BSTR bName);

        void NewFolder(BSTR bName, ComVariant vOptions);

        void MoveHere(ComVariant vItem, ComVariant vOptions);

        void CopyHere(ComVariant vItem, ComVariant vOptions);
    }

    /// <summary>An item of a shell folder, as the automation objects see it.</summary>
    [GeneratedComInterface]
    [Guid("FAC32C80-CBE4-11CE-8350-444553540000")]
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.269+368685089b.RR")]
    internal partial interface FolderItem : IDispatch
    {
        IDispatch get_Application();

        IDispatch get_Parent();

        BSTR get_Name();

        void put_Name(BSTR bs);

        BSTR get_Path();

        IDispatch get_GetLink();

        IDispatch get_GetFolder();

        VARIANT_BOOL get_IsLink();

        VARIANT_BOOL get_IsFolder();

        VARIANT_BOOL get_IsFileSystem();

        VARIANT_BOOL get_IsBrowsable();

        double get_ModifyDate();

        void put_ModifyDate(double dt);

        int get_Size();

        BSTR get_Type();

        IDispatch Verbs();

        void InvokeVerb(ComVariant vVerb);
    }

    [GeneratedComInterface]
    [Guid("744129E0-CBE5-11CE-8350-444553540000")]
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.269+368685089b.RR")]
    internal partial interface FolderItems : IDispatch
    {
    }

    /// <summary>The browser that hosts a shell view: an Explorer window, or one of its tabs.</summary>
    [ComImport, Guid("000214E2-0000-0000-C000-000000000046"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal interface IShellBrowser : IOleWindow
    {
        new unsafe void GetWindow(HWND* phwnd);

        new void ContextSensitiveHelp(BOOL fEnterMode);

        unsafe void InsertMenusSB(HMENU hmenuShared, void* lpMenuWidths);

        void SetMenuSB(HMENU hmenuShared, nint holemenuRes, HWND hwndActiveObject);

        void RemoveMenusSB(HMENU hmenuShared);

        void SetStatusTextSB(PCWSTR pszStatusText);

        void EnableModelessSB(BOOL fEnable);

        unsafe void TranslateAcceleratorSB(MSG* pmsg, ushort wID);

        unsafe void BrowseObject(ITEMIDLIST* pidl, uint wFlags);

        void GetViewStateStream(uint grfMode, out IStream ppStrm);

        unsafe void GetControlWindow(uint id, HWND* phwnd);

        unsafe void SendControlMsg(uint id, uint uMsg, nuint wParam, LPARAM lParam, nint* pret);

        void QueryActiveShellView(out IShellView ppshv);
    }

    /// <summary>The view of a folder: the IFolderView slots, then IFolderView2's up to GetViewModeAndIconSize.</summary>
    [ComImport, Guid("1AF3A467-214F-4298-908E-06B03E0B39F9"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal interface IFolderView2
    {
        unsafe void GetCurrentViewMode(uint* pViewMode);

        void SetCurrentViewMode(uint ViewMode);

        unsafe void GetFolder(Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppv);

        unsafe void Item(int iItemIndex, ITEMIDLIST** ppidl);

        void ItemCount(_SVGIO uFlags, out int pcItems);

        unsafe void Items(_SVGIO uFlags, Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppv);

        void GetSelectionMarkedItem(out int piItem);

        void GetFocusedItem(out int piItem);

        unsafe void GetItemPosition(ITEMIDLIST* pidl, global::System.Drawing.Point* ppt);

        unsafe void GetSpacing(global::System.Drawing.Point* ppt);

        unsafe void GetDefaultSpacing(global::System.Drawing.Point* ppt);

        [PreserveSig]
        HRESULT GetAutoArrange();

        void SelectItem(int iItem, uint dwFlags);

        unsafe void SelectAndPositionItems(uint cidl, ITEMIDLIST** apidl, global::System.Drawing.Point* apt, uint dwFlags);

        unsafe void SetGroupBy(PROPERTYKEY* key, BOOL fAscending);

        unsafe void GetGroupBy(PROPERTYKEY* pkey, BOOL* pfAscending);

        unsafe void SetViewProperty(ITEMIDLIST* pidl, PROPERTYKEY* propkey, in PROPVARIANT propvar);

        unsafe void GetViewProperty(ITEMIDLIST* pidl, PROPERTYKEY* propkey, out PROPVARIANT ppropvar);

        unsafe void SetTileViewProperties(ITEMIDLIST* pidl, PCWSTR pszPropList);

        unsafe void SetExtendedTileViewProperties(ITEMIDLIST* pidl, PCWSTR pszPropList);

        void SetText(FVTEXTTYPE iType, PCWSTR pwszText);

        void SetCurrentFolderFlags(uint dwMask, uint dwFlags);

        void GetCurrentFolderFlags(out uint pdwFlags);

        void GetSortColumnCount(out int pcColumns);

        unsafe void SetSortColumns(SORTCOLUMN* rgSortColumns, int cColumns);

        unsafe void GetSortColumns(SORTCOLUMN* rgSortColumns, int cColumns);

        unsafe void GetItem(int iItem, Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppv);

        void GetVisibleItem(int iStart, BOOL fPrevious, out int piItem);

        void GetSelectedItem(int iStart, out int piItem);

        void GetSelection(BOOL fNoneImpliesFolder, out IShellItemArray ppsia);

        unsafe void GetSelectionState(ITEMIDLIST* pidl, out uint pdwFlags);

        unsafe void InvokeVerbOnSelection(byte* pszVerb);

        void SetViewModeAndIconSize(FOLDERVIEWMODE uViewMode, int iImageSize);

        unsafe void GetViewModeAndIconSize(FOLDERVIEWMODE* puViewMode, out int piImageSize);
    }

    [ComImport, Guid("70629033-E363-4A28-A567-0DB78006E6D7"), InterfaceType(ComInterfaceType.InterfaceIsIUnknown), GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal interface IEnumShellItems
    {
        /// <summary>S_FALSE, when fewer items than asked for are left, is a result and not a failure.</summary>
        [PreserveSig]
        unsafe HRESULT Next(uint celt, [Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] IShellItem[] rgelt, [Optional] uint* pceltFetched);
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal struct SORTCOLUMN
    {
        internal PROPERTYKEY propkey;
        internal SORTDIRECTION direction;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal enum SORTDIRECTION
    {
        SORT_ASCENDING = 1,
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal enum SIGDN
    {
        SIGDN_DESKTOPABSOLUTEPARSING = unchecked((int)0x80028000),
        SIGDN_DESKTOPABSOLUTEEDITING = unchecked((int)0x8004C000),
    }

    /// <summary>The values match DordaVex.FolderItemViewOptions, which is cast to this.</summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal enum _SVGIO
    {
        SVGIO_BACKGROUND = 0x00000000,
        SVGIO_SELECTION = 0x00000001,
        SVGIO_ALLVIEW = 0x00000002,
        SVGIO_CHECKED = 0x00000003,
        SVGIO_TYPE_MASK = 0x0000000F,
        SVGIO_FLAG_VIEWORDER = unchecked((int)0x80000000),
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal enum ShellWindowTypeConstants
    {
        SWC_DESKTOP = 8,
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal enum ShellWindowFindWindowOptions
    {
        SWFO_NEEDDISPATCH = 1,
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal enum SFGAO_FLAGS : uint
    {
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal enum SIATTRIBFLAGS
    {
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal enum FVTEXTTYPE
    {
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal enum FOLDERVIEWMODE
    {
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal struct FOLDERSETTINGS
    {
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.269+368685089b.RR")]
    internal struct SHELLEXECUTEINFOW
    {
    }

    [UnmanagedFunctionPointer(CallingConvention.Winapi)]
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal delegate BOOL LPFNSVADDPROPSHEETPAGE(HPROPSHEETPAGE param0, LPARAM param1);
}

namespace Windows.Win32.UI.Shell.Common
{
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal struct ITEMIDLIST
    {
    }
}

namespace Windows.Win32.UI.Shell.PropertiesSystem
{
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal enum GETPROPERTYSTOREFLAGS
    {
    }
}

namespace Windows.Win32.UI.Controls
{
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal readonly unsafe struct HPROPSHEETPAGE
    {
        internal readonly void* Value;
    }
}

namespace Windows.Win32.UI.WindowsAndMessaging
{
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal readonly unsafe struct HMENU
    {
        internal readonly void* Value;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal struct MSG
    {
    }
}

namespace Windows.Win32
{
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal static class UI_Shell_IShellItem_Extensions
    {
        /// <summary>The name is allocated by the callee; the caller frees it with CoTaskMemFree.</summary>
        internal static unsafe void GetDisplayName(this IShellItem @this, SIGDN sigdnName, out PWSTR ppszName)
        {
            fixed (PWSTR* ppszName_local = &ppszName)
            {
                @this.GetDisplayName(sigdnName, ppszName_local);
            }
        }
    }
}
