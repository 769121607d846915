using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Windows.Win32.Foundation;

namespace Windows.Win32.UI.Shell;
/// <summary>
/// Represents an Automation object that contains methods and properties that allow you to communicate with the Windows Shell.
/// </summary>
/// <remarks>The IShellDispatch2 interface is an extended version of IShellDispatch with more methods and properties.</remarks>
[GeneratedComInterface]
[Guid("A4C6892C-3BA9-11D2-9DEA-00C04FB16162")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.269+368685089b.RR")]
internal partial interface IShellDispatch2 : IShellDispatch
{
    /// <summary>
    /// Checks if something has been restricted by group policy.
    /// </summary>
    /// <param name="Group">String value specifying the name of the policy.</param>
    /// <param name="Restriction">String value specifying the name of the type of restriction to check.</param>
    /// <returns>
    /// <para>Type: <strong>LONG*</strong></para>
    /// 
    /// <para>Receives the integer that is the current restriction for the item, or a value of zero if there are no restrictions.</para>
    /// </returns>
    int IsRestricted(BSTR Group, BSTR Restriction);

    /// <summary>
    /// Executes an item. This may be an application or a document.
    /// </summary>
    /// <param name="File">The file to execute.</param>
    /// <param name="vArgs">The parameters for the item.</param>
    /// <param name="vDir">The working directory.</param>
    /// <param name="vOperation">The operation to perform.</param>
    /// <param name="vShow">Flag indicating how to display the executed item.</param>
    void ShellExecute(BSTR File, ComVariant vArgs, ComVariant vDir, ComVariant vOperation, ComVariant vShow);

    /// <summary>Finds a specified printer. </summary>
    /// <param name="name">Specifies the name of the printer to find.</param>
    /// <param name="location">Specifies the location of the printer to find.</param>
    /// <param name="model">Specifies the model of the printer to find.</param>
    void FindPrinter(BSTR name, BSTR location, BSTR model);

    /// <summary>Gets information about the system.</summary>
    /// <param name="name">A value indicating the type of system information to retrieve.</param>
    /// <returns>The requested system information.</returns>
    ComVariant GetSystemInformation(BSTR name);

    /// <summary>Starts a service.</summary>
    /// <param name="ServiceName">Name of the service to start.</param>
    /// <param name="Persistent">Whether the service start setting persists.</param>
    /// <returns>Returns a value indicating if the service was successfully started.</returns>
    ComVariant ServiceStart(BSTR ServiceName, ComVariant Persistent);

    /// <summary>Stops a service.</summary>
    /// <param name="ServiceName">Name of the service to stop.</param>
    /// <param name="Persistent">Whether the service stop setting persists.</param>
    /// <returns>Returns a value indicating if the service was successfully stopped.</returns>
    ComVariant ServiceStop(BSTR ServiceName, ComVariant Persistent);

    /// <summary>Checks whether a specified service is running.</summary>
    /// <param name="ServiceName">Name of the service to check.</param>
    /// <returns>Returns true or false.</returns>
    ComVariant IsServiceRunning(BSTR ServiceName);

    /// <summary>Checks whether a service can be started or stopped.</summary>
    /// <param name="ServiceName">Name of the service to check.</param>
    /// <returns>Returns true or false.</returns>
    ComVariant CanStartStopService(BSTR ServiceName);

    /// <summary>Shows or hides a specified browser bar.</summary>
    /// <param name="bstrClsid">The GUID of the browser bar to show or hide.</param>
    /// <param name="bShow">Whether to show or hide the browser bar.</param>
    /// <returns>Returns a value indicating whether the method succeeded.</returns>
    ComVariant ShowBrowserBar(BSTR bstrClsid, ComVariant bShow);
}
