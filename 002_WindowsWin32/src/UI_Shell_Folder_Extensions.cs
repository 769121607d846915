using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using Windows.Win32.Foundation;
using Windows.Win32.UI.Shell;

namespace Windows.Win32;

/// <content>
/// Provides extension methods for <see cref="Folder"/>.
/// </content>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal static class UI_Shell_Folder_Extensions
{
    /// <inheritdoc cref="Folder.ParseName(BSTR)" />
    internal static FolderItem ParseName(this Folder @this, SafeHandle bName)
    {
        bool bName_gotRef = false;
        try
        {
            BSTR bName_local;
            if (bName is not null)
            {
                bName.DangerousAddRef(ref bName_gotRef);
                bName_local = (BSTR)bName.DangerousGetHandle();
            }
            else
            {
                throw new ArgumentNullException(nameof(bName));
            }

            FolderItem __result = @this.ParseName(bName_local);
            return __result;
        }
        finally
        {
            if (bName_gotRef)
            {
                bName.DangerousRelease();
            }
        }
    }

    /// <inheritdoc cref="Folder.NewFolder(BSTR, object?)" />
    internal static void NewFolder(this Folder @this, SafeHandle bName, object? vOptions)
    {
        bool bName_gotRef = false;
        try
        {
            BSTR bName_local;
            if (bName is not null)
            {
                bName.DangerousAddRef(ref bName_gotRef);
                bName_local = (BSTR)bName.DangerousGetHandle();
            }
            else
            {
                throw new ArgumentNullException(nameof(bName));
            }

            using var vOptions_local = global::System.Runtime.InteropServices.Marshalling.ComVariantMarshaller.ConvertToUnmanaged(vOptions);
            @this.NewFolder(bName_local, vOptions_local);
        }
        finally
        {
            if (bName_gotRef)
            {
                bName.DangerousRelease();
            }
        }
    }
}
