using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.UI.Controls;
using Windows.Win32.UI.Shell;
using Windows.Win32.UI.Shell.Common;
using Windows.Win32.UI.Shell.PropertiesSystem;
using Windows.Win32.UI.WindowsAndMessaging;

namespace Windows.Win32;

/// <content>
/// Contains the <see cref="PInvoke"/> class.
/// </content>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal static class PInvoke
{
    [DllImport("COMCTL32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows6.0.6000")]
    internal static extern BOOL DestroyPropertySheetPage(HPROPSHEETPAGE param0);

    [DllImport("KERNEL32.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern BOOL CloseHandle(HANDLE hObject);

    [DllImport("OLEAUT32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    internal static extern void SysFreeString(BSTR bstrString);

    [DllImport("PROPSYS.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.1.2600")]
    internal static extern unsafe HRESULT PSGetNameFromPropertyKey(PROPERTYKEY* propkey, PWSTR* ppszCanonicalName);

    [DllImport("SHELL32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows6.0.6000")]
    internal static extern unsafe HRESULT SHGetNameFromIDList(ITEMIDLIST* pidl, SIGDN sigdnName, PWSTR* ppszName);

    [DllImport("USER32.dll", EntryPoint = "FindWindowExW", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern HWND FindWindowEx(HWND hWndParent, HWND hWndChildAfter, PCWSTR lpszClass, PCWSTR lpszWindow);

    [DllImport("USER32.dll", ExactSpelling = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern HWND GetForegroundWindow();

    [DllImport("USER32.dll", EntryPoint = "GetWindowTextW", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern int GetWindowText(HWND hWnd, PWSTR lpString, int nMaxCount);

    [DllImport("USER32.dll", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern BOOL DestroyMenu(HMENU hMenu);

    [DllImport("USER32.dll", EntryPoint = "GetClassNameW", ExactSpelling = true, SetLastError = true)]
    [DefaultDllImportSearchPaths(DllImportSearchPath.System32)]
    [SupportedOSPlatform("windows5.0")]
    internal static extern int GetClassName(HWND hWnd, PWSTR lpClassName, int nMaxCount);

    [SupportedOSPlatform("windows5.1.2600")]
    [OverloadResolutionPriority(1)]
    internal static unsafe HRESULT PSGetNameFromPropertyKey(in PROPERTYKEY propkey, out PWSTR ppszCanonicalName)
    {
        fixed (PWSTR* ppszCanonicalName_local = &ppszCanonicalName)
        fixed (PROPERTYKEY* propkey_local = &propkey)
        {
            var __result = PSGetNameFromPropertyKey(propkey_local, ppszCanonicalName_local);
            return __result;
        }
    }

    [SupportedOSPlatform("windows6.0.6000")]
    [OverloadResolutionPriority(1)]
    internal static unsafe HRESULT SHGetNameFromIDList(in ITEMIDLIST pidl, SIGDN sigdnName, out PWSTR ppszName)
    {
        fixed (PWSTR* ppszName_local = &ppszName)
        fixed (ITEMIDLIST* pidl_local = &pidl)
        {
            var __result = SHGetNameFromIDList(pidl_local, sigdnName, ppszName_local);
            return __result;
        }
    }

    [SupportedOSPlatform("windows5.0")]
    [OverloadResolutionPriority(1)]
    internal static unsafe HWND FindWindowEx(HWND hWndParent, HWND hWndChildAfter, string? lpszClass, string? lpszWindow)
    {
        fixed (char* lpszWindow_local = lpszWindow)
        fixed (char* lpszClass_local = lpszClass)
        {
            var __result = FindWindowEx(hWndParent, hWndChildAfter, lpszClass_local, lpszWindow_local);
            return __result;
        }
    }

    [SupportedOSPlatform("windows5.0")]
    internal static unsafe int GetWindowText(HWND hWnd, Span<char> lpString)
    {
        fixed (char* lpString_local = &lpString.GetPinnableReference())
        {
            var __result = GetWindowText(hWnd, lpString_local, lpString.Length);
            return __result;
        }
    }

    [SupportedOSPlatform("windows5.0")]
    internal static unsafe int GetClassName(HWND hWnd, Span<char> lpClassName)
    {
        fixed (char* lpClassName_local = &lpClassName.GetPinnableReference())
        {
            var __result = GetClassName(hWnd, lpClassName_local, lpClassName.Length);
            return __result;
        }
    }

    internal const uint CSIDL_DESKTOP = 0x00000000;

    internal static readonly Guid SID_STopLevelBrowser = new Guid(0x4C96BE40, 0x915C, 0x11CF, 0x99, 0xD3, 0x00, 0xAA, 0x00, 0x4A, 0xE8, 0x37);
}
