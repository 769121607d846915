using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.System.Com.StructuredStorage;
using Windows.Win32.UI.Shell;
using IServiceProvider = Windows.Win32.System.Com.IServiceProvider;

namespace DordaVex;

/// <summary>
/// Provides methods to retrieve all open Windows Explorer windows.
/// </summary>
public partial class EggShell : IDisposable {
    private readonly IShellDispatch6 _shell = (IShellDispatch6)new Shell();

    public bool IsDisposed;

    protected virtual void Dispose(bool disposing) {
        // Called from both Dispose and the finalizer; IsDisposed makes the release happen once.
        if (!IsDisposed && _shell != null) {
            Marshal.ReleaseComObject(_shell);
            IsDisposed = true;
        }
    }

    ~EggShell() {
        // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
        Dispose(disposing: false);
    }

    public void Dispose() {
        // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    public static string SEARCH_MS_PROTOCOL { get => "search-ms:"; }

    public static string SPECIAL_DIR_PREFIX { get => "::{"; }

    /// <summary>
    /// Return a reference to the shell object
    /// </summary>
    public object Shell {
        get => _shell;
    }

    /// <summary>
    /// Return a reference to the desktop window in the explorer's shell component, with its window handle
    /// </summary>
    public (object, nint?) GetDesktopShell() {
        // Returns (null, null) when the shell gives no IShellWindows.
        if (_shell.Windows() is not IShellWindows shellWindows) {
            return (null, null);
        }

        // Location 0 with SWC_DESKTOP asks for the desktop window; SWFO_NEEDDISPATCH returns its
        // dispatch object.
        object location = PInvoke.CSIDL_DESKTOP;
        object locationRoot = null;
        var desktop = shellWindows.FindWindowSW(
            location,
            locationRoot,
            ShellWindowTypeConstants.SWC_DESKTOP,
            out var handle,
            ShellWindowFindWindowOptions.SWFO_NEEDDISPATCH);

        return (desktop, handle);
    }

    /// <summary>
    /// For each open Explorer window, call the delegate passing it an ExplorerView.
    /// </summary>
    /// <param name="fn">The delegate to call with each ExplorerView window; returning true stops the enumeration</param>
    /// <param name="includeDesktop">if true, also enumerate the desktop window.</param>
    public void WithOpeningWindows(Predicate<ExplorerView> fn, bool includeDesktop = false) {
        if (_shell.Windows() is not IShellWindows shellWindows) {
            return;
        }

        object desktop = null;
        if (includeDesktop) {
            desktop = GetDesktopShell().Item1;
        }

        // Index -1 stands for the desktop; when includeDesktop is false, desktop is null, the cast
        // yields null and the iteration is skipped.
        for (var i = -1; i < shellWindows.Count; i++) {
            var serviceProvider = (i == -1
                ? desktop
                : shellWindows.Item(i)) as IServiceProvider;
            var webBrowserApp = serviceProvider as IWebBrowserApp;

            if (webBrowserApp == null) {
                continue;
            }

            serviceProvider.QueryService(PInvoke.SID_STopLevelBrowser, typeof(IShellBrowser).GUID, out var value);

            // A non-browser result is released along with the window, which is then skipped.
            if (value is not IShellBrowser browser) {
                Marshal.ReleaseComObject(webBrowserApp);
                Marshal.ReleaseComObject(value);
                continue;
            }

            // The view is disposed at the end of each iteration, so fn may use it only during the
            // call and must not keep it.
            using var view = new ExplorerView(browser, webBrowserApp);
            if (fn(view)) {
                break;
            }
        }

        if (desktop != null) {
            Marshal.ReleaseComObject(desktop);
        }

        Marshal.ReleaseComObject(shellWindows);
    }

    public static ForegroundWindowInfo GetForegroundWindowInfo() {
        var hwnd = PInvoke.GetForegroundWindow();
        var title = GetWindowTitle(hwnd, 256);
        // If no ShellTabWindowClass child exists, TabWindowClass is tried; if neither exists,
        // ActiveTabHandle is a null handle.
        var hwndTab = PInvoke.FindWindowEx(hwnd, HWND.Null, "ShellTabWindowClass", null);
        if (hwndTab.IsNull) {
            hwndTab = PInvoke.FindWindowEx(hwnd, HWND.Null, "TabWindowClass", null);
        }

        return new ForegroundWindowInfo {
            WindowHandle = hwnd,
            WindowTitle = title,
            ActiveTabHandle = hwndTab
        };
    }

    /// <summary>
    /// Gets the ExplorerView that corresponds to the active tab of the foreground window
    /// </summary>
    public ExplorerView GetForegroundWindowView() {
        // Stays null when no window matches.
        ExplorerView foregroundView = null;

        if (_shell.Windows() is not IShellWindows shellWindows) {
            return foregroundView;
        }

        var fgWindow = GetForegroundWindowInfo();

        var desktop = GetDesktopShell().Item1;
        for (var i = -1; i < shellWindows.Count; i++) {
            var serviceProvider = (i == -1
                ? desktop
                : shellWindows.Item(i)) as IServiceProvider;
            var webBrowserApp = serviceProvider as IWebBrowserApp;

            if (webBrowserApp == null) {
                continue;
            }

            // From here the desktop object is released through webBrowserApp, or by the view that
            // takes it.
            if (i == -1) {
                desktop = null;
            }

            serviceProvider.QueryService(PInvoke.SID_STopLevelBrowser, typeof(IShellBrowser).GUID, out var obj);
            
            if (obj is not IShellBrowser browser) {
                Marshal.ReleaseComObject(webBrowserApp);
                Marshal.ReleaseComObject(obj);
                continue;
            }
            // Not disposed here; a matched view passes to the caller, who must dispose it, and
            // others are disposed below.
            var view = new ExplorerView(browser, webBrowserApp);

            // This checks only the foreground handle, so when it holds, the first window that
            // yields a browser is returned whatever its handles.
            if (IsDesktopWindow(fgWindow.WindowHandle)) {
                foregroundView = view;
                break;
            }

            if (view.GetWindowHandle() == fgWindow.WindowHandle && view.GetTabViewHandle() == fgWindow.ActiveTabHandle) {
                foregroundView = view;
                break;
            }

            view.Dispose();
        }

        if (desktop != null) {
            Marshal.ReleaseComObject(desktop);
        }

        Marshal.ReleaseComObject(shellWindows);
        return foregroundView;
    }
}

public class ForegroundWindowInfo {
    public string WindowTitle { get; init; } = "";
    public nint WindowHandle { get; init; } = nint.Zero;
    public nint ActiveTabHandle { get; init; } = nint.Zero;
}

/// <summary>
/// Provides methods specific to Windows Explorer's IFolderView2 interface.
/// </summary>
public class ExplorerFolderView : IDisposable {
    private readonly IFolderView2 _folderView;

