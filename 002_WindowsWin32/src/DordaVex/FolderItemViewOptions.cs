/*
 * Selects which folder view items to get, plus an ordering flag.
 */
namespace DordaVex;

[Flags]
public enum FolderItemViewOptions
{
    SVGIO_BACKGROUND = 0x00000000,

    SVGIO_SELECTION = 0x00000001,

    SVGIO_ALLVIEW = 0x00000002,

    SVGIO_CHECKED = 0x00000003,

    /// <summary>
    /// Mask with this, then compare, since the type values are not separate bits.
    /// </summary>
    SVGIO_TYPE_MASK = 0x0000000f,

    SVGIO_FLAG_VIEWORDER = unchecked((int)0x80000000),
}
