using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Windows.Win32.Foundation;

namespace Windows.Win32.UI.Shell;
/// <summary>
/// Represents an Automation object that contains methods and properties that allow you to communicate with the Windows Shell. The IShellDispatch3 interface is an extended version of IShellDispatch2 with more methods and properties.
/// </summary>
[GeneratedComInterface]
[Guid("177160CA-BB5A-411C-841D-BD38FACDEAA0")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.269+368685089b.RR")]
internal partial interface IShellDispatch3 : IShellDispatch2
{
    /// <summary>
    /// Inserts an item into the Recent Items category of a Jump List.
    /// </summary>
    /// <param name="varFile">Required. A String or item path referring to the file to be added.</param>
    /// <param name="bstrCategory">Required. An identifier for an application-defined list.</param>
    void AddToRecent(ComVariant varFile, BSTR bstrCategory);
}
