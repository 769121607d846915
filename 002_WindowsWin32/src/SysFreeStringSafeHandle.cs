using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;

namespace Windows.Win32;

/// <summary>
/// Represents a Win32 handle that can be closed with <see cref="PInvoke.SysFreeString(BSTR)"/>.
/// </summary>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal class SysFreeStringSafeHandle : SafeHandle
{
    internal SysFreeStringSafeHandle()
        : base(INVALID_HANDLE_VALUE, true)
    { }

    internal SysFreeStringSafeHandle(IntPtr preexistingHandle, bool ownsHandle = true)
        : base(INVALID_HANDLE_VALUE, ownsHandle)
    {
        SetHandle(preexistingHandle);
    }

    public override bool IsInvalid => handle == INVALID_HANDLE_VALUE;

    protected override bool ReleaseHandle()
    {
        PInvoke.SysFreeString((BSTR)handle);
        return true;
    }
    
    private static readonly IntPtr INVALID_HANDLE_VALUE = new IntPtr(0L);
}
