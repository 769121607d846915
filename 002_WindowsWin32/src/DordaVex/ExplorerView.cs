using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using Windows.Win32;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;
using Windows.Win32.UI.Shell;

namespace DordaVex;

/// <summary>
/// A class that encapsulates all the interactions with Windows API
/// that EggShell needs.
/// </summary>
public partial class ExplorerView : IDisposable
{
    /// <summary>
    /// Indicates whether the object has been disposed
    /// </summary>
    public bool IsDisposed = false;

    /// <summary>
    /// Both COM references belong to this instance and are released together in Dispose.
    /// </summary>
    private readonly IWebBrowserApp _browser;
    private readonly IShellBrowser _shellBrowser;

    /// <summary>
    /// Initializes a new instance of the `ExplorerView` class with the 
    /// specified shell browser and web browser objects.
    /// </summary>
    public ExplorerView(object iShellBrowser, object iWebBrowserApp)
    {
        // The casts throw InvalidCastException here if an argument lacks the interface, so
        // failures surface at construction.
        _browser = (IWebBrowserApp)iWebBrowserApp;
        _shellBrowser = (IShellBrowser)iShellBrowser;
    }

    /// <summary>
    /// Cleanup resources and release the COM object when this 
    /// object is destroyed.
    /// </summary>
    protected virtual void Dispose(bool disposing)
    {
        // This guard makes the release happen once, so a second Dispose or a later finalizer does
        // nothing.
        if (!IsDisposed)
        {
            Marshal.ReleaseComObject(this._browser);
            Marshal.ReleaseComObject(this._shellBrowser);
            IsDisposed = true;
        }
    }

    /// <summary>
    /// Release COM object when this object is destroyed.
    /// </summary>
    ~ExplorerView()
    {
        Dispose(disposing: false);
    }

    /// <summary>
    /// Cleanup resources when this object is...destroyed.
    /// </summary>
    public void Dispose()
    {
        // Do not change this code. Put cleanup code in 'Dispose(bool disposing)' method
        Dispose(disposing: true);
        // The COM objects are already released, so the finalizer would have nothing left to do.
        GC.SuppressFinalize(this);
    }

    /// <summary>
    /// Gets the `WebBrowser` COM object.
    /// </summary>
    public object WebBrowserApp => _browser;

    /// <summary>
    /// Gets the `IShellBrowser` COM object.
    /// </summary>
    public object ShellBrowser => _shellBrowser;

    /// <summary>
    /// Gets the handle of the Explorer window
    /// </summary>
    /// <returns>The window handle</returns>
    public IntPtr GetWindowHandle()
    {
        return (IntPtr)_browser.HWND;
    }

    /// <summary>
    /// Gets the path to the folder which the Explorer window points to.
    /// 
    /// If all tabs are closed, it will only return the base folder. 
    /// For the case of sub-folder, look into <see cref="GetTabViewPath()"></see>
    /// </summary>
    public string? GetWindowPath()
    {
        // The Uri constructor rejects an empty string, so an empty location returns null.
        if (_browser.LocationURL.Length == 0)
        {
            return null;
        }
        Uri fileUrl = new(_browser.LocationURL.ToString());
        return fileUrl.LocalPath;
    }

    /// <summary>
    /// Gets the window handle of the active tab in the Windows File Explorer
    /// </summary>
    public unsafe IntPtr GetTabViewHandle()
    {
        try
        {
            // If the shell view cannot give a window, the COMException is swallowed and
            // IntPtr.Zero is returned.
            _shellBrowser.GetWindow(out var hwnd);
            return (IntPtr)hwnd.Value;
        } 
        catch (COMException) { }
        return IntPtr.Zero;
    }

    /// <summary>
    /// Gets the title of the active tab in the Windows File Explorer. 
    /// 
    /// It is for now a wrapper of <see cref="EggShell.GetWindowTitle(IntPtr, int)"/>
    /// </summary>
    /// <param name="maxLength">Maximum number of characters allowed in the 
    /// output title. The title will be truncated if it is exceeding this length.</param>
    /// <returns>Title of the active Explorer tab</returns>
    public string GetTabViewTitle(int maxLength = 256)
    {
        return EggShell.GetWindowTitle(GetWindowHandle(), maxLength);
    }

    /// <summary>
    /// Gets the path of the active tab in the Windows File Explorer
    /// 
    /// It's a wrapper of <see cref="GetTabViewPath(bool)"/> function.
    /// </summary>
    public string GetTabViewPath()
    {
        // A search result is kept from the first call. Any other path is taken from a second call
        // with false.
        var res =  GetTabViewPath(true);

        // Check if the result is a search result URI
        if (res.StartsWith(EggShell.SEARCH_MS_PROTOCOL))
        {
            return res;
        }
        return GetTabViewPath(false);
    }

    /// <summary>
    /// Gets the `ExplorerFolderView` object for the active tab in this 
    /// ExplorerView instance.
    /// </summary>
    public ExplorerFolderView? GetTabFolderView()
    {
        try
        {
            // A COM failure or a view without IFolderView2 both yield null.
            _shellBrowser.QueryActiveShellView(out var view);
            if (view is not IFolderView2 folderView)
            {
                return null;
            }

            return new ExplorerFolderView(folderView);
        } 
        catch (COMException) { }
        return null;
    }
}
