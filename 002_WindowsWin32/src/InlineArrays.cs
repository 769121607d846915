using System;
using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;

namespace Windows.Win32;

internal struct __byte_6
{
    private const int SpanLength = 6; // length of the fixed buffer
    internal FixedBuffer Value;
    internal readonly int Length => SpanLength;
    [UnscopedRef]
    internal Span<byte> AsSpan() => MemoryMarshal.CreateSpan(ref Value.FixedElementField, SpanLength);
    [UnscopedRef]
    internal readonly ReadOnlySpan<byte> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(in Unsafe.AsRef(in Value.FixedElementField), SpanLength);
    internal readonly bool Equals(ReadOnlySpan<byte> value) => AsReadOnlySpan().SequenceEqual(value);

    public static implicit operator __byte_6(ReadOnlySpan<byte> value)
    {
        __byte_6 result;
        Unsafe.SkipInit(out result);
        value.CopyTo(result.AsSpan());
        int remaining = value.Length;
        result.AsSpan().Slice(remaining, SpanLength - remaining).Clear();
        return result;
    }

    [StructLayout(LayoutKind.Sequential, Size = 6)]
    public struct FixedBuffer
    {
        public byte FixedElementField;
    }
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal static class InlineArrayIndexerExtensions
{
    internal static ReadOnlySpan<char> SliceAtNull(this ReadOnlySpan<char> value)
    {
        int index = value.IndexOf('\0');
        return index < 0 ? value : value[0..index];
    }
}

internal struct __int_6
{
    private const int SpanLength = 6; // length of the fixed buffer
    internal FixedBuffer Value;
    internal readonly int Length => SpanLength;
    [UnscopedRef]
    internal Span<int> AsSpan() => MemoryMarshal.CreateSpan(ref Value.FixedElementField, SpanLength);
    [UnscopedRef]
    internal readonly ReadOnlySpan<int> AsReadOnlySpan() => MemoryMarshal.CreateReadOnlySpan(in Unsafe.AsRef(in Value.FixedElementField), SpanLength);
    internal readonly bool Equals(ReadOnlySpan<int> value) => AsReadOnlySpan().SequenceEqual(value);

    public static implicit operator __int_6(ReadOnlySpan<int> value)
    {
        __int_6 result;
        Unsafe.SkipInit(out result);
        value.CopyTo(result.AsSpan());
        int remaining = value.Length;
        result.AsSpan().Slice(remaining, SpanLength - remaining).Clear();
        return result;
    }

    [StructLayout(LayoutKind.Sequential, Size = 24)]
    public struct FixedBuffer
    {
        public int FixedElementField;
    }
}
