/*
 * Wraps IShellDispatch methods so BSTR arguments can be passed as SafeHandle objects. Each method
 * null-checks the handle and holds a reference on it with DangerousAddRef during the interface
 * call. It converts the raw handle to a BSTR and releases the reference in finally only if it was
 * taken. BrowseForFolder also marshals its RootFolder argument to a COM variant.
 */
namespace Windows.Win32;

/// <summary>Provides strongly-typed extension methods for <see cref="UI.Shell.IShellDispatch"/>.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal static unsafe class UI_Shell_IShellDispatch_Extensions
{
    /// <inheritdoc cref="UI.Shell.IShellDispatch.BrowseForFolder(int, Foundation.BSTR, int, object)"/>
    internal static UI.Shell.Folder BrowseForFolder(
        this UI.Shell.IShellDispatch @this,
        int Hwnd,
        global::System.Runtime.InteropServices.SafeHandle Title,
        int Options,
        object RootFolder)
    {
        bool hasRef = false;
        try
        {
            Foundation.BSTR __Title_local;
            if (Title is { })
            {
                Title.DangerousAddRef(ref hasRef);
                __Title_local = (Windows.Win32.Foundation.BSTR)(Title.DangerousGetHandle());
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(Title));
            }

            // RootFolder is marshalled into an unmanaged COM variant, and this method does not
            // check it for null. The using declaration disposes that variant when the try block
            // exits, after BrowseForFolder has returned or thrown, and before Title is released.
            using var __RootFolder_local = global::System.Runtime.InteropServices.Marshalling.ComVariantMarshaller.ConvertToUnmanaged(RootFolder);
            return @this.BrowseForFolder(
                Hwnd,
                __Title_local,
                Options,
                __RootFolder_local);
        }
        finally
        {
            if (hasRef)
            {
                Title.DangerousRelease();
            }
        }
    }

    /// <inheritdoc cref="UI.Shell.IShellDispatch.ControlPanelItem(Foundation.BSTR)"/>
    internal static void ControlPanelItem(
        this UI.Shell.IShellDispatch @this,
        global::System.Runtime.InteropServices.SafeHandle bstrDir)
    {
        // The reference is taken and released exactly as in BrowseForFolder. ControlPanelItem has
        // no other arguments to convert.
        bool hasRef = false;
        try
        {
            Foundation.BSTR __bstrDir_local;
            if (bstrDir is { })
            {
                bstrDir.DangerousAddRef(ref hasRef);
                __bstrDir_local = (Windows.Win32.Foundation.BSTR)(bstrDir.DangerousGetHandle());
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(bstrDir));
            }

            @this.ControlPanelItem(
                __bstrDir_local);
        }
        finally
        {
            if (hasRef)
            {
                bstrDir.DangerousRelease();
            }
        }
    }
}
