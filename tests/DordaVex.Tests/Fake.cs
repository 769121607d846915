using System.Reflection;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.System.Com.StructuredStorage;
using Windows.Win32.System.Ole;
using Windows.Win32.UI.Shell;
using Windows.Win32.UI.Shell.Common;
using Windows.Win32.UI.Shell.PropertiesSystem;
using Windows.Win32.UI.WindowsAndMessaging;
using Point = System.Drawing.Point;

namespace DordaVex.Tests;

// Managed stand-ins for the shell's COM objects. DispatchProxy cannot pass pointers, so the
// interfaces whose called members take them are written out, the rest throwing.

/// <summary>Each call reaches the function with the method's name and its arguments; out values are set in the array.</summary>
public class Fake : DispatchProxy
{
    private Func<string, object?[], object?> _call = null!;

    protected override object? Invoke(MethodInfo? method, object?[]? args) => _call(method!.Name, args!);

    internal static T Of<T>(Func<string, object?[], object?> call)
    {
        var fake = DispatchProxy.Create<T, Fake>();
        ((Fake)(object)fake!)._call = call;
        return fake;
    }

    /// <summary>An item array over the names; reads[i] counts the reads of item i.</summary>
    internal static IShellItemArray Items(int[] reads, params string[] names) => Of<IShellItemArray>((m, a) =>
    {
        switch (m)
        {
            case "GetCount": a[0] = (uint)names.Length; break;
            case "GetItemAt": reads[(uint)a[0]!]++; a[1] = new ShellItem(names[(uint)a[0]!]); break;
            case "EnumItems": a[0] = new ItemEnum(names.Select(name => new ShellItem(name)).GetEnumerator()); break;
        }
        return null;
    });

    internal static IShellItemArray Items(params string[] names) => Items(new int[names.Length], names);

    /// <summary>An Explorer window over the browser, whose location is url.</summary>
    internal static ExplorerView View(Browser browser, string url = "")
        => new(browser, Of<IWebBrowserApp>((m, _) => m == "get_LocationURL" ? (BSTR)Marshal.StringToBSTR(url) : null));
}

/// <summary>A shell item whose display name is its parsing name, or its editing name when asked.</summary>
internal unsafe class ShellItem(string parsing, string? editing = null) : IShellItem
{
    void IShellItem.GetDisplayName(SIGDN sigdnName, PWSTR* ppszName)
        => *(nint*)ppszName = Marshal.StringToCoTaskMemUni(sigdnName == SIGDN.SIGDN_DESKTOPABSOLUTEEDITING ? editing : parsing);

    void IShellItem.BindToHandler(IBindCtx pbc, Guid* bhid, Guid* riid, out object? ppv) => throw new NotImplementedException();
    void IShellItem.GetParent(out IShellItem ppsi) => throw new NotImplementedException();
    void IShellItem.GetAttributes(SFGAO_FLAGS sfgaoMask, SFGAO_FLAGS* psfgaoAttribs) => throw new NotImplementedException();
    void IShellItem.Compare(IShellItem psi, uint hint, out int piOrder) => throw new NotImplementedException();
}

/// <summary>Hands out the items one a call, then an empty slot, as the shell's enumerator does.</summary>
internal unsafe class ItemEnum(IEnumerator<IShellItem> items) : IEnumShellItems
{
    HRESULT IEnumShellItems.Next(uint celt, IShellItem[] rgelt, uint* pceltFetched)
    {
        rgelt[0] = items.MoveNext() ? items.Current : null!;
        return default;
    }
}

/// <summary>A browser whose window is Window and whose active view is View; with Fails, each call throws.</summary>
internal unsafe class Browser : IShellBrowser
{
    internal nint Window;
    internal IShellView? View;
    internal bool Fails;

    void IOleWindow.GetWindow(HWND* phwnd) => *phwnd = Fails ? throw new COMException() : (HWND)Window;
    void IShellBrowser.QueryActiveShellView(out IShellView ppshv) => ppshv = Fails ? throw new COMException() : View!;

    void IOleWindow.ContextSensitiveHelp(BOOL fEnterMode) => throw new NotImplementedException();
    void IShellBrowser.GetWindow(HWND* phwnd) => throw new NotImplementedException();
    void IShellBrowser.ContextSensitiveHelp(BOOL fEnterMode) => throw new NotImplementedException();
    void IShellBrowser.InsertMenusSB(HMENU hmenuShared, void* lpMenuWidths) => throw new NotImplementedException();
    void IShellBrowser.SetMenuSB(HMENU hmenuShared, nint holemenuRes, HWND hwndActiveObject) => throw new NotImplementedException();
    void IShellBrowser.RemoveMenusSB(HMENU hmenuShared) => throw new NotImplementedException();
    void IShellBrowser.SetStatusTextSB(PCWSTR pszStatusText) => throw new NotImplementedException();
    void IShellBrowser.EnableModelessSB(BOOL fEnable) => throw new NotImplementedException();
    void IShellBrowser.TranslateAcceleratorSB(MSG* pmsg, ushort wID) => throw new NotImplementedException();
    void IShellBrowser.BrowseObject(ITEMIDLIST* pidl, uint wFlags) => throw new NotImplementedException();
    void IShellBrowser.GetViewStateStream(uint grfMode, out IStream ppStrm) => throw new NotImplementedException();
    void IShellBrowser.GetControlWindow(uint id, HWND* phwnd) => throw new NotImplementedException();
    void IShellBrowser.SendControlMsg(uint id, uint uMsg, nuint wParam, LPARAM lParam, nint* pret) => throw new NotImplementedException();
}

