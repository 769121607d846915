using System.CodeDom.Compiler;
using Windows.Win32.System.Com;

namespace Windows.Win32;

/// <content>
/// Provides extension methods for <see cref="IRunningObjectTable"/>.
/// </content>
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal static class System_Com_IRunningObjectTable_Extensions
{
    /// <inheritdoc cref="IRunningObjectTable.NoteChangeTime(uint, FILETIME*)" />
    internal static unsafe void NoteChangeTime(this IRunningObjectTable @this, uint dwRegister, in global::System.Runtime.InteropServices.ComTypes.FILETIME pfiletime)
    {
        fixed (global::System.Runtime.InteropServices.ComTypes.FILETIME* pfiletime_local = &pfiletime)
        {
            @this.NoteChangeTime(dwRegister, pfiletime_local);
        }
    }

    /// <inheritdoc cref="IRunningObjectTable.GetTimeOfLastChange(IMoniker?, FILETIME*)" />
    internal static unsafe void GetTimeOfLastChange(this IRunningObjectTable @this, IMoniker? pmkObjectName, out global::System.Runtime.InteropServices.ComTypes.FILETIME pfiletime)
    {
        fixed (global::System.Runtime.InteropServices.ComTypes.FILETIME* pfiletime_local = &pfiletime)
        {
            @this.GetTimeOfLastChange(pmkObjectName, pfiletime_local);
        }
    }
}
