/*
 * Adds SafeHandle overloads for the BSTR parameters of IShellDispatch6, all built the same way. A
 * null handle raises ArgumentNullException. Otherwise DangerousAddRef pins the handle's lifetime,
 * DangerousGetHandle supplies the raw value, converted to a BSTR, and the interface method with
 * the same name is called. DangerousRelease then runs in a finally block for each handle actually
 * referenced. This keeps every BSTR valid throughout the COM call and balances the reference count
 * afterwards. Int and object arguments, and the returned values, are passed on unchanged.
 */
namespace Windows.Win32;

/// <summary>Provides strongly-typed extension methods for <see cref="UI.Shell.IShellDispatch6"/>.</summary>
[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal static unsafe class UI_Shell_IShellDispatch6_Extensions
{
    /// <inheritdoc cref="UI.Shell.IShellDispatch6.BrowseForFolder(int, Foundation.BSTR, int, object)"/>
    internal static UI.Shell.Folder BrowseForFolder(
        this UI.Shell.IShellDispatch6 @this,
        int Hwnd,
        global::System.Runtime.InteropServices.SafeHandle Title,
        int Options,
        object RootFolder)
    {
        // Remains false unless DangerousAddRef succeeds, which is what keeps the finally block
        // from releasing a reference that was never added.
        bool hasRef = false;
        try
        {
            Foundation.BSTR __Title_local;
            if (Title is { })
            {
                // Adds a reference to Title and flips hasRef to true. The handle then cannot be
                // freed until DangerousRelease is called. If Title is already closed,
                // ObjectDisposedException is thrown and hasRef stays false.
                Title.DangerousAddRef(ref hasRef);
                // This BSTR is borrowed from Title and is valid only while the reference above is
                // held.
                __Title_local = (Windows.Win32.Foundation.BSTR)(Title.DangerousGetHandle());
            }
            else
            {
                // No reference exists yet, so the finally block does nothing on this path.
                throw new global::System.ArgumentNullException(nameof(Title));
            }

            // The other three arguments and the Folder result are forwarded without change.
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
                // Undoes the AddRef whether the call completed or threw.
                Title.DangerousRelease();
            }
        }
    }

    /// <inheritdoc cref="UI.Shell.IShellDispatch6.ControlPanelItem(Foundation.BSTR)"/>
    internal static void ControlPanelItem(
        this UI.Shell.IShellDispatch6 @this,
        global::System.Runtime.InteropServices.SafeHandle bstrDir)
    {
        // Guards bstrDir's release just as hasRef does for Title in BrowseForFolder.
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

            // No result. Exceptions from the interface propagate once bstrDir is released.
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
    /// References Group, then Restriction, and returns the int from the interface unchanged.
    /// </summary>
    internal static int IsRestricted(this UI.Shell.IShellDispatch6 @this, global::System.Runtime.InteropServices.SafeHandle Group, global::System.Runtime.InteropServices.SafeHandle Restriction)
    {
        // Independent flags mean only the handles whose AddRef succeeded are released.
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

            // Group already holds a reference. If Restriction is null, only Group is released in
            // finally.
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
            // Each handle is released only when its own flag is true.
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
    /// File is the only argument converted. The object arguments reach the interface as given,
    /// without null checks.
    /// </summary>
    internal static void ShellExecute(this UI.Shell.IShellDispatch6 @this, global::System.Runtime.InteropServices.SafeHandle File, object vArgs, object vDir, object vOperation, object vShow)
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
    /// Three handles, referenced in order. Example: with name null, the first check throws, no
    /// flags are set and finally releases nothing.
    /// </summary>
    internal static void FindPrinter(this UI.Shell.IShellDispatch6 @this, global::System.Runtime.InteropServices.SafeHandle name, global::System.Runtime.InteropServices.SafeHandle location, global::System.Runtime.InteropServices.SafeHandle model)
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

            // Every reference is still held here and is released only after this call.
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
    /// The interface's object result is returned unchanged, with name referenced throughout the
    /// call.
    /// </summary>
    internal static object GetSystemInformation(this UI.Shell.IShellDispatch6 @this, global::System.Runtime.InteropServices.SafeHandle name)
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
    /// Converts ServiceName only. Persistent and the returned object pass through.
    /// </summary>
    internal static object ServiceStart(this UI.Shell.IShellDispatch6 @this, global::System.Runtime.InteropServices.SafeHandle ServiceName, object Persistent)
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
    /// Same single-handle structure as ServiceStart.
    /// </summary>
    internal static object ServiceStop(this UI.Shell.IShellDispatch6 @this, global::System.Runtime.InteropServices.SafeHandle ServiceName, object Persistent)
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
    /// A null ServiceName throws before any reference is taken. Otherwise it is held for the call.
    /// </summary>
    internal static object IsServiceRunning(this UI.Shell.IShellDispatch6 @this, global::System.Runtime.InteropServices.SafeHandle ServiceName)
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
    /// Follows the same reference, call and release sequence, returning the object result as is.
    /// </summary>
    internal static object CanStartStopService(this UI.Shell.IShellDispatch6 @this, global::System.Runtime.InteropServices.SafeHandle ServiceName)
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
    /// bShow is passed along unchecked, and bstrClsid alone is referenced and converted.
    /// </summary>
    internal static object ShowBrowserBar(this UI.Shell.IShellDispatch6 @this, global::System.Runtime.InteropServices.SafeHandle bstrClsid, object bShow)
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
    /// The handle is the second argument here. varFile goes through unchecked, and only
    /// bstrCategory is handled.
    /// </summary>
    internal static void AddToRecent(this UI.Shell.IShellDispatch6 @this, object varFile, global::System.Runtime.InteropServices.SafeHandle bstrCategory)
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
    /// The result is computed before the finally block releases bstrPolicyName, and only then
    /// returned.
    /// </summary>
    internal static object ExplorerPolicy(this UI.Shell.IShellDispatch6 @this, global::System.Runtime.InteropServices.SafeHandle bstrPolicyName)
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
