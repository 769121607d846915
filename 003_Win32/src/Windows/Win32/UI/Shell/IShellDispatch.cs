using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;

namespace Windows.Win32.UI.Shell;
/// <summary>
/// Represents an Automation object that contains methods and properties for manipulating Windows Shell objects and the Windows Shell itself.
/// </summary>
[GeneratedComInterface]
[Guid("D8F015C0-C278-11CE-A49E-444553540000")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.269+368685089b.RR")]
internal partial interface IShellDispatch : IDispatch
{
    /// <summary>
    /// Returns the application containing the shell.
    /// </summary>
    IDispatch get_Application();
    /// <summary>
    /// Returns the object's parent object.
    /// </summary>
    IDispatch get_Parent();
    /// <summary>
    /// Creates a Folder object that corresponds to the specified folder.
    /// </summary>
    /// <param name="vDir">The folder to create the Folder object for.</param>
    /// <returns>Returns a Folder that corresponds to the specified folder.</returns>
    Folder NameSpace(ComVariant vDir);

    /// <summary>Creates the Browse For Folder dialog box.</summary>
    /// <param name="Hwnd">Handle to the owner window for the dialog box.</param>
    /// <param name="Title">Title to be displayed in the dialog box.</param>
    /// <param name="Options">Flags specifying the options to be displayed for the dialog box.</param>
    /// <param name="RootFolder">The virtual folder location to serve as the root of the browse tree.</param>
    /// <returns>Returns a Folder that corresponds to the selected folder.</returns>
    Folder BrowseForFolder(int Hwnd, BSTR Title, int Options, ComVariant RootFolder);

    /// <summary>Creates an object that contains all the open Shell windows.</summary>
    /// <returns>Returns a ShellWindows that contains all the open Shell windows.</returns>
    IDispatch Windows();

    /// <summary>Opens a folder. </summary>
    /// <param name="vDir">The folder to open.</param>
    void Open(ComVariant vDir);

    /// <summary>Opens the specified folder for exploring. </summary>
    /// <param name="vDir">Specifies the folder to open.</param>
    void Explore(ComVariant vDir);

    /// <summary>Minimizes all windows.</summary>
    void MinimizeAll();

    /// <summary>Restores all windows.</summary>
    void UndoMinimizeALL();

    /// <summary>Opens the Run dialog box. </summary>
    void FileRun();

    /// <summary>Cascades all windows.</summary>
    void CascadeWindows();

    /// <summary>Tiles all windows vertically. </summary>
    void TileVertically();

    /// <summary>Tiles all windows horizontally. </summary>
    void TileHorizontally();

    /// <summary>Opens the Shut Down Windows dialog box. </summary>
    void ShutdownWindows();

    /// <summary>Suspends the operating system. </summary>
    void Suspend();

    /// <summary>Prepares the computer to be undocked. </summary>
    void EjectPC();

    /// <summary>Opens the Date and Time properties dialog box. </summary>
    void SetTime();

    /// <summary>Opens the taskbar properties dialog box. </summary>
    void TrayProperties();

    /// <summary>Displays Windows Help. </summary>
    void Help();

    /// <summary>Opens the search for files. </summary>
    void FindFiles();

    /// <summary>Opens the search for computers. </summary>
    void FindComputer();

    /// <summary>Updates the menu bar.</summary>
    void RefreshMenu();

    /// <summary>Opens a specified Control Panel item. </summary>
    /// <param name="bstrDir">A string value specifying the name of the Control Panel item.</param>
    void ControlPanelItem(BSTR bstrDir);
}
