// The raw halves of the partial *_unmanaged COM structs, in the style of the CsWin32 generator:
// each method calls its native vtable slot. Written by hand with the members the other halves call.
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices.ComTypes;
using Windows.Win32.Foundation;

#nullable disable

namespace Windows.Win32.System.Com
{
    internal unsafe partial struct IUnknown
    {
        internal HRESULT QueryInterface(Guid* riid, void** ppvObject)
            => ((delegate* unmanaged[Stdcall]<IUnknown*, Guid*, void**, HRESULT>)lpVtbl[0])((IUnknown*)Unsafe.AsPointer(ref this), riid, ppvObject);

        static ref readonly Guid IComIID.Guid => ref IID_Guid;
    }

    internal unsafe partial struct ITypeLib_unmanaged
    {
        private ITypeLib_unmanaged* This => (ITypeLib_unmanaged*)Unsafe.AsPointer(ref this);

        internal HRESULT QueryInterface(Guid* riid, void** ppvObject)
            => ((delegate* unmanaged[Stdcall]<ITypeLib_unmanaged*, Guid*, void**, HRESULT>)lpVtbl[0])(This, riid, ppvObject);

        internal void GetTypeInfoType(uint index, TYPEKIND* pTKind)
            => ((delegate* unmanaged[Stdcall]<ITypeLib_unmanaged*, uint, TYPEKIND*, HRESULT>)lpVtbl[5])(This, index, pTKind).ThrowOnFailure();

        internal void GetTypeInfoOfGuid(Guid* guid, out ITypeInfo_unmanaged* ppTinfo)
        {
            fixed (ITypeInfo_unmanaged** ppTinfo_local = &ppTinfo)
            {
                ((delegate* unmanaged[Stdcall]<ITypeLib_unmanaged*, Guid*, ITypeInfo_unmanaged**, HRESULT>)lpVtbl[6])(This, guid, ppTinfo_local).ThrowOnFailure();
            }
        }

        internal void GetLibAttr(TLIBATTR** ppTLibAttr)
            => ((delegate* unmanaged[Stdcall]<ITypeLib_unmanaged*, TLIBATTR**, HRESULT>)lpVtbl[7])(This, ppTLibAttr).ThrowOnFailure();

        internal void GetDocumentation(int index, BSTR* pBstrName, BSTR* pBstrDocString, out uint pdwHelpContext, BSTR* pBstrHelpFile)
        {
            fixed (uint* pdwHelpContext_local = &pdwHelpContext)
            {
                ((delegate* unmanaged[Stdcall]<ITypeLib_unmanaged*, int, BSTR*, BSTR*, uint*, BSTR*, HRESULT>)lpVtbl[9])(This, index, pBstrName, pBstrDocString, pdwHelpContext_local, pBstrHelpFile).ThrowOnFailure();
            }
        }

        internal void IsName(PWSTR szNameBuf, uint lHashVal, BOOL* pfName)
            => ((delegate* unmanaged[Stdcall]<ITypeLib_unmanaged*, PWSTR, uint, BOOL*, HRESULT>)lpVtbl[10])(This, szNameBuf, lHashVal, pfName).ThrowOnFailure();

        internal void FindName(PWSTR szNameBuf, uint lHashVal, out ITypeInfo_unmanaged* ppTInfo, out int rgMemId, ref ushort pcFound)
        {
            fixed (ushort* pcFound_local = &pcFound)
            fixed (int* rgMemId_local = &rgMemId)
            fixed (ITypeInfo_unmanaged** ppTInfo_local = &ppTInfo)
            {
                ((delegate* unmanaged[Stdcall]<ITypeLib_unmanaged*, PWSTR, uint, ITypeInfo_unmanaged**, int*, ushort*, HRESULT>)lpVtbl[11])(This, szNameBuf, lHashVal, ppTInfo_local, rgMemId_local, pcFound_local).ThrowOnFailure();
            }
        }

        internal void ReleaseTLibAttr(TLIBATTR* pTLibAttr)
            => ((delegate* unmanaged[Stdcall]<ITypeLib_unmanaged*, TLIBATTR*, void>)lpVtbl[12])(This, pTLibAttr);

        static ref readonly Guid IComIID.Guid => ref IID_Guid;
    }
}

namespace Windows.Win32.System.Com.StructuredStorage
{
    internal unsafe partial struct IEnumSTATSTG_unmanaged
    {
        internal HRESULT QueryInterface(Guid* riid, void** ppvObject)
            => ((delegate* unmanaged[Stdcall]<IEnumSTATSTG_unmanaged*, Guid*, void**, HRESULT>)lpVtbl[0])((IEnumSTATSTG_unmanaged*)Unsafe.AsPointer(ref this), riid, ppvObject);

        /// <summary>S_FALSE, when fewer items than asked for are left, is a result and not a failure.</summary>
        internal HRESULT Next(uint celt, STATSTG* rgelt, uint* pceltFetched)
            => ((delegate* unmanaged[Stdcall]<IEnumSTATSTG_unmanaged*, uint, STATSTG*, uint*, HRESULT>)lpVtbl[3])((IEnumSTATSTG_unmanaged*)Unsafe.AsPointer(ref this), celt, rgelt, pceltFetched);

        static ref readonly Guid IComIID.Guid => ref IID_Guid;
    }

    internal unsafe partial struct IStorage_unmanaged
    {
        private IStorage_unmanaged* This => (IStorage_unmanaged*)Unsafe.AsPointer(ref this);

