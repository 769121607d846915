using System.CodeDom.Compiler;
using System.Diagnostics.CodeAnalysis;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

namespace Windows.Win32.System.Com;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[ComImport]
[Guid("0000000F-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.0")]
internal interface IMoniker : IPersist, IPersistStream
{
    new unsafe void GetClassID(global::System.Guid* pClassID);

    [PreserveSig]
    new HRESULT IsDirty();

    new void Load(IStream pStm);

    new void Save(IStream pStm, BOOL fClearDirty);

    new unsafe void GetSizeMax(out ulong pcbSize);

    unsafe void BindToObject(IBindCtx pbc, IMoniker pmkToLeft, global::System.Guid* riidResult, [MarshalAs(UnmanagedType.IUnknown)] out object ppvResult);

    unsafe void BindToStorage(IBindCtx pbc, IMoniker pmkToLeft, global::System.Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppvObj);

    void Reduce(IBindCtx pbc, uint dwReduceHowFar, ref IMoniker ppmkToLeft, out IMoniker ppmkReduced);

    void ComposeWith(IMoniker pmkRight, BOOL fOnlyIfNotGeneric, out IMoniker ppmkComposite);

    void Enum(BOOL fForward, out IEnumMoniker ppenumMoniker);

    [PreserveSig]
    HRESULT IsEqual(IMoniker pmkOtherMoniker);

    unsafe void Hash(out uint pdwHash);

    void IsRunning(IBindCtx pbc, IMoniker pmkToLeft, IMoniker pmkNewlyRunning);

    unsafe void GetTimeOfLastChange(IBindCtx pbc, IMoniker pmkToLeft, global::System.Runtime.InteropServices.ComTypes.FILETIME* pFileTime);

    void Inverse(out IMoniker ppmk);

    void CommonPrefixWith(IMoniker pmkOther, out IMoniker ppmkPrefix);

    void RelativePathTo(IMoniker pmkOther, out IMoniker ppmkRelPath);

    unsafe void GetDisplayName(IBindCtx pbc, IMoniker pmkToLeft, PWSTR* ppszDisplayName);

    void ParseDisplayName(IBindCtx pbc, IMoniker pmkToLeft, PWSTR pszDisplayName, out uint pchEaten, out IMoniker ppmkOut);

    void IsSystemMoniker(out uint pdwMksys);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[ComImport]
[Guid("00000101-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.0")]
internal interface IEnumString
{
    [PreserveSig]
    unsafe HRESULT Next(uint celt, PWSTR* rgelt, [Optional] uint* pceltFetched);

    [PreserveSig]
    HRESULT Skip(uint celt);

    void Reset();

    void Clone(out IEnumString ppenum);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[ComImport]
[Guid("0000010C-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.0")]
internal interface IPersist
{
    unsafe void GetClassID(global::System.Guid* pClassID);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[ComImport]
[Guid("00000109-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.0")]
internal interface IPersistStream : IPersist
{
    new unsafe void GetClassID(global::System.Guid* pClassID);

    [PreserveSig]
    HRESULT IsDirty();

    void Load(IStream pStm);

    void Save(IStream pStm, BOOL fClearDirty);

    unsafe void GetSizeMax(out ulong pcbSize);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal struct EXCEPINFO_unmanaged
{
    internal ushort wCode;
    internal ushort wReserved;
    internal BSTR bstrSource;
    internal BSTR bstrDescription;
    internal BSTR bstrHelpFile;
    internal uint dwHelpContext;
    internal unsafe void* pvReserved;
    internal unsafe delegate* unmanaged[Stdcall]<EXCEPINFO_unmanaged*, HRESULT> pfnDeferredFillIn;
    internal int scode;
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[StructLayout(LayoutKind.Explicit)]
internal struct BINDPTR_unmanaged
{
    [FieldOffset(0)]
    internal unsafe FUNCDESC_unmanaged* lpfuncdesc;

    [FieldOffset(0)]
    internal unsafe VARDESC_unmanaged* lpvardesc;

    [FieldOffset(0)]
    internal unsafe ITypeComp_unmanaged* lptcomp;
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[ComImport]
[Guid("00000010-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.0")]
internal interface IRunningObjectTable
{
    void Register(ROT_FLAGS grfFlags, [MarshalAs(UnmanagedType.IUnknown)] object punkObject, IMoniker pmkObjectName, out uint pdwRegister);

    void Revoke(uint dwRegister);

    void IsRunning(IMoniker pmkObjectName);

    void GetObject(IMoniker pmkObjectName, [MarshalAs(UnmanagedType.IUnknown)] out object ppunkObject);

    unsafe void NoteChangeTime(uint dwRegister, global::System.Runtime.InteropServices.ComTypes.FILETIME* pfiletime);

    unsafe void GetTimeOfLastChange(IMoniker pmkObjectName, global::System.Runtime.InteropServices.ComTypes.FILETIME* pfiletime);

    void EnumRunning(out IEnumMoniker ppenumMoniker);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[ComImport]
[Guid("0C733A30-2A1C-11CE-ADE5-00AA0044773D")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.0")]
internal interface ISequentialStream
{
    [PreserveSig]
    unsafe HRESULT Read(void* pv, uint cb, [Optional] uint* pcbRead);

    [PreserveSig]
    unsafe HRESULT Write(void* pv, uint cb, [Optional] uint* pcbWritten);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[ComImport]
[Guid("6D5140C1-7436-11CE-8034-00AA006009FA")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
internal interface IServiceProvider
{
    unsafe void QueryService(global::System.Guid* guidService, global::System.Guid* riid, [MarshalAs(UnmanagedType.IUnknown)] out object ppvObject);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[ComImport]
[Guid("00000102-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.0")]
internal interface IEnumMoniker
{
    [PreserveSig]
    unsafe HRESULT Next(uint celt, [Out][MarshalAs(UnmanagedType.LPArray, SizeParamIndex = 0)] IMoniker[] rgelt, [Optional] uint* pceltFetched);

    [PreserveSig]
    HRESULT Skip(uint celt);

    void Reset();

    void Clone(out IEnumMoniker ppenum);
}

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[ComImport]
[Guid("0000000E-0000-0000-C000-000000000046")]
[InterfaceType(ComInterfaceType.InterfaceIsIUnknown)]
[SupportedOSPlatform("windows5.0")]
internal interface IBindCtx
{
    void RegisterObjectBound([MarshalAs(UnmanagedType.IUnknown)] object punk);

    void RevokeObjectBound([MarshalAs(UnmanagedType.IUnknown)] object punk);

    void ReleaseBoundObjects();

    unsafe void SetBindOptions(BIND_OPTS* pbindopts);

    unsafe void GetBindOptions(BIND_OPTS* pbindopts);

    void GetRunningObjectTable(out IRunningObjectTable pprot);

    void RegisterObjectParam(PWSTR pszKey, [MarshalAs(UnmanagedType.IUnknown)] object punk);

    void GetObjectParam(PWSTR pszKey, [MarshalAs(UnmanagedType.IUnknown)] out object ppunk);

    void EnumObjectParam(out IEnumString ppenum);

    void RevokeObjectParam(PWSTR pszKey);
}