    public bool IsDisposed;

    public ExplorerFolderView(object iFolderView2) {
        _folderView = (IFolderView2)iFolderView2;
    }

    protected virtual void Dispose(bool disposing) {
        if (!IsDisposed) {
            Marshal.ReleaseComObject(_folderView);
            IsDisposed = true;
        }
    }

    ~ExplorerFolderView() {
        // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
        Dispose(disposing: false);
    }

    public void Dispose() {
        // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
        Dispose(disposing: true);
        GC.SuppressFinalize(this);
    }

    public object FolderView { get => _folderView; }

    /// <summary>
    /// How many items in the folder
    /// </summary>
    public int Count() {
        try {
            // SVGIO_ALLVIEW counts every item in the view; a COM failure also returns 0.
            _folderView.ItemCount(_SVGIO.SVGIO_ALLVIEW, out var n);
            return n;
        }
        catch (COMException) {
        }

        return 0;
    }

    /// <summary>
    /// Gets the items in the folder view
    /// </summary>
    public ExplorerItemList GetItems(FolderItemViewOptions itemOption = FolderItemViewOptions.SVGIO_FLAG_VIEWORDER) {
        try {
            // The cast requires FolderItemViewOptions values to match _SVGIO.
            _folderView.Items((_SVGIO)itemOption, typeof(IShellItemArray).GUID, out var value);

            // Any other returned interface falls through to an empty list.
            if (value is IShellItemArray itemArray) {
                return new ExplorerItemList(itemArray);
            }
        }
        catch (COMException) {
        }

        // On failure an ExplorerItemList over null is returned, never null.
        return new ExplorerItemList(null);
    }

    /// <summary>
    /// How are the items in the folder view currently sorted?
    /// </summary>
    public IEnumerable<FolderSortColumn> GetSortColumns() {
        try {
            // The count sizes the array that GetSortColumns fills; zero gives an empty sequence.
            _folderView.GetSortColumnCount(out var n);
            var sortCols = new SORTCOLUMN[n];

            _folderView.GetSortColumns(sortCols);

            // Select is lazy, so PSGetNameFromPropertyKey runs when the caller enumerates, outside
            // this try, and its COMException reaches the caller.
            return sortCols.Select(col => {
                PInvoke.PSGetNameFromPropertyKey(col.propkey, out var propName);
                var name = propName.ToString();
                unsafe {
                    // The name was allocated with CoTaskMemAlloc.
                    Marshal.FreeCoTaskMem((nint)propName.Value);
                }
                // Ascending is true only for SORT_ASCENDING.
                return new FolderSortColumn(name, col.direction == SORTDIRECTION.SORT_ASCENDING);
            });
        }
        catch (COMException) {
        }

        return [];
    }
}

public record FolderSortColumn(string Name, bool Ascending);