        internal HRESULT QueryInterface(Guid* riid, void** ppvObject)
            => ((delegate* unmanaged[Stdcall]<IStorage_unmanaged*, Guid*, void**, HRESULT>)lpVtbl[0])(This, riid, ppvObject);

        internal void CreateStream(PCWSTR pwcsName, STGM grfMode, uint reserved1, uint reserved2, out IStream_unmanaged* ppstm)
        {
            fixed (IStream_unmanaged** ppstm_local = &ppstm)
            {
                ((delegate* unmanaged[Stdcall]<IStorage_unmanaged*, PCWSTR, STGM, uint, uint, IStream_unmanaged**, HRESULT>)lpVtbl[3])(This, pwcsName, grfMode, reserved1, reserved2, ppstm_local).ThrowOnFailure();
            }
        }

        internal void OpenStream(PCWSTR pwcsName, void* reserved1, STGM grfMode, uint reserved2, out IStream_unmanaged* ppstm)
        {
            fixed (IStream_unmanaged** ppstm_local = &ppstm)
            {
                ((delegate* unmanaged[Stdcall]<IStorage_unmanaged*, PCWSTR, void*, STGM, uint, IStream_unmanaged**, HRESULT>)lpVtbl[4])(This, pwcsName, reserved1, grfMode, reserved2, ppstm_local).ThrowOnFailure();
            }
        }

        internal void CreateStorage(PCWSTR pwcsName, STGM grfMode, uint reserved1, uint reserved2, out IStorage_unmanaged* ppstg)
        {
            fixed (IStorage_unmanaged** ppstg_local = &ppstg)
            {
                ((delegate* unmanaged[Stdcall]<IStorage_unmanaged*, PCWSTR, STGM, uint, uint, IStorage_unmanaged**, HRESULT>)lpVtbl[5])(This, pwcsName, grfMode, reserved1, reserved2, ppstg_local).ThrowOnFailure();
            }
        }

        internal void OpenStorage(PCWSTR pwcsName, IStorage_unmanaged* pstgPriority, STGM grfMode, ushort** snbExclude, uint reserved, out IStorage_unmanaged* ppstg)
        {
            fixed (IStorage_unmanaged** ppstg_local = &ppstg)
            {
                ((delegate* unmanaged[Stdcall]<IStorage_unmanaged*, PCWSTR, IStorage_unmanaged*, STGM, ushort**, uint, IStorage_unmanaged**, HRESULT>)lpVtbl[6])(This, pwcsName, pstgPriority, grfMode, snbExclude, reserved, ppstg_local).ThrowOnFailure();
            }
        }

        internal void CopyTo(uint ciidExclude, Guid* rgiidExclude, ushort** snbExclude, IStorage_unmanaged* pstgDest)
            => ((delegate* unmanaged[Stdcall]<IStorage_unmanaged*, uint, Guid*, ushort**, IStorage_unmanaged*, HRESULT>)lpVtbl[7])(This, ciidExclude, rgiidExclude, snbExclude, pstgDest).ThrowOnFailure();

        internal void MoveElementTo(PCWSTR pwcsName, IStorage_unmanaged* pstgDest, PCWSTR pwcsNewName, uint grfFlags)
            => ((delegate* unmanaged[Stdcall]<IStorage_unmanaged*, PCWSTR, IStorage_unmanaged*, PCWSTR, uint, HRESULT>)lpVtbl[8])(This, pwcsName, pstgDest, pwcsNewName, grfFlags).ThrowOnFailure();

        internal void EnumElements(uint reserved1, void* reserved2, uint reserved3, out IEnumSTATSTG_unmanaged* ppenum)
        {
            fixed (IEnumSTATSTG_unmanaged** ppenum_local = &ppenum)
            {
                ((delegate* unmanaged[Stdcall]<IStorage_unmanaged*, uint, void*, uint, IEnumSTATSTG_unmanaged**, HRESULT>)lpVtbl[11])(This, reserved1, reserved2, reserved3, ppenum_local).ThrowOnFailure();
            }
        }

        internal void DestroyElement(PCWSTR pwcsName)
            => ((delegate* unmanaged[Stdcall]<IStorage_unmanaged*, PCWSTR, HRESULT>)lpVtbl[12])(This, pwcsName).ThrowOnFailure();

        internal void RenameElement(PCWSTR pwcsOldName, PCWSTR pwcsNewName)
            => ((delegate* unmanaged[Stdcall]<IStorage_unmanaged*, PCWSTR, PCWSTR, HRESULT>)lpVtbl[13])(This, pwcsOldName, pwcsNewName).ThrowOnFailure();

        internal void SetElementTimes(PCWSTR pwcsName, FILETIME* pctime, FILETIME* patime, FILETIME* pmtime)
            => ((delegate* unmanaged[Stdcall]<IStorage_unmanaged*, PCWSTR, FILETIME*, FILETIME*, FILETIME*, HRESULT>)lpVtbl[14])(This, pwcsName, pctime, patime, pmtime).ThrowOnFailure();

        internal void SetClass(Guid* clsid)
            => ((delegate* unmanaged[Stdcall]<IStorage_unmanaged*, Guid*, HRESULT>)lpVtbl[15])(This, clsid).ThrowOnFailure();

        internal void Stat(STATSTG* pstatstg, uint grfStatFlag)
            => ((delegate* unmanaged[Stdcall]<IStorage_unmanaged*, STATSTG*, uint, HRESULT>)lpVtbl[17])(This, pstatstg, grfStatFlag).ThrowOnFailure();

        static ref readonly Guid IComIID.Guid => ref IID_Guid;
    }
}