/// <summary>
/// A folder view: Count items, Items for the item list, Folder for the folder; Asked records the
/// flags and IIDs it was asked for; with Fails, each call throws. Made by DispatchProxy.Create for
/// IShellView, it is also the shell view that holds it.
/// </summary>
public unsafe class FolderView : DispatchProxy, IFolderView2
{
    internal int Count;
    internal object? Items;
    internal object? Folder;
    internal bool Fails;
    internal readonly List<object> Asked = [];

    protected override object? Invoke(MethodInfo? method, object?[]? args) => null;

    private void Ask(object what)
    {
        Asked.Add(what);
        if (Fails) throw new COMException();
    }

    void IFolderView2.ItemCount(_SVGIO uFlags, out int pcItems) { Ask(uFlags); pcItems = Count; }
    void IFolderView2.Items(_SVGIO uFlags, Guid* riid, out object ppv) { Ask(uFlags); Ask(*riid); ppv = Items!; }
    void IFolderView2.GetFolder(Guid* riid, out object ppv) { Ask(*riid); ppv = Folder!; }

    void IFolderView2.GetCurrentViewMode(uint* pViewMode) => throw new NotImplementedException();
    void IFolderView2.SetCurrentViewMode(uint ViewMode) => throw new NotImplementedException();
    void IFolderView2.Item(int iItemIndex, ITEMIDLIST** ppidl) => throw new NotImplementedException();
    void IFolderView2.GetSelectionMarkedItem(out int piItem) => throw new NotImplementedException();
    void IFolderView2.GetFocusedItem(out int piItem) => throw new NotImplementedException();
    void IFolderView2.GetItemPosition(ITEMIDLIST* pidl, Point* ppt) => throw new NotImplementedException();
    void IFolderView2.GetSpacing(Point* ppt) => throw new NotImplementedException();
    void IFolderView2.GetDefaultSpacing(Point* ppt) => throw new NotImplementedException();
    HRESULT IFolderView2.GetAutoArrange() => throw new NotImplementedException();
    void IFolderView2.SelectItem(int iItem, uint dwFlags) => throw new NotImplementedException();
    void IFolderView2.SelectAndPositionItems(uint cidl, ITEMIDLIST** apidl, Point* apt, uint dwFlags) => throw new NotImplementedException();
    void IFolderView2.SetGroupBy(PROPERTYKEY* key, BOOL fAscending) => throw new NotImplementedException();
    void IFolderView2.GetGroupBy(PROPERTYKEY* pkey, BOOL* pfAscending) => throw new NotImplementedException();
    void IFolderView2.SetViewProperty(ITEMIDLIST* pidl, PROPERTYKEY* propkey, in PROPVARIANT propvar) => throw new NotImplementedException();
    void IFolderView2.GetViewProperty(ITEMIDLIST* pidl, PROPERTYKEY* propkey, out PROPVARIANT ppropvar) => throw new NotImplementedException();
    void IFolderView2.SetTileViewProperties(ITEMIDLIST* pidl, PCWSTR pszPropList) => throw new NotImplementedException();
    void IFolderView2.SetExtendedTileViewProperties(ITEMIDLIST* pidl, PCWSTR pszPropList) => throw new NotImplementedException();
    void IFolderView2.SetText(FVTEXTTYPE iType, PCWSTR pwszText) => throw new NotImplementedException();
    void IFolderView2.SetCurrentFolderFlags(uint dwMask, uint dwFlags) => throw new NotImplementedException();
    void IFolderView2.GetCurrentFolderFlags(out uint pdwFlags) => throw new NotImplementedException();
    void IFolderView2.GetSortColumnCount(out int pcColumns) => throw new NotImplementedException();
    void IFolderView2.SetSortColumns(SORTCOLUMN* rgSortColumns, int cColumns) => throw new NotImplementedException();
    void IFolderView2.GetSortColumns(SORTCOLUMN* rgSortColumns, int cColumns) => throw new NotImplementedException();
    void IFolderView2.GetItem(int iItem, Guid* riid, out object ppv) => throw new NotImplementedException();
    void IFolderView2.GetVisibleItem(int iStart, BOOL fPrevious, out int piItem) => throw new NotImplementedException();
    void IFolderView2.GetSelectedItem(int iStart, out int piItem) => throw new NotImplementedException();
    void IFolderView2.GetSelection(BOOL fNoneImpliesFolder, out IShellItemArray ppsia) => throw new NotImplementedException();
    void IFolderView2.GetSelectionState(ITEMIDLIST* pidl, out uint pdwFlags) => throw new NotImplementedException();
    void IFolderView2.InvokeVerbOnSelection(byte* pszVerb) => throw new NotImplementedException();
    void IFolderView2.SetViewModeAndIconSize(FOLDERVIEWMODE uViewMode, int iImageSize) => throw new NotImplementedException();
    void IFolderView2.GetViewModeAndIconSize(FOLDERVIEWMODE* puViewMode, out int piImageSize) => throw new NotImplementedException();
}
