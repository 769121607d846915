using System.Runtime.InteropServices;
using Windows.Win32;
using Windows.Win32.UI.Shell;

namespace DordaVex;

public partial class ExplorerView
{
    /// <summary>
    /// Gets the name of the folder shown in the active tab. With parsingName it is the parsing name:
    /// a search-ms: URI for a search result, ::{GUID} for a special folder, the path for a file
    /// folder. Otherwise it is the editing name, the path as the address bar offers it for editing.
    /// </summary>
    /// <returns>The name, or an empty string when the tab shows no folder view</returns>
    public string GetTabViewPath(bool parsingName)
    {
        try
        {
            _shellBrowser.QueryActiveShellView(out var view);
            if (view is not IFolderView2 folderView)
            {
                return string.Empty;
            }

            folderView.GetFolder(typeof(IShellItem).GUID, out var folder);
            if (folder is not IShellItem item)
            {
                return string.Empty;
            }

            item.GetDisplayName(parsingName ? SIGDN.SIGDN_DESKTOPABSOLUTEPARSING : SIGDN.SIGDN_DESKTOPABSOLUTEEDITING, out var name);
            var path = name.ToString() ?? string.Empty;
            unsafe
            {
                // The shell allocated the name with CoTaskMemAlloc.
                Marshal.FreeCoTaskMem((nint)name.Value);
            }
            return path;
        }
        catch (COMException) { }
        return string.Empty;
    }
}
