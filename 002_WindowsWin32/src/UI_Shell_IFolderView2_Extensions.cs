using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com.StructuredStorage;
using Windows.Win32.UI.Shell;
using Windows.Win32.UI.Shell.Common;
using Windows.Win32.UI.Shell.PropertiesSystem;

namespace Windows.Win32;

/// <content>
/// Provides extension methods for <see cref="IFolderView2"/>.
/// </content>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal static class UI_Shell_IFolderView2_Extensions
{
    /// <inheritdoc cref="IFolderView2.GetFolder(Guid*, void**)" />
    internal static unsafe void GetFolder(this IFolderView2 @this, in Guid riid, out object? ppv)
    {
        fixed (Guid* riid_local = &riid)
        {
            @this.GetFolder(riid_local, out ppv);
        }
    }

    /// <inheritdoc cref="IFolderView2.Item(int, ITEMIDLIST**)" />
    internal static unsafe void Item(this IFolderView2 @this, int iItemIndex, out ITEMIDLIST* ppidl)
    {
        fixed (ITEMIDLIST** ppidl_local = &ppidl)
        {
            @this.Item(iItemIndex, ppidl_local);
        }
    }

    /// <inheritdoc cref="IFolderView2.Items(_SVGIO, Guid*, void**)" />
    internal static unsafe void Items(this IFolderView2 @this, _SVGIO uFlags, in Guid riid, out object? ppv)
    {
        fixed (Guid* riid_local = &riid)
        {
            @this.Items(uFlags, riid_local, out ppv);
        }
    }

    /// <inheritdoc cref="IFolderView2.GetItemPosition(ITEMIDLIST*, POINT*)" />
    internal static unsafe void GetItemPosition(this IFolderView2 @this, in ITEMIDLIST pidl, out global::System.Drawing.Point ppt)
    {
        fixed (global::System.Drawing.Point* ppt_local = &ppt)
        fixed (ITEMIDLIST* pidl_local = &pidl)
        {
            @this.GetItemPosition(pidl_local, ppt_local);
        }
    }

    /// <inheritdoc cref="IFolderView2.GetSpacing(POINT*)" />
    internal static unsafe void GetSpacing(this IFolderView2 @this, ref global::System.Drawing.Point ppt)
    {
        fixed (global::System.Drawing.Point* ppt_local = &ppt)
        {
            @this.GetSpacing(ppt_local);
        }
    }

    /// <inheritdoc cref="IFolderView2.GetDefaultSpacing(POINT*)" />
    internal static unsafe void GetDefaultSpacing(this IFolderView2 @this, out global::System.Drawing.Point ppt)
    {
        fixed (global::System.Drawing.Point* ppt_local = &ppt)
        {
            @this.GetDefaultSpacing(ppt_local);
        }
    }

    /// <inheritdoc cref="IFolderView2.SelectAndPositionItems(uint, ITEMIDLIST**, POINT*, uint)" />
    [OverloadResolutionPriority(1)]
    internal static unsafe void SelectAndPositionItems(this IFolderView2 @this, ITEMIDLIST** apidl, ReadOnlySpan<global::System.Drawing.Point> apt, uint dwFlags)
    {
        fixed (global::System.Drawing.Point* apt_local = &apt.GetPinnableReference())
        {
            @this.SelectAndPositionItems((uint)apt.Length, apidl, apt_local, dwFlags);
        }
    }

    /// <inheritdoc cref="IFolderView2.SetGroupBy(PROPERTYKEY*, BOOL)" />
    internal static unsafe void SetGroupBy(this IFolderView2 @this, in PROPERTYKEY key, BOOL fAscending)
    {
        fixed (PROPERTYKEY* key_local = &key)
        {
            @this.SetGroupBy(key_local, fAscending);
        }
    }

    /// <inheritdoc cref="IFolderView2.GetGroupBy(PROPERTYKEY*, BOOL*)" />
    internal static unsafe void GetGroupBy(this IFolderView2 @this, out PROPERTYKEY pkey, BOOL* pfAscending)
    {
        fixed (PROPERTYKEY* pkey_local = &pkey)
        {
            @this.GetGroupBy(pkey_local, pfAscending);
        }
    }

    /// <inheritdoc cref="IFolderView2.SetViewProperty(ITEMIDLIST*, PROPERTYKEY*, PROPVARIANT*)" />
    internal static unsafe void SetViewProperty(this IFolderView2 @this, in ITEMIDLIST pidl, in PROPERTYKEY propkey, in PROPVARIANT propvar)
    {
        fixed (PROPERTYKEY* propkey_local = &propkey)
        fixed (ITEMIDLIST* pidl_local = &pidl)
        {
            @this.SetViewProperty(pidl_local, propkey_local, in propvar);
        }
    }

    /// <inheritdoc cref="IFolderView2.GetViewProperty(ITEMIDLIST*, PROPERTYKEY*, PROPVARIANT*)" />
    internal static unsafe void GetViewProperty(this IFolderView2 @this, in ITEMIDLIST pidl, in PROPERTYKEY propkey, out PROPVARIANT ppropvar)
    {
        fixed (PROPERTYKEY* propkey_local = &propkey)
        fixed (ITEMIDLIST* pidl_local = &pidl)
        {
            @this.GetViewProperty(pidl_local, propkey_local, out ppropvar);
        }
    }

    /// <inheritdoc cref="IFolderView2.SetTileViewProperties(ITEMIDLIST*, PCWSTR)" />
    internal static unsafe void SetTileViewProperties(this IFolderView2 @this, in ITEMIDLIST pidl, string? pszPropList)
    {
        fixed (char* pszPropList_local = pszPropList)
        fixed (ITEMIDLIST* pidl_local = &pidl)
        {
            @this.SetTileViewProperties(pidl_local, pszPropList_local);
        }
    }

    /// <inheritdoc cref="IFolderView2.SetExtendedTileViewProperties(ITEMIDLIST*, PCWSTR)" />
    internal static unsafe void SetExtendedTileViewProperties(this IFolderView2 @this, in ITEMIDLIST pidl, string? pszPropList)
    {
        fixed (char* pszPropList_local = pszPropList)
        fixed (ITEMIDLIST* pidl_local = &pidl)
        {
            @this.SetExtendedTileViewProperties(pidl_local, pszPropList_local);
        }
    }

    /// <inheritdoc cref="IFolderView2.SetText(FVTEXTTYPE, PCWSTR)" />
    internal static unsafe void SetText(this IFolderView2 @this, FVTEXTTYPE iType, string? pwszText)
    {
        fixed (char* pwszText_local = pwszText)
        {
            @this.SetText(iType, pwszText_local);
        }
    }

    /// <inheritdoc cref="IFolderView2.SetSortColumns(SORTCOLUMN*, int)" />
    [OverloadResolutionPriority(1)]
    internal static unsafe void SetSortColumns(this IFolderView2 @this, ReadOnlySpan<SORTCOLUMN> rgSortColumns)
    {
        fixed (SORTCOLUMN* rgSortColumns_local = &rgSortColumns.GetPinnableReference())
        {
            @this.SetSortColumns(rgSortColumns_local, rgSortColumns.Length);
        }
    }

    /// <inheritdoc cref="IFolderView2.GetSortColumns(SORTCOLUMN*, int)" />
    [OverloadResolutionPriority(1)]
    internal static unsafe void GetSortColumns(this IFolderView2 @this, Span<SORTCOLUMN> rgSortColumns)
    {
        fixed (SORTCOLUMN* rgSortColumns_local = &rgSortColumns.GetPinnableReference())
        {
            @this.GetSortColumns(rgSortColumns_local, rgSortColumns.Length);
        }
    }

    /// <inheritdoc cref="IFolderView2.GetItem(int, Guid*, void**)" />
    internal static unsafe void GetItem(this IFolderView2 @this, int iItem, in Guid riid, out object? ppv)
    {
        fixed (Guid* riid_local = &riid)
        {
            @this.GetItem(iItem, riid_local, out ppv);
        }
    }

    /// <inheritdoc cref="IFolderView2.GetSelectionState(ITEMIDLIST*, uint*)" />
    internal static unsafe void GetSelectionState(this IFolderView2 @this, in ITEMIDLIST pidl, out uint pdwFlags)
    {
        fixed (ITEMIDLIST* pidl_local = &pidl)
        {
            @this.GetSelectionState(pidl_local, out pdwFlags);
        }
    }

    /// <inheritdoc cref="IFolderView2.GetViewModeAndIconSize(FOLDERVIEWMODE*, int*)" />
    internal static unsafe void GetViewModeAndIconSize(this IFolderView2 @this, out FOLDERVIEWMODE puViewMode, out int piImageSize)
    {
        fixed (FOLDERVIEWMODE* puViewMode_local = &puViewMode)
        {
            @this.GetViewModeAndIconSize(puViewMode_local, out piImageSize);
        }
    }
}
