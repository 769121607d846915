// The vtable layouts that ShellAutomationComWrappers.cs names, written by hand: one pointer-sized
// slot for each method of the interface, IUnknown's three and IDispatch's four first. As in that
// file, nothing fills them in or registers them.
using System.Runtime.CompilerServices;

/// <summary>FolderItem: 7 + 17 slots.</summary>
[InlineArray(24)]
internal struct FolderItemVtable
{
    private nint _slot;
}

/// <summary>FolderItems: 7 + 5 slots.</summary>
[InlineArray(12)]
internal struct FolderItemsVtable
{
    private nint _slot;
}

/// <summary>Folder: 7 + 10 slots.</summary>
[InlineArray(17)]
internal struct FolderVtable
{
    private nint _slot;
}

/// <summary>IShellDispatch: 7 + 23 slots.</summary>
[InlineArray(30)]
internal struct ShellAutomationVtable
{
    private nint _slot;
}

/// <summary>IShellDispatch2: the 30 slots of IShellDispatch + 9.</summary>
[InlineArray(39)]
internal struct ShellDispatch2Vtable
{
    private nint _slot;
}

internal static class IShellDispatch2Abi
{
    [FixedAddressValueType]
    public static readonly ShellDispatch2Vtable Vtable;
}
