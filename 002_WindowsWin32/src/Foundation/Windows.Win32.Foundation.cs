// Windows.Win32.Foundation typedefs in the style of the CsWin32 generator, written by hand with the
// members that the library's files use.
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;

namespace Windows.Win32.Foundation
{
    /// <summary>A length-prefixed OLE string; the length in bytes sits just before <see cref="Value"/>.</summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal readonly unsafe struct BSTR
    {
        internal readonly char* Value;

        internal BSTR(char* value) => Value = value;

        public static explicit operator BSTR(nint value) => new((char*)value);

        public static explicit operator nint(BSTR value) => (nint)value.Value;

        internal int Length => Value is null ? 0 : checked((int)(*((uint*)Value - 1) / 2));

        public override string? ToString() => Value is null ? null : new string(Value, 0, Length);
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal readonly unsafe struct PWSTR
    {
        internal readonly char* Value;

        internal PWSTR(char* value) => Value = value;

        public static implicit operator PWSTR(char* value) => new(value);

        /// <summary>The characters before the terminating null.</summary>
        internal int Length => Value is null ? 0 : new ReadOnlySpan<char>(Value, int.MaxValue).IndexOf('\0');

        public override string? ToString() => Value is null ? null : new string(Value);
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal readonly unsafe struct PCWSTR
    {
        internal readonly char* Value;

        internal PCWSTR(char* value) => Value = value;

        public static implicit operator PCWSTR(char* value) => new(value);
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal readonly unsafe struct HWND
    {
        internal readonly void* Value;

        internal HWND(void* value) => Value = value;

        internal static HWND Null => default;

        internal bool IsNull => Value == default;

        public static implicit operator nint(HWND value) => (nint)value.Value;

        public static explicit operator HWND(nint value) => new((void*)value);
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal readonly struct HRESULT
    {
        internal readonly int Value;

        internal bool Succeeded => Value >= 0;

        /// <summary>Throws the exception that stands for a failure code; returns this value otherwise.</summary>
        internal HRESULT ThrowOnFailure()
        {
            Marshal.ThrowExceptionForHR(Value);
            return this;
        }
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal readonly struct BOOL
    {
        internal readonly int Value;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal readonly struct VARIANT_BOOL
    {
        internal readonly short Value;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal readonly struct SHANDLE_PTR
    {
        internal readonly nint Value;

        public static explicit operator nint(SHANDLE_PTR value) => value.Value;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal readonly unsafe struct HANDLE
    {
        internal readonly void* Value;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal readonly unsafe struct HMODULE
    {
        internal readonly void* Value;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal readonly struct LPARAM
    {
        internal readonly nint Value;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal struct RECT
    {
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal struct PROPERTYKEY
    {
        internal Guid fmtid;
        internal uint pid;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal enum WIN32_ERROR : uint
    {
    }
}

namespace Windows.Win32.Foundation.InteropServices
{
    /// <summary>Turns the native string pointer that a COM call hands over into a <see cref="BSTR"/>.</summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.269+368685089b.RR")]
    internal static unsafe class BSTRMarshaller
    {
        internal static BSTR ConvertToManaged(char* unmanaged) => new(unmanaged);
    }
}

namespace Windows.Win32
{
    /// <summary>The first element of an array that runs on past the end of its struct.</summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal struct VariableLengthInlineArray<T>
        where T : unmanaged
    {
        internal T e0;
    }
}
