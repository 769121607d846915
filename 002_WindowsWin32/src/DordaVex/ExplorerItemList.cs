using System.Collections;
using System.Runtime.InteropServices;
using Windows.Win32;
using Windows.Win32.UI.Shell;

namespace DordaVex;

/// <summary>
/// Represents a read-only list of items in the explorer window.
/// </summary>
public class ExplorerItemList
    : IReadOnlyList<string>
{
    /// <summary>
    /// Array to store the file list for the explorer window
    /// </summary>
    private string[] Items { get; init; }
    private IShellItemArray? ShellItemArray { get; init; }

    /// <summary>
    /// Gets the number of file paths contained in the explorer window.
    /// </summary>
    public int Count { get; }

    /// <summary>
    /// Gets the file path from the explorer window.
    /// </summary>
    /// <param name="index">The index of the file path to retrieve.</param>
    /// <returns>The file path at the specified index.</returns>
    /// <exception cref="IndexOutOfRangeException">Thrown when the specified
    /// index is out of bounds of the file list.</exception>
    public unsafe string this[int index]
    {
        get
        {
            // Entries start as null and are filled on first read, so each item costs one COM call
            // at most. A negative or too-large index throws here, before it is cast to uint.
            if (string.IsNullOrEmpty(Items[index]))
            {
                if (ShellItemArray is null)
                {
                    return string.Empty;
                }

                ShellItemArray.GetItemAt((uint)index, out var item);
                // This is the same display-name form as EnumItems, so the indexer and the
                // enumerator yield identical strings.
                item.GetDisplayName(SIGDN.SIGDN_DESKTOPABSOLUTEPARSING, out var pwstr);
                Items[index] ??= pwstr.ToString();
                // The shell allocated the name with CoTaskMemAlloc.
                Marshal.FreeCoTaskMem((nint)pwstr.Value);
            }
            return Items[index];
        }
    }

    /// <summary>
    /// Initializes a new instance of the <see cref="ExplorerItemList"/> 
    /// class with the specified shell item array.
    /// </summary>
    /// <param name="shellItemArray">The source file/folder list</param>
    internal ExplorerItemList(IShellItemArray? shellItemArray)
    {
        // Stays 0 when no array is given, which makes an empty list.
        uint count = 0;
        if (shellItemArray is not null)
        {
            ShellItemArray = shellItemArray;
            ShellItemArray.GetCount(out count);
        }

        Count = (int)count;
        Items = new string[Count];
    }

    /// <summary>
    /// Returns an enumerator that iterates through the item paths. 
    /// </summary>
    public IEnumerator<string> GetEnumerator()
        => EnumItems();

    // The IEnumerable `GetEnumerator` method
    IEnumerator IEnumerable.GetEnumerator() => GetEnumerator();

    // Create an iterator method that yields strings
    private IEnumerator<string> EnumItems()
    {
        if (ShellItemArray is null)
        {
            yield break;
        }
        ShellItemArray.EnumItems(out var enumShellItems);
        if (enumShellItems is null)
        {
            yield break;
        }
        // This holds one slot, so Next fetches a single item per call.
        var shellItem = new IShellItem[1];
        while (true)
        {
            unsafe
            {
                enumShellItems.Next(shellItem, null);
            }
            // The loop ends when the slot comes back empty.
            if (shellItem.Length == 0 || shellItem[0] is null)
            {
                yield break;
            }
            shellItem[0].GetDisplayName(SIGDN.SIGDN_DESKTOPABSOLUTEPARSING, out var displayName);
            var path = displayName.ToString();
            unsafe
            {
                Marshal.FreeCoTaskMem((nint)displayName.Value);
            }
            yield return path;
        }
    }
}
