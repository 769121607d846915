/*
 * Wraps the BSTR-taking methods of IShellDispatch4 so callers can pass string arguments as
 * SafeHandle objects instead of raw BSTR values. Every method follows one pattern. It checks each
 * SafeHandle for null and throws ArgumentNullException, calls DangerousAddRef, reads the raw
 * handle with DangerousGetHandle and converts it to a BSTR. It then calls the interface method of
 * the same name and, in a finally block, calls DangerousRelease for each handle whose reference
 * was taken. Holding that reference keeps the handle from being released while the COM call reads
 * the pointer. The int and object arguments and the return values pass through unchanged.
 */
namespace Windows.Win32;

/// <summary>Provides strongly-typed extension methods for <see cref="UI.Shell.IShellDispatch4"/>.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal static unsafe class UI_Shell_IShellDispatch4_Extensions
{
    /// <inheritdoc cref="UI.Shell.IShellDispatch4.BrowseForFolder(int, Foundation.BSTR, int, object)"/>
    internal static UI.Shell.Folder BrowseForFolder(
        this UI.Shell.IShellDispatch4 @this,
        int Hwnd,
        global::System.Runtime.InteropServices.SafeHandle Title,
        int Options,
        object RootFolder)
    {
        // Stays false until DangerousAddRef succeeds, so the finally block releases only a
        // reference that was really taken. A null Title, or an AddRef that throws, leaves it false
        // and nothing is released.
        bool hasRef = false;
        try
        {
            Foundation.BSTR __Title_local;
            if (Title is { })
            {
                // Increments the handle's reference count and sets hasRef to true. While that
                // count is held, disposing Title elsewhere cannot release the underlying handle,
                // so the pointer read next stays valid for the call. If Title is already closed
                // this throws ObjectDisposedException and hasRef stays false.
                Title.DangerousAddRef(ref hasRef);
                // The resulting BSTR is only good while the reference from the previous line is
                // held, which lasts until the finally block runs.
                __Title_local = (Windows.Win32.Foundation.BSTR)(Title.DangerousGetHandle());
            }
            else
            {
                // A null handle is rejected before any reference is taken, so the finally block
                // has nothing to release.
                throw new global::System.ArgumentNullException(nameof(Title));
            }

            // Hwnd, Options and RootFolder go to the interface unchanged and the Folder it returns
            // is handed back as is. The release in finally runs after the call has returned or
            // thrown.
            return @this.BrowseForFolder(
                Hwnd,
                __Title_local,
                Options,
                RootFolder);
        }
        finally
        {
            if (hasRef)
            {
                // Pairs with the AddRef above and runs whether BrowseForFolder returned or threw,
                // so Title's reference count goes back to where the caller left it.
                Title.DangerousRelease();
            }
        }
    }

    /// <inheritdoc cref="UI.Shell.IShellDispatch4.ControlPanelItem(Foundation.BSTR)"/>
    internal static void ControlPanelItem(
        this UI.Shell.IShellDispatch4 @this,
        global::System.Runtime.InteropServices.SafeHandle bstrDir)
    {
        // Same single-handle pattern as BrowseForFolder: hasRef guards the release, so a null
        // bstrDir never reaches DangerousRelease.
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

            // Returns nothing. Any exception from the interface call propagates after the finally
            // block releases bstrDir.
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

    /// <summary>
    /// Converts two handles, Group then Restriction, and returns the interface's int result
    /// unchanged.
    /// </summary>
    internal static int IsRestricted(this UI.Shell.IShellDispatch4 @this, global::System.Runtime.InteropServices.SafeHandle Group, global::System.Runtime.InteropServices.SafeHandle Restriction)
    {
        // Separate flags let the finally block release exactly the handles that were added, even
        // when the method fails between the two.
        bool __Group_hasRef = false;
        bool __Restriction_hasRef = false;
        try
        {
            Foundation.BSTR __Group_local;
            if (Group != null)
            {
                Group.DangerousAddRef(ref __Group_hasRef);
                __Group_local = (Windows.Win32.Foundation.BSTR)(Group.DangerousGetHandle());
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(Group));
            }

            // Reached only after Group's reference is held. If Restriction is null, the exception
            // leaves __Group_hasRef true and __Restriction_hasRef false, so finally releases Group
            // alone.
            Foundation.BSTR __Restriction_local;
            if (Restriction != null)
            {
                Restriction.DangerousAddRef(ref __Restriction_hasRef);
                __Restriction_local = (Windows.Win32.Foundation.BSTR)(Restriction.DangerousGetHandle());
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(Restriction));
            }

            return @this.IsRestricted(__Group_local, __Restriction_local);
        }
        finally
        {
            // Releases run in the order the references were taken. Each is skipped when its flag
            // shows the AddRef never happened.
            if (__Group_hasRef)
            {
                Group.DangerousRelease();
            }

            if (__Restriction_hasRef)
            {
                Restriction.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Only File is a handle. vArgs, vDir, vOperation and vShow are object values passed straight
    /// through, and this method does not check them for null.
    /// </summary>
    internal static void ShellExecute(this UI.Shell.IShellDispatch4 @this, global::System.Runtime.InteropServices.SafeHandle File, object vArgs, object vDir, object vOperation, object vShow)
    {
        bool __File_hasRef = false;
        try
        {
            Foundation.BSTR __File_local;
            if (File != null)
            {
                File.DangerousAddRef(ref __File_hasRef);
                __File_local = (Windows.Win32.Foundation.BSTR)(File.DangerousGetHandle());
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(File));
            }

            @this.ShellExecute(__File_local, vArgs, vDir, vOperation, vShow);
        }
        finally
        {
            if (__File_hasRef)
            {
                File.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Takes three handles in parameter order. Example: if name and location are valid and model is
    /// null, two AddRef calls happen, then ArgumentNullException is thrown for model. The finally
    /// block then releases name and location while __model_hasRef stays false.
    /// </summary>
    internal static void FindPrinter(this UI.Shell.IShellDispatch4 @this, global::System.Runtime.InteropServices.SafeHandle name, global::System.Runtime.InteropServices.SafeHandle location, global::System.Runtime.InteropServices.SafeHandle model)
    {
        bool __name_hasRef = false;
        bool __location_hasRef = false;
        bool __model_hasRef = false;
        try
        {
            Foundation.BSTR __name_local;
            if (name != null)
            {
                name.DangerousAddRef(ref __name_hasRef);
                __name_local = (Windows.Win32.Foundation.BSTR)(name.DangerousGetHandle());
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(name));
            }

            Foundation.BSTR __location_local;
            if (location != null)
            {
                location.DangerousAddRef(ref __location_hasRef);
                __location_local = (Windows.Win32.Foundation.BSTR)(location.DangerousGetHandle());
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(location));
            }

            Foundation.BSTR __model_local;
            if (model != null)
            {
                model.DangerousAddRef(ref __model_hasRef);
                __model_local = (Windows.Win32.Foundation.BSTR)(model.DangerousGetHandle());
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(model));
            }

            // All three references are held during this call, and none is released until it
            // returns or throws.
            @this.FindPrinter(__name_local, __location_local, __model_local);
        }
        finally
        {
            if (__name_hasRef)
            {
                name.DangerousRelease();
            }

            if (__location_hasRef)
            {
                location.DangerousRelease();
            }

            if (__model_hasRef)
            {
                model.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Returns whatever object the interface returns, without conversion. The reference on name is
    /// held for the whole call.
    /// </summary>
    internal static object GetSystemInformation(this UI.Shell.IShellDispatch4 @this, global::System.Runtime.InteropServices.SafeHandle name)
    {
        bool __name_hasRef = false;
        try
        {
            Foundation.BSTR __name_local;
            if (name != null)
            {
                name.DangerousAddRef(ref __name_hasRef);
                __name_local = (Windows.Win32.Foundation.BSTR)(name.DangerousGetHandle());
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(name));
            }

            return @this.GetSystemInformation(__name_local);
        }
        finally
        {
            if (__name_hasRef)
            {
                name.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Only ServiceName is converted. Persistent is passed as is and the result object is returned
    /// unchanged.
    /// </summary>
    internal static object ServiceStart(this UI.Shell.IShellDispatch4 @this, global::System.Runtime.InteropServices.SafeHandle ServiceName, object Persistent)
    {
        bool __ServiceName_hasRef = false;
        try
        {
            Foundation.BSTR __ServiceName_local;
            if (ServiceName != null)
            {
                ServiceName.DangerousAddRef(ref __ServiceName_hasRef);
                __ServiceName_local = (Windows.Win32.Foundation.BSTR)(ServiceName.DangerousGetHandle());
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(ServiceName));
            }

            return @this.ServiceStart(__ServiceName_local, Persistent);
        }
        finally
        {
            if (__ServiceName_hasRef)
            {
                ServiceName.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Same shape as ServiceStart: one guarded handle, with Persistent and the result passed
    /// through.
    /// </summary>
    internal static object ServiceStop(this UI.Shell.IShellDispatch4 @this, global::System.Runtime.InteropServices.SafeHandle ServiceName, object Persistent)
    {
        bool __ServiceName_hasRef = false;
        try
        {
            Foundation.BSTR __ServiceName_local;
            if (ServiceName != null)
            {
                ServiceName.DangerousAddRef(ref __ServiceName_hasRef);
                __ServiceName_local = (Windows.Win32.Foundation.BSTR)(ServiceName.DangerousGetHandle());
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(ServiceName));
            }

            return @this.ServiceStop(__ServiceName_local, Persistent);
        }
        finally
        {
            if (__ServiceName_hasRef)
            {
                ServiceName.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// Single-handle wrapper. A null ServiceName throws before any reference is added.
    /// </summary>
    internal static object IsServiceRunning(this UI.Shell.IShellDispatch4 @this, global::System.Runtime.InteropServices.SafeHandle ServiceName)
    {
        bool __ServiceName_hasRef = false;
        try
        {
            Foundation.BSTR __ServiceName_local;
            if (ServiceName != null)
            {
                ServiceName.DangerousAddRef(ref __ServiceName_hasRef);
                __ServiceName_local = (Windows.Win32.Foundation.BSTR)(ServiceName.DangerousGetHandle());
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(ServiceName));
            }

            return @this.IsServiceRunning(__ServiceName_local);
        }
        finally
        {
            if (__ServiceName_hasRef)
            {
                ServiceName.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// ServiceName gets the same null check, AddRef and guarded release as in the service methods
    /// above.
    /// </summary>
    internal static object CanStartStopService(this UI.Shell.IShellDispatch4 @this, global::System.Runtime.InteropServices.SafeHandle ServiceName)
    {
        bool __ServiceName_hasRef = false;
        try
        {
            Foundation.BSTR __ServiceName_local;
            if (ServiceName != null)
            {
                ServiceName.DangerousAddRef(ref __ServiceName_hasRef);
                __ServiceName_local = (Windows.Win32.Foundation.BSTR)(ServiceName.DangerousGetHandle());
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(ServiceName));
            }

            return @this.CanStartStopService(__ServiceName_local);
        }
        finally
        {
            if (__ServiceName_hasRef)
            {
                ServiceName.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// bstrClsid is converted like the other string handles. bShow and the returned object pass
    /// through untouched.
    /// </summary>
    internal static object ShowBrowserBar(this UI.Shell.IShellDispatch4 @this, global::System.Runtime.InteropServices.SafeHandle bstrClsid, object bShow)
    {
        bool __bstrClsid_hasRef = false;
        try
        {
            Foundation.BSTR __bstrClsid_local;
            if (bstrClsid != null)
            {
                bstrClsid.DangerousAddRef(ref __bstrClsid_hasRef);
                __bstrClsid_local = (Windows.Win32.Foundation.BSTR)(bstrClsid.DangerousGetHandle());
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(bstrClsid));
            }

            return @this.ShowBrowserBar(__bstrClsid_local, bShow);
        }
        finally
        {
            if (__bstrClsid_hasRef)
            {
                bstrClsid.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// The handle argument comes second here. varFile is passed through unchecked, and only
    /// bstrCategory is null-checked, referenced and released.
    /// </summary>
    internal static void AddToRecent(this UI.Shell.IShellDispatch4 @this, object varFile, global::System.Runtime.InteropServices.SafeHandle bstrCategory)
    {
        bool __bstrCategory_hasRef = false;
        try
        {
            Foundation.BSTR __bstrCategory_local;
            if (bstrCategory != null)
            {
                bstrCategory.DangerousAddRef(ref __bstrCategory_hasRef);
                __bstrCategory_local = (Windows.Win32.Foundation.BSTR)(bstrCategory.DangerousGetHandle());
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(bstrCategory));
            }

            @this.AddToRecent(varFile, __bstrCategory_local);
        }
        finally
        {
            if (__bstrCategory_hasRef)
            {
                bstrCategory.DangerousRelease();
            }
        }
    }

    /// <summary>
    /// The return value is computed before the finally block runs, so bstrPolicyName is released
    /// before the caller receives the result.
    /// </summary>
    internal static object ExplorerPolicy(this UI.Shell.IShellDispatch4 @this, global::System.Runtime.InteropServices.SafeHandle bstrPolicyName)
    {
        bool __bstrPolicyName_hasRef = false;
        try
        {
            Foundation.BSTR __bstrPolicyName_local;
            if (bstrPolicyName != null)
            {
                bstrPolicyName.DangerousAddRef(ref __bstrPolicyName_hasRef);
                __bstrPolicyName_local = (Windows.Win32.Foundation.BSTR)(bstrPolicyName.DangerousGetHandle());
            }
            else
            {
                throw new global::System.ArgumentNullException(nameof(bstrPolicyName));
            }

            return @this.ExplorerPolicy(__bstrPolicyName_local);
        }
        finally
        {
            if (__bstrPolicyName_hasRef)
            {
                bstrPolicyName.DangerousRelease();
            }
        }
    }
}
