// Windows.Win32.System.* types in the style of the CsWin32 generator, written by hand with the
// members that the library's files use. [ComImport] interfaces keep the native slot order up to the
// last slot that is called.
using System.CodeDom.Compiler;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.Marshalling;
using Windows.Win32.Foundation;

namespace Windows.Win32.System.Com
{
    /// <summary>
    /// The four IDispatch slots, as placeholders: the interfaces built on it are called through their
    /// own slots only.
    /// </summary>
    [GeneratedComInterface]
    [Guid("00020400-0000-0000-C000-000000000046")]
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.269+368685089b.RR")]
    internal partial interface IDispatch
    {
        void __IDispatchPlaceholder1();

        void __IDispatchPlaceholder2();

        void __IDispatchPlaceholder3();

        void __IDispatchPlaceholder4();
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    [ComImport]
    [Guid("0000000C-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IStream : ISequentialStream
    {
        [PreserveSig]
        new unsafe HRESULT Read(void* pv, uint cb, [Optional] uint* pcbRead);

        [PreserveSig]
        new unsafe HRESULT Write(void* pv, uint cb, [Optional] uint* pcbWritten);

        unsafe void Seek(long dlibMove, uint dwOrigin, [Optional] ulong* plibNewPosition);

        void SetSize(ulong libNewSize);

        unsafe void CopyTo(IStream pstm, ulong cb, [Optional] ulong* pcbRead, [Optional] ulong* pcbWritten);

        void Commit(uint grfCommitFlags);

        void Revert();

        void LockRegion(ulong libOffset, ulong cb, uint dwLockType);

        void UnlockRegion(ulong libOffset, ulong cb, uint dwLockType);

        unsafe void Stat(STATSTG* pstatstg, STATFLAG grfStatFlag);
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal struct IStream_unmanaged
    {
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal struct ITypeInfo_unmanaged
    {
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal struct ITypeComp_unmanaged
    {
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal struct FUNCDESC_unmanaged
    {
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal struct VARDESC_unmanaged
    {
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal struct TLIBATTR
    {
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal struct BIND_OPTS
    {
    }

    /// <summary>SAFEARRAY.SizeOf adds one of these for each dimension past the first.</summary>
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal struct SAFEARRAYBOUND
    {
        internal uint cElements;
        internal int lLbound;
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal enum ADVANCED_FEATURE_FLAGS : ushort
    {
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal enum TYPEKIND
    {
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal enum STGM : uint
    {
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal enum STATFLAG
    {
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal enum LOCKTYPE
    {
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal enum ROT_FLAGS : uint
    {
    }

    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.269+368685089b.RR")]
    internal enum CLSCTX : uint
    {
    }
}

namespace Windows.Win32.System.Com.StructuredStorage
{
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal struct PROPVARIANT
    {
    }
}

namespace Windows.Win32.System.Ole
{
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    [ComImport]
    [Guid("00000114-0000-0000-C000-000000000046")]
    [InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
    internal interface IOleWindow
    {
        unsafe void GetWindow(HWND* phwnd);

        void ContextSensitiveHelp(BOOL fEnterMode);
    }
}

namespace Windows.Win32.System.SystemServices
{
}

namespace Windows.Win32.System.Variant
{
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
    internal struct VARIANT_unmanaged
    {
    }
}

namespace Windows.Win32.System.Registry
{
    [GeneratedCode("Microsoft.Windows.CsWin32", "0.3.269+368685089b.RR")]
    internal readonly unsafe struct HKEY
    {
        internal readonly void* Value;
    }
}
