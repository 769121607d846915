/*
 * Declares native entry points into Windows system DLLs (COM memory and activation, window lookup
 * and text, shell item IDs and launching, handle and registry cleanup) and wraps the pointer-based
 * ones in managed overloads. Each wrapper pins its managed arguments with fixed, passes the raw
 * pointers to the matching extern declaration, and returns the native result unchanged. Nothing is
 * converted into exceptions, so callers must check every BOOL, HRESULT or WIN32_ERROR themselves.
 * Several calls hand back native memory or handles (shell IDs, returned strings, process handles,
 * menus, keys) that the caller must later release through the free and close functions declared
 * here.
 */
namespace Windows.Win32 {

	/// <summary>
	///  Contains the CsWin32 generated P/Invoke methods.
	/// </summary>
	[global::System.CodeDom.Compiler.GeneratedCode("Microsoft.Windows.CsWin32", "0.3.269+368685089b.RR")]
	[global::System.Diagnostics.CodeAnalysis.SuppressMessageAttribute("Style", "IDE1006:Naming Styles", Justification = "Generated code.")]
	internal static partial class PInvoke {
		/// <summary>
		/// Shell folder ID 0 names the virtual desktop, the root of the shell namespace; it is
		/// declared uint so it can be passed where the native API takes an unsigned folder ID.
		/// </summary>
		internal const uint CSIDL_DESKTOP = 0x0;

