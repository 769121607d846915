/*
 * Makes managed implementations of the shell automation interfaces FolderItem, FolderItems, Folder
 * and IShellDispatch callable from native COM code through ComWrappers. Each interface type class
 * pairs an IID with a pointer to a static vtable, and each automation interface holds such a
 * vtable plus static UnmanagedCallersOnly entry points. A native call lands in an ABI_ method
 * together with the COM interface pointer, which GetInstance maps back to the managed object
 * before the real method runs. Success returns 0 (S_OK), and an exception thrown inside a wrapper
 * becomes an HRESULT, so it does not unwind into the native caller.
 */
#pragma warning disable
#nullable enable
/// <summary>
/// DynamicInterfaceCastableImplementation lets the runtime use this interface's default
/// implementations when an IDynamicInterfaceCastable object is cast to FolderItem or IDispatch at
/// run time, without the class listing the interface itself.
/// </summary>
[global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
internal unsafe interface IFolderItemAutomation : global::Windows.Win32.UI.Shell.FolderItem, global::Windows.Win32.System.Com.IDispatch
{
    /// <summary>
    /// FixedAddressValueType keeps this static struct at one address for the life of the process,
    /// so a raw pointer to it stays valid while native code holds it as a vtable.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    public static readonly FolderItemVtable Vtable;

    /// <summary>
    /// The four IDispatch placeholder members need bodies so this interface fully satisfies
    /// IDispatch; if managed code ever reaches one it throws UnreachableException.
    /// </summary>
    void global::Windows.Win32.System.Com.IDispatch.__IDispatchPlaceholder1() => throw new global::System.Diagnostics.UnreachableException();
    void global::Windows.Win32.System.Com.IDispatch.__IDispatchPlaceholder2() => throw new global::System.Diagnostics.UnreachableException();
    void global::Windows.Win32.System.Com.IDispatch.__IDispatchPlaceholder3() => throw new global::System.Diagnostics.UnreachableException();
    void global::Windows.Win32.System.Com.IDispatch.__IDispatchPlaceholder4() => throw new global::System.Diagnostics.UnreachableException();
    /// <summary>
    /// UnmanagedCallersOnly means this method can be reached only through a native function
    /// pointer, such as a vtable slot, and never by a direct C# call; CallConvMemberFunction makes
    /// it follow the instance-member convention, with the COM interface pointer as the first
    /// argument.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_put_Name(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, char* __bs_native)
    {
        // Initialized to default so the local is definitely assigned before the try. It only wraps
        // the incoming pointer and is not freed here, because under COM rules an [in] BSTR remains
        // owned by the caller.
        global::Windows.Win32.Foundation.BSTR __bs_managed = default;
        try
        {
            // The conversion runs inside the try, so a failure while wrapping the string is also
            // reported as an HRESULT instead of escaping into native code.
            __bs_managed = global::Windows.Win32.Foundation.InteropServices.BSTRMarshaller.ConvertToManaged(__bs_native);
            // GetInstance maps the dispatch pointer back to the managed object that ComWrappers
            // exposed and views it as FolderItem. The setter's outcome reaches the caller only
            // through the HRESULT below.
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.FolderItem>(__this_native).put_Name(__bs_managed);
            // 0 is S_OK, and native callers check it with SUCCEEDED.
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            // ExceptionAsHResultMarshaller returns the exception's HResult. For example, a
            // COMException built with 0x80004005 comes back to the native caller as E_FAIL.
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
    /// <summary>
    /// The date arrives as a plain double in OLE automation DATE form. It is blittable, so unlike
    /// put_Name there is no conversion step before the call.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_put_ModifyDate(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, double dt)
    {
        try
        {
            // dt is passed on unchanged, and no range check happens in this wrapper.
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.FolderItem>(__this_native).put_ModifyDate(dt);
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
    /// <summary>
    /// ComVariant already has the native VARIANT layout, so the argument comes by value and is
    /// handed over without conversion. This wrapper never clears it, so anything the variant holds
    /// stays the caller's to release.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_InvokeVerb(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, global::System.Runtime.InteropServices.Marshalling.ComVariant vVerb)
    {
        try
        {
            // Whatever kind of value the verb variant carries, it goes straight to the managed
            // InvokeVerb, and interpreting it is left to that method.
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.FolderItem>(__this_native).InvokeVerb(vVerb);
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            // Any exception, including one from GetInstance or from the verb itself, ends here as
            // a failure HRESULT.
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
}

/// <summary>
/// Gives the COM marshalling layer the IID and the vtable address for FolderItems; the two static
/// members are what IIUnknownInterfaceType requires.
/// </summary>
internal unsafe class FolderItemsInterfaceType : global::System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    /// <summary>
    /// Evaluated on every access, but it yields the same address each time because the Vtable field
    /// is pinned in place by FixedAddressValueType.
    /// </summary>
    public static void** ManagedVirtualMethodTable => (void**)global::System.Runtime.CompilerServices.Unsafe.AsPointer(in IFolderItemsAutomation.Vtable);
    /// <summary>
    /// The 16 bytes use Guid's byte-array layout, where the first three fields are little-endian.
    /// They must match the native interface's IID exactly, or QueryInterface requests will not
    /// match it.
    /// </summary>
    public static global::System.Guid Iid { get; } = new global::System.Guid(new byte[] { 224, 41, 65, 116, 229, 203, 206, 17, 131, 80, 68, 69, 83, 84, 0, 0 });
}

/// <summary>
/// Unlike the other automation interfaces here, this one declares no ABI_ entry points of its own:
/// only the vtable and the IDispatch placeholders.
/// </summary>
[global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
internal unsafe interface IFolderItemsAutomation : global::Windows.Win32.UI.Shell.FolderItems, global::Windows.Win32.System.Com.IDispatch
{
    /// <summary>
    /// FolderItemsInterfaceType hands out a pointer to this field, so it must stay a static
    /// readonly field of fixed address.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    public static readonly FolderItemsVtable Vtable;

    /// <summary>
    /// Present only to complete IDispatch; reaching it from managed code throws.
    /// </summary>
    void global::Windows.Win32.System.Com.IDispatch.__IDispatchPlaceholder1() => throw new global::System.Diagnostics.UnreachableException();
    void global::Windows.Win32.System.Com.IDispatch.__IDispatchPlaceholder2() => throw new global::System.Diagnostics.UnreachableException();
    void global::Windows.Win32.System.Com.IDispatch.__IDispatchPlaceholder3() => throw new global::System.Diagnostics.UnreachableException();
    void global::Windows.Win32.System.Com.IDispatch.__IDispatchPlaceholder4() => throw new global::System.Diagnostics.UnreachableException();
}

/// <summary>
/// Same role as FolderItemsInterfaceType, but for Folder: it points at IFolderAutomation's vtable.
/// </summary>
internal unsafe class FolderInterfaceType : global::System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    public static void** ManagedVirtualMethodTable => (void**)global::System.Runtime.CompilerServices.Unsafe.AsPointer(in IFolderAutomation.Vtable);
    /// <summary>
    /// A different byte sequence from the FolderItems IID, so the two interfaces stay distinct
    /// under QueryInterface.
    /// </summary>
    public static global::System.Guid Iid { get; } = new global::System.Guid(new byte[] { 96, 222, 203, 187, 255, 195, 206, 17, 131, 80, 68, 69, 83, 84, 0, 0 });
}

/// <summary>
/// The Folder wrappers forward a folder name plus options, or an item plus options, to the managed
/// Folder implementation.
/// </summary>
[global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
internal unsafe interface IFolderAutomation : global::Windows.Win32.UI.Shell.Folder, global::Windows.Win32.System.Com.IDispatch
{
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    public static readonly FolderVtable Vtable;

    /// <summary>
    /// Throws UnreachableException if managed code invokes it.
    /// </summary>
    void global::Windows.Win32.System.Com.IDispatch.__IDispatchPlaceholder1() => throw new global::System.Diagnostics.UnreachableException();
    void global::Windows.Win32.System.Com.IDispatch.__IDispatchPlaceholder2() => throw new global::System.Diagnostics.UnreachableException();
    void global::Windows.Win32.System.Com.IDispatch.__IDispatchPlaceholder3() => throw new global::System.Diagnostics.UnreachableException();
    void global::Windows.Win32.System.Com.IDispatch.__IDispatchPlaceholder4() => throw new global::System.Diagnostics.UnreachableException();
    /// <summary>
    /// Mixes both argument kinds: the name needs BSTR conversion, while the options variant passes
    /// through as is.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_NewFolder(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, char* __bName_native, global::System.Runtime.InteropServices.Marshalling.ComVariant vOptions)
    {
        // Kept at default until the conversion inside the try, so a failed conversion never
        // reaches NewFolder.
        global::Windows.Win32.Foundation.BSTR __bName_managed = default;
        try
        {
            __bName_managed = global::Windows.Win32.Foundation.InteropServices.BSTRMarshaller.ConvertToManaged(__bName_native);
            // The argument order matches the native signature: the name first, then the options
            // variant.
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.Folder>(__this_native).NewFolder(__bName_managed, vOptions);
            // Returning 0 tells the caller the folder call finished without an exception.
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            // An exception from NewFolder is reported as its HResult instead of propagating.
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
    /// <summary>
    /// Both variants are positional. Native callers supply the item first and the options second,
    /// so the parameters must keep this order.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_MoveHere(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, global::System.Runtime.InteropServices.Marshalling.ComVariant vItem, global::System.Runtime.InteropServices.Marshalling.ComVariant vOptions)
    {
        try
        {
            // Hands both variants to MoveHere without looking at them. What types they may hold is
            // decided by the managed method.
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.Folder>(__this_native).MoveHere(vItem, vOptions);
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            // Failures of the move become the exception's HResult.
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
    /// <summary>
    /// Same shape as ABI_MoveHere; the only difference is the managed method it calls.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_CopyHere(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, global::System.Runtime.InteropServices.Marshalling.ComVariant vItem, global::System.Runtime.InteropServices.Marshalling.ComVariant vOptions)
    {
        try
        {
            // vItem and vOptions keep the order the native caller used.
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.Folder>(__this_native).CopyHere(vItem, vOptions);
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            // A failed copy reaches the native caller only as this HRESULT.
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
}

/// <summary>
/// Pairs the IShellDispatch IID with IShellAutomation's pinned vtable.
/// </summary>
internal unsafe class ShellAutomationInterfaceType : global::System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    public static void** ManagedVirtualMethodTable => (void**)global::System.Runtime.CompilerServices.Unsafe.AsPointer(in IShellAutomation.Vtable);
    /// <summary>
    /// Must equal the native IShellDispatch IID byte for byte.
    /// </summary>
    public static global::System.Guid Iid { get; } = new global::System.Guid(new byte[] { 192, 21, 240, 216, 120, 194, 206, 17, 164, 158, 68, 69, 83, 84, 0, 0 });
}

/// <summary>
/// The largest wrapper set here. Most of its entry points take only the interface pointer; Open and
/// Explore take a variant, and ControlPanelItem takes a string.
/// </summary>
[global::System.Runtime.InteropServices.DynamicInterfaceCastableImplementation]
internal unsafe interface IShellAutomation : global::Windows.Win32.UI.Shell.IShellDispatch, global::Windows.Win32.System.Com.IDispatch
{
    /// <summary>
    /// ShellAutomationInterfaceType takes this field's address, which is why it is marked
    /// FixedAddressValueType.
    /// </summary>
    [global::System.Runtime.CompilerServices.FixedAddressValueType]
    public static readonly ShellAutomationVtable Vtable;

    /// <summary>
    /// Completes IDispatch; throws UnreachableException if managed code calls it.
    /// </summary>
    void global::Windows.Win32.System.Com.IDispatch.__IDispatchPlaceholder1() => throw new global::System.Diagnostics.UnreachableException();
    void global::Windows.Win32.System.Com.IDispatch.__IDispatchPlaceholder2() => throw new global::System.Diagnostics.UnreachableException();
    void global::Windows.Win32.System.Com.IDispatch.__IDispatchPlaceholder3() => throw new global::System.Diagnostics.UnreachableException();
    void global::Windows.Win32.System.Com.IDispatch.__IDispatchPlaceholder4() => throw new global::System.Diagnostics.UnreachableException();
    /// <summary>
    /// The directory arrives as a VARIANT, so callers may pass any variant type, and the managed
    /// Open decides how to read it.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_Open(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, global::System.Runtime.InteropServices.Marshalling.ComVariant vDir)
    {
        try
        {
            // GetInstance views the wrapped object as IShellDispatch, the interface this vtable
            // stands for.
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.IShellDispatch>(__this_native).Open(vDir);
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            // Failures opening the target come back as the exception's HResult.
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
    /// <summary>
    /// Same argument handling as ABI_Open: one variant passed through unchanged.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_Explore(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, global::System.Runtime.InteropServices.Marshalling.ComVariant vDir)
    {
        try
        {
            // Only the managed method differs from ABI_Open.
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.IShellDispatch>(__this_native).Explore(vDir);
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
    /// <summary>
    /// Takes no arguments beyond the interface pointer, so the only ways to fail are an exception
    /// from GetInstance or from MinimizeAll itself.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_MinimizeAll(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        try
        {
            // The call has no return value, so success is reported only through the 0 below.
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.IShellDispatch>(__this_native).MinimizeAll();
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
    /// <summary>
    /// The uppercase ALL in the name matches the IShellDispatch member exactly; a different casing
    /// would not bind to it.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_UndoMinimizeALL(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        try
        {
            // Forwards to the managed UndoMinimizeALL without arguments.
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.IShellDispatch>(__this_native).UndoMinimizeALL();
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
    /// <summary>
    /// No-argument wrapper; it returns 0 once FileRun returns without throwing.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_FileRun(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        try
        {
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.IShellDispatch>(__this_native).FileRun();
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
    /// <summary>
    /// No-argument wrapper following the same try, call, return 0 pattern.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_CascadeWindows(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        try
        {
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.IShellDispatch>(__this_native).CascadeWindows();
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
    /// <summary>
    /// Reports success as soon as the managed TileVertically returns.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_TileVertically(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        try
        {
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.IShellDispatch>(__this_native).TileVertically();
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
    /// <summary>
    /// Same pattern as ABI_TileVertically, calling TileHorizontally instead.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_TileHorizontally(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        try
        {
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.IShellDispatch>(__this_native).TileHorizontally();
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
    /// <summary>
    /// No-argument wrapper; an exception from ShutdownWindows becomes the returned HRESULT.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_ShutdownWindows(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        try
        {
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.IShellDispatch>(__this_native).ShutdownWindows();
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
    /// <summary>
    /// Forwards to Suspend and returns 0 once it returns without throwing.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_Suspend(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        try
        {
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.IShellDispatch>(__this_native).Suspend();
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
    /// <summary>
    /// No-argument wrapper around EjectPC.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_EjectPC(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        try
        {
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.IShellDispatch>(__this_native).EjectPC();
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
    /// <summary>
    /// No arguments cross the boundary; SetTime is called with none.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_SetTime(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        try
        {
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.IShellDispatch>(__this_native).SetTime();
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
    /// <summary>
    /// Forwards to TrayProperties.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_TrayProperties(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        try
        {
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.IShellDispatch>(__this_native).TrayProperties();
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
    /// <summary>
    /// No-argument wrapper around Help.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_Help(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        try
        {
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.IShellDispatch>(__this_native).Help();
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
    /// <summary>
    /// No-argument wrapper around FindFiles.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_FindFiles(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        try
        {
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.IShellDispatch>(__this_native).FindFiles();
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
    /// <summary>
    /// No-argument wrapper around FindComputer.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_FindComputer(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        try
        {
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.IShellDispatch>(__this_native).FindComputer();
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
    /// <summary>
    /// No-argument wrapper around RefreshMenu.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_RefreshMenu(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native)
    {
        try
        {
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.IShellDispatch>(__this_native).RefreshMenu();
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
    /// <summary>
    /// The only IShellDispatch wrapper that takes a string, so it uses the same BSTR step as
    /// put_Name and NewFolder.
    /// </summary>
    [global::System.Runtime.InteropServices.UnmanagedCallersOnly(CallConvs = new[] { typeof(global::System.Runtime.CompilerServices.CallConvMemberFunction) })]
    internal static int ABI_ControlPanelItem(global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch* __this_native, char* __bstrDir_native)
    {
        // Not freed here; the caller keeps ownership of the incoming BSTR.
        global::Windows.Win32.Foundation.BSTR __bstrDir_managed = default;
        try
        {
            // Converted inside the try so a conversion failure also becomes an HRESULT.
            __bstrDir_managed = global::Windows.Win32.Foundation.InteropServices.BSTRMarshaller.ConvertToManaged(__bstrDir_native);
            // The wrapped string is the only argument passed to ControlPanelItem.
            global::System.Runtime.InteropServices.ComWrappers.ComInterfaceDispatch.GetInstance<global::Windows.Win32.UI.Shell.IShellDispatch>(__this_native).ControlPanelItem(__bstrDir_managed);
            return 0;
        }
        catch (global::System.Exception __exception_native)
        {
            // Any exception from the conversion or the call ends here as a failure HRESULT.
            return global::System.Runtime.InteropServices.Marshalling.ExceptionAsHResultMarshaller<int>.ConvertToUnmanaged(__exception_native);
        }
    }
}

/// <summary>
/// Unlike the other three interface type classes, this one takes its vtable from IShellDispatch2Abi
/// instead of an ...Automation interface.
/// </summary>
internal unsafe class ShellDispatch2InterfaceType : global::System.Runtime.InteropServices.Marshalling.IIUnknownInterfaceType
{
    public static void** ManagedVirtualMethodTable => (void**)global::System.Runtime.CompilerServices.Unsafe.AsPointer(in IShellDispatch2Abi.Vtable);
    /// <summary>
    /// Its own 16-byte IID, distinct from the IShellDispatch one, so the two interfaces are told
    /// apart under QueryInterface.
    /// </summary>
    public static global::System.Guid Iid { get; } = new global::System.Guid(new byte[] { 44, 137, 198, 164, 169, 59, 210, 17, 157, 234, 0, 192, 79, 177, 97, 98 });
}
