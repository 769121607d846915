using System.Diagnostics.CodeAnalysis;

namespace Windows.Win32.System.Com;

/// <summary>
/// COM interface with a known IID.
/// </summary>
internal interface IComIID
{
    /// <summary>
    /// The COM interface ID.
    /// </summary>
    internal static abstract ref readonly global::System.Guid Guid { get; }
}