		/// <summary>
		/// Frees a block from the COM task allocator. This is the release call for the strings
		/// returned by PSGetNameFromPropertyKey and SHGetNameFromIDList and for the item ID list
		/// returned by SHParseDisplayName. A null pointer is accepted and does nothing.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches Windows API name")]
		[global::System.Runtime.InteropServices.LibraryImport("OLE32.dll")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPaths(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		internal static unsafe partial void CoTaskMemFree([global::System.Runtime.InteropServices.Optional] void* pv);

		/// <summary>
		/// Closes a kernel handle, for example a process handle returned in SHELLEXECUTEINFOW. It
		/// returns a zero BOOL on failure, and SetLastError = true captures the error code right
		/// after the call so it can be read later through Marshal.GetLastPInvokeError.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2101:Specify marshaling for P/Invoke string arguments", Justification = "Windows APIs are Unicode.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches Windows API name")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "This generated code is intentionally using the exact signature of the Windows API definition.")]
		[global::System.Runtime.InteropServices.LibraryImport("KERNEL32.dll", SetLastError = true)]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPaths(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		internal static unsafe partial Windows.Win32.Foundation.BOOL CloseHandle(Windows.Win32.Foundation.HANDLE hObject);

		/// <summary>
		/// Drops one reference on a loaded module. The module is unloaded only when its reference
		/// count reaches zero. A zero BOOL means failure, with the error captured.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2101:Specify marshaling for P/Invoke string arguments", Justification = "Windows APIs are Unicode.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches Windows API name")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "This generated code is intentionally using the exact signature of the Windows API definition.")]
		[global::System.Runtime.InteropServices.LibraryImport("KERNEL32.dll", SetLastError = true)]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPaths(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
		internal static unsafe partial Windows.Win32.Foundation.BOOL FreeLibrary(Windows.Win32.Foundation.HMODULE hLibModule);

		/// <summary>
		/// Managed form of the window search. OverloadResolutionPriority(1) makes the compiler
		/// choose this overload when a call could bind to either form, so callers can pass plain
		/// strings.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches Windows API name")]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
		internal static unsafe Windows.Win32.Foundation.HWND FindWindowEx([global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.HWND hWndParent, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.HWND hWndChildAfter, [global::System.Runtime.InteropServices.Optional] string lpszClass, [global::System.Runtime.InteropServices.Optional] string lpszWindow)
		{
			// The two fixed statements pin the strings only for the duration of the native call. A
			// null string yields a null pointer, which the native search treats as matching any
			// class or any title.
			fixed (char* __lpszWindow_native = lpszWindow)
			fixed (char* __lpszClass_native = lpszClass)
			{
				// A null parent searches top-level windows, and a null hWndChildAfter starts from
				// the first child. The result is the next matching window, or a null HWND if none
				// matches.
				return FindWindowEx(hWndParent, hWndChildAfter, __lpszClass_native, __lpszWindow_native);
			}
		}

		/// <summary>
		/// Bound to the wide-character export, so the PCWSTR arguments must be UTF-16 and
		/// null-terminated; both pinned .NET strings meet this. Failure is reported only through
		/// the captured last error.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches Windows API name")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "This generated code is intentionally using the exact signature of the Windows API definition.")]
		[global::System.Runtime.InteropServices.LibraryImport("USER32.dll", EntryPoint = "FindWindowExW", SetLastError = true)]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPaths(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		internal static unsafe partial Windows.Win32.Foundation.HWND FindWindowEx([global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.HWND hWndParent, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.HWND hWndChildAfter, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.PCWSTR lpszClass, [global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.PCWSTR lpszWindow);

		/// <summary>
		/// Returns the window the user is working in. It can return a null HWND, for example while
		/// activation is moving between windows, so callers must handle that case.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches Windows API name")]
		[global::System.Runtime.InteropServices.LibraryImport("USER32.dll")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPaths(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		internal static unsafe partial Windows.Win32.Foundation.HWND GetForegroundWindow();

		/// <summary>
		/// Span overload: the span's Length is passed as the buffer capacity, so the caller chooses
		/// the size by allocating the span.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches Windows API name")]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		internal static unsafe int GetWindowText(Windows.Win32.Foundation.HWND hWnd, global::System.Span<char> lpString)
		{
			// An empty span gives a null reference here, and therefore a null pointer with a count
			// of 0, so nothing is written.
			fixed (char* __lpString_native = &lpString.GetPinnableReference())
			{
				// At most Length - 1 characters are copied, followed by a terminator. The return
				// value is the number of characters copied, excluding the terminator. For a
				// 256-character span, a 300-character title comes back as 255 characters with a
				// return of 255. A return of 0 means no title or failure, and callers should slice
				// the span to the returned count.
				return GetWindowText(hWnd, __lpString_native, lpString.Length);
			}
		}

		/// <summary>
		/// Wide-character export taking an explicit capacity. The last error is captured, because a
		/// return of 0 alone does not tell an empty title apart from a failure.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2101:Specify marshaling for P/Invoke string arguments", Justification = "Windows APIs are Unicode.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches Windows API name")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "This generated code is intentionally using the exact signature of the Windows API definition.")]
		[global::System.Runtime.InteropServices.LibraryImport("USER32.dll", EntryPoint = "GetWindowTextW", SetLastError = true)]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPaths(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		internal static unsafe partial int GetWindowText(Windows.Win32.Foundation.HWND hWnd, Windows.Win32.Foundation.PWSTR lpString, int nMaxCount);

		/// <summary>
		/// Frees a menu handle and the resources it owns. Its result is a BOOL, and the last error
		/// is captured on failure.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2101:Specify marshaling for P/Invoke string arguments", Justification = "Windows APIs are Unicode.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches Windows API name")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "This generated code is intentionally using the exact signature of the Windows API definition.")]
		[global::System.Runtime.InteropServices.LibraryImport("USER32.dll", SetLastError = true)]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPaths(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		internal static unsafe partial Windows.Win32.Foundation.BOOL DestroyMenu(Windows.Win32.UI.WindowsAndMessaging.HMENU hMenu);

		/// <summary>
		/// Span overload of the class-name query; as with GetWindowText, the span length becomes
		/// nMaxCount.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches Windows API name")]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		internal static unsafe int GetClassName(Windows.Win32.Foundation.HWND hWnd, global::System.Span<char> lpClassName)
		{
			// The same empty-span rule applies: a null pointer and a count of 0.
			fixed (char* __lpClassName_native = &lpClassName.GetPinnableReference())
			{
				// Returns the number of characters written, excluding the terminator, or 0 on
				// failure. Names longer than Length - 1 are cut off, so the span must be large
				// enough for the class names being compared.
				return GetClassName(hWnd, __lpClassName_native, lpClassName.Length);
			}
		}

		/// <summary>
		/// Wide-character export; a 0 return is the failure signal, with the error captured.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2101:Specify marshaling for P/Invoke string arguments", Justification = "Windows APIs are Unicode.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches Windows API name")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "This generated code is intentionally using the exact signature of the Windows API definition.")]
		[global::System.Runtime.InteropServices.LibraryImport("USER32.dll", EntryPoint = "GetClassNameW", SetLastError = true)]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPaths(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		internal static unsafe partial int GetClassName(Windows.Win32.Foundation.HWND hWnd, Windows.Win32.Foundation.PWSTR lpClassName, int nMaxCount);

		/// <summary>
		/// Frees a BSTR. A null BSTR is accepted and does nothing.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2101:Specify marshaling for P/Invoke string arguments", Justification = "Windows APIs are Unicode.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches Windows API name")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "This generated code is intentionally using the exact signature of the Windows API definition.")]
		[global::System.Runtime.InteropServices.LibraryImport("OLEAUT32.dll")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPaths(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		internal static unsafe partial void SysFreeString([global::System.Runtime.InteropServices.Optional] Windows.Win32.Foundation.BSTR bstrString);

		/// <summary>
		/// Destroys a property sheet page handle, which is needed for a page that was never added
		/// to a sheet. The result is a BOOL.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2101:Specify marshaling for P/Invoke string arguments", Justification = "Windows APIs are Unicode.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches Windows API name")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "This generated code is intentionally using the exact signature of the Windows API definition.")]
		[global::System.Runtime.InteropServices.LibraryImport("COMCTL32.dll")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPaths(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		internal static unsafe partial Windows.Win32.Foundation.BOOL DestroyPropertySheetPage(Windows.Win32.UI.Controls.HPROPSHEETPAGE param0);

		/// <summary>
		/// `in` passes the key by reference, so fixed takes the caller's own storage and no copy is
		/// made.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
		internal static unsafe Windows.Win32.Foundation.HRESULT PSGetNameFromPropertyKey(in Windows.Win32.Foundation.PROPERTYKEY propkey, out Windows.Win32.Foundation.PWSTR ppszCanonicalName)
		{
			// ppszCanonicalName is an out parameter, so its address is the caller's variable;
			// pinning it lets the native call write the returned string pointer straight into it.
			fixed (Windows.Win32.Foundation.PWSTR* __ppszCanonicalName_native = &ppszCanonicalName)
			fixed (Windows.Win32.Foundation.PROPERTYKEY* __propkey_native = &propkey)
			{
				// On success the returned name is allocated with the COM task allocator and must
				// be released with CoTaskMemFree. On a failing HRESULT the pointer must not be
				// used.
				return PSGetNameFromPropertyKey(__propkey_native, __ppszCanonicalName_native);
			}
		}

		/// <summary>
		/// Native declaration; its result is an HRESULT, so SetLastError is not needed.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2101:Specify marshaling for P/Invoke string arguments", Justification = "Windows APIs are Unicode.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches Windows API name")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "This generated code is intentionally using the exact signature of the Windows API definition.")]
		[global::System.Runtime.InteropServices.LibraryImport("PROPSYS.dll")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPaths(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
		internal static unsafe partial Windows.Win32.Foundation.HRESULT PSGetNameFromPropertyKey(Windows.Win32.Foundation.PROPERTYKEY* propkey, Windows.Win32.Foundation.PWSTR* ppszCanonicalName);

		/// <summary>
		/// Generic activation helper that asks for the interface identified by typeof(T).GUID, so T
		/// should be a COM interface type that carries its IID.
		/// </summary>
		internal static Windows.Win32.Foundation.HRESULT CoCreateInstance<T>(in global::System.Guid rclsid, object? pUnkOuter, Windows.Win32.System.Com.CLSCTX dwClsContext, out T ppv)
			where T : class
		{
			// The non-generic overload is called with the class ID, the optional aggregation
			// object and the server context. The result object is received as object.
			var __retVal = PInvoke.CoCreateInstance(in rclsid, pUnkOuter, dwClsContext, typeof(T).GUID, out var __ppv);
			// The cast is a plain reference cast: a null result stays null, and an object that is
			// not a T throws InvalidCastException. The null-forgiving operator only silences
			// analysis, so ppv can still be null when the HRESULT reports failure.
			ppv = (T?)__ppv!;
			return __retVal;
		}

		/// <summary>
		/// Pins both GUIDs passed by `in` so their addresses can be given to the native call. The
		/// priority attribute prefers this overload over the pointer form.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
		internal static unsafe Windows.Win32.Foundation.HRESULT CoCreateInstance(in global::System.Guid rclsid, [global::System.Runtime.InteropServices.Optional] object? pUnkOuter, Windows.Win32.System.Com.CLSCTX dwClsContext, in global::System.Guid riid, out object ppv)
		{
			// Both fixed statements take the address of the caller's Guid storage directly, so no
			// copy is made.
			fixed (global::System.Guid* __riid_native = &riid)
			fixed (global::System.Guid* __rclsid_native = &rclsid)
			{
				// The out object is forwarded unchanged; the marshalling on the extern declaration
				// turns the returned interface pointer into a managed object.
				return CoCreateInstance(__rclsid_native, pUnkOuter, dwClsContext, __riid_native, out ppv);
			}
		}

		/// <summary>
		/// Both object parameters are marshalled as COM interface pointers. A null pUnkOuter means
		/// the object is created without aggregation.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches Windows API name")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "This generated code is intentionally using the exact signature of the Windows API definition.")]
		[global::System.Runtime.InteropServices.LibraryImport("OLE32.dll")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPaths(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		internal static unsafe partial Windows.Win32.Foundation.HRESULT CoCreateInstance(global::System.Guid* rclsid, [global::System.Runtime.InteropServices.Optional] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object? pUnkOuter, Windows.Win32.System.Com.CLSCTX dwClsContext, global::System.Guid* riid, [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] out object ppv);

		/// <summary>
		/// `in` passes the caller's ITEMIDLIST by reference. An item ID list runs past the struct's
		/// declared size, so callers must pass the list itself (for example `*pidl`) rather than a
		/// copied value, or only its first part would be handed on.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
		internal static unsafe Windows.Win32.Foundation.HRESULT SHGetNameFromIDList(in Windows.Win32.UI.Shell.Common.ITEMIDLIST pidl, Windows.Win32.UI.Shell.SIGDN sigdnName, out Windows.Win32.Foundation.PWSTR ppszName)
		{
			// Pins the caller's out variable so the native call writes the name pointer directly
			// into it.
			fixed (Windows.Win32.Foundation.PWSTR* __ppszName_native = &ppszName)
			fixed (Windows.Win32.UI.Shell.Common.ITEMIDLIST* __pidl_native = &pidl)
			{
				// sigdnName selects which form of the name is produced. On success the string is
				// allocated with the COM task allocator and must be freed with CoTaskMemFree.
				return SHGetNameFromIDList(__pidl_native, sigdnName, __ppszName_native);
			}
		}

		/// <summary>
		/// Native declaration; failure is reported only through the HRESULT.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2101:Specify marshaling for P/Invoke string arguments", Justification = "Windows APIs are Unicode.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches Windows API name")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "This generated code is intentionally using the exact signature of the Windows API definition.")]
		[global::System.Runtime.InteropServices.LibraryImport("SHELL32.dll")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPaths(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows6.0.6000")]
		internal static unsafe partial Windows.Win32.Foundation.HRESULT SHGetNameFromIDList(Windows.Win32.UI.Shell.Common.ITEMIDLIST* pidl, Windows.Win32.UI.Shell.SIGDN sigdnName, Windows.Win32.Foundation.PWSTR* ppszName);

		/// <summary>
		/// Converts an item ID list to a file system path. The native call receives no buffer
		/// length, so the span must hold at least MAX_PATH (260) characters.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
		internal static unsafe Windows.Win32.Foundation.BOOL SHGetPathFromIDList(in Windows.Win32.UI.Shell.Common.ITEMIDLIST pidl, global::System.Span<char> pszPath)
		{
			// Pins the span and the caller's ITEMIDLIST in place; the ITEMIDLIST rule described
			// for SHGetNameFromIDList applies here too.
			fixed (char* __pszPath_native = &pszPath.GetPinnableReference())
			fixed (Windows.Win32.UI.Shell.Common.ITEMIDLIST* __pidl_native = &pidl)
			{
				// Returns a zero BOOL when the item has no file system path, for example a virtual
				// folder. The span contents are then not a usable path.
				return SHGetPathFromIDList(__pidl_native, __pszPath_native);
			}
		}

		/// <summary>
		/// Wide-character export; it does not set a captured last error, so the BOOL is the only
		/// failure signal.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2101:Specify marshaling for P/Invoke string arguments", Justification = "Windows APIs are Unicode.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches Windows API name")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "This generated code is intentionally using the exact signature of the Windows API definition.")]
		[global::System.Runtime.InteropServices.LibraryImport("SHELL32.dll", EntryPoint = "SHGetPathFromIDListW")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPaths(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
		internal static unsafe partial Windows.Win32.Foundation.BOOL SHGetPathFromIDList(Windows.Win32.UI.Shell.Common.ITEMIDLIST* pidl, Windows.Win32.Foundation.PWSTR pszPath);

		/// <summary>
		/// Parses a path or shell name into an item ID list and also returns the attributes
		/// requested in sfgaoIn through psfgaoOut.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
		internal static unsafe Windows.Win32.Foundation.HRESULT SHParseDisplayName(string pszName, [global::System.Runtime.InteropServices.Optional] Windows.Win32.System.Com.IBindCtx? pbc, out Windows.Win32.UI.Shell.Common.ITEMIDLIST* ppidl, uint sfgaoIn, out uint psfgaoOut)
		{
			// All three fixed statements pin caller storage, so both out values are written
			// directly into the caller's variables.
			fixed (uint* __psfgaoOut_native = &psfgaoOut)
			fixed (Windows.Win32.UI.Shell.Common.ITEMIDLIST** __ppidl_native = &ppidl)
			fixed (char* __pszName_native = pszName)
			{
				// On success *ppidl is allocated with the COM task allocator and must be freed
				// with CoTaskMemFree once the caller is done with it. The optional bind context is
				// passed on as an interface pointer.
				return SHParseDisplayName(__pszName_native, pbc, __ppidl_native, sfgaoIn, __psfgaoOut_native);
			}
		}

		/// <summary>
		/// Same as the overload above, but for callers that need no attributes back.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
		internal static unsafe Windows.Win32.Foundation.HRESULT SHParseDisplayName(string pszName, [global::System.Runtime.InteropServices.Optional] Windows.Win32.System.Com.IBindCtx? pbc, out Windows.Win32.UI.Shell.Common.ITEMIDLIST* ppidl, uint sfgaoIn)
		{
			// Only the output list and the name are pinned; there is no attribute variable.
			fixed (Windows.Win32.UI.Shell.Common.ITEMIDLIST** __ppidl_native = &ppidl)
			fixed (char* __pszName_native = pszName)
			{
				// Passing null for psfgaoOut tells the native call that no attributes are to be
				// written.
				return SHParseDisplayName(__pszName_native, pbc, __ppidl_native, sfgaoIn, null);
			}
		}

		/// <summary>
		/// Native declaration; the bind context is declared as object and marshalled as an
		/// interface, so the IBindCtx? wrappers can pass it through as is.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2101:Specify marshaling for P/Invoke string arguments", Justification = "Windows APIs are Unicode.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches Windows API name")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "This generated code is intentionally using the exact signature of the Windows API definition.")]
		[global::System.Runtime.InteropServices.LibraryImport("SHELL32.dll")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPaths(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
		internal static unsafe partial Windows.Win32.Foundation.HRESULT SHParseDisplayName(Windows.Win32.Foundation.PCWSTR pszName, [global::System.Runtime.InteropServices.Optional] [global::System.Runtime.InteropServices.MarshalAs(global::System.Runtime.InteropServices.UnmanagedType.Interface)] object? pbc, Windows.Win32.UI.Shell.Common.ITEMIDLIST** ppidl, uint sfgaoIn, [global::System.Runtime.InteropServices.Optional] uint* psfgaoOut);

		/// <summary>
		/// Opens a folder window and selects the cidl items in apidl, each relative to pidlFolder.
		/// When cidl is 0, pidlFolder must be a full list naming one item, whose parent folder is
		/// opened with that item selected.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
		internal static unsafe Windows.Win32.Foundation.HRESULT SHOpenFolderAndSelectItems(in Windows.Win32.UI.Shell.Common.ITEMIDLIST pidlFolder, uint cidl, [global::System.Runtime.InteropServices.Optional] Windows.Win32.UI.Shell.Common.ITEMIDLIST** apidl, uint dwFlags)
		{
			// Pins the caller's ITEMIDLIST, which must be the list itself and not a copy; apidl is
			// already a pointer and is passed through.
			fixed (Windows.Win32.UI.Shell.Common.ITEMIDLIST* __pidlFolder_native = &pidlFolder)
			{
				// dwFlags holds the open options. The HRESULT is returned unchanged, and the ID
				// lists stay owned by the caller.
				return SHOpenFolderAndSelectItems(__pidlFolder_native, cidl, apidl, dwFlags);
			}
		}

		/// <summary>
		/// Native declaration; it reports failure only through the HRESULT.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches Windows API name")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2101:Specify marshaling for P/Invoke string arguments", Justification = "Windows APIs are Unicode.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "This generated code is intentionally using the exact signature of the Windows API definition.")]
		[global::System.Runtime.InteropServices.LibraryImport("SHELL32.dll")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPaths(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
		internal static unsafe partial Windows.Win32.Foundation.HRESULT SHOpenFolderAndSelectItems(Windows.Win32.UI.Shell.Common.ITEMIDLIST* pidlFolder, uint cidl, [global::System.Runtime.InteropServices.Optional] Windows.Win32.UI.Shell.Common.ITEMIDLIST** apidl, uint dwFlags);

		/// <summary>
		/// `ref` lets the native call update the caller's struct in place, for example the instance
		/// and process handle fields. The caller must set cbSize to the struct's size before
		/// calling.
		/// </summary>
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
		[global::System.Runtime.CompilerServices.OverloadResolutionPriority(1)]
		internal static unsafe Windows.Win32.Foundation.BOOL ShellExecuteEx(ref Windows.Win32.UI.Shell.SHELLEXECUTEINFOW pExecInfo)
		{
			// Pins the struct so its address stays valid while the native call reads its fields
			// and writes its outputs.
			fixed (Windows.Win32.UI.Shell.SHELLEXECUTEINFOW* __pExecInfo_native = &pExecInfo)
			{
				// Returns a zero BOOL on failure, with the error captured. Any process handle
				// returned in the struct belongs to the caller and must be closed with
				// CloseHandle.
				return ShellExecuteEx(__pExecInfo_native);
			}
		}

		/// <summary>
		/// Wide-character export, so every string pointer inside SHELLEXECUTEINFOW must point to
		/// UTF-16 text.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2101:Specify marshaling for P/Invoke string arguments", Justification = "Windows APIs are Unicode.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches Windows API name")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "This generated code is intentionally using the exact signature of the Windows API definition.")]
		[global::System.Runtime.InteropServices.LibraryImport("SHELL32.dll", EntryPoint = "ShellExecuteExW", SetLastError = true)]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPaths(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.1.2600")]
		internal static unsafe partial Windows.Win32.Foundation.BOOL ShellExecuteEx(Windows.Win32.UI.Shell.SHELLEXECUTEINFOW* pExecInfo);

		/// <summary>
		/// Closes an open registry key. The error code is the return value itself, with 0 meaning
		/// success, so no last error is captured.
		/// </summary>
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Usage", "CA2101:Specify marshaling for P/Invoke string arguments", Justification = "Windows APIs are Unicode.")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE1006:Naming Styles", Justification = "Matches Windows API name")]
		[global::System.Diagnostics.CodeAnalysis.SuppressMessage("Style", "IDE0060:Remove unused parameter", Justification = "This generated code is intentionally using the exact signature of the Windows API definition.")]
		[global::System.Runtime.InteropServices.LibraryImport("ADVAPI32.dll")]
		[global::System.Runtime.InteropServices.DefaultDllImportSearchPaths(global::System.Runtime.InteropServices.DllImportSearchPath.System32)]
		[global::System.Runtime.Versioning.SupportedOSPlatform("windows5.0")]
		internal static unsafe partial Windows.Win32.Foundation.WIN32_ERROR RegCloseKey(Windows.Win32.System.Registry.HKEY hKey);

		/// <summary>
		/// Service identifier passed to a COM service provider to reach the top-level browser. It
		/// is static readonly because a Guid cannot be const, so it is built once when the class is
		/// initialised.
		/// </summary>
		internal static readonly global::System.Guid SID_STopLevelBrowser = new global::System.Guid(0x4C96BE40, 0x915C, 0x11CF, 0x99, 0xD3, 0x00, 0xAA, 0x00, 0x4A, 0xE8, 0x37);
	}
}
