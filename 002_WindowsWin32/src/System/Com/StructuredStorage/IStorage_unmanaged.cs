using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.InteropServices.ComTypes;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;

#nullable disable

namespace Windows.Win32.System.Com.StructuredStorage;

[Guid("0000000B-0000-0000-C000-000000000046")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[SupportedOSPlatform("windows5.0")]
internal partial struct IStorage_unmanaged : global::Windows.Win32.System.Com.IComIID
{
  internal static readonly Guid IID_Guid = new Guid(11, 0, 0, 192, 0, 0, 0, 0, 0, 0, 70);
  private unsafe void** lpVtbl;

  [OverloadResolutionPriority(1)]
  internal unsafe HRESULT QueryInterface(in Guid riid, out void* ppvObject)
  {
    fixed (void** ppvObject1 = &ppvObject)
    {
      fixed (Guid* guidPtr = &riid)
        return this.QueryInterface(guidPtr, ppvObject1);
    }
  }

  [OverloadResolutionPriority(1)]
  internal unsafe void CreateStream(
    string pwcsName,
    STGM grfMode,
    uint reserved1,
    uint reserved2,
    out IStream_unmanaged* ppstm)
  {
    fixed (char* pcwszName = pwcsName)
      this.CreateStream(pcwszName, grfMode, reserved1, reserved2, out ppstm);
  }

  internal unsafe void OpenStream(
    string pwcsName,
    STGM grfMode,
    uint reserved2,
    out IStream_unmanaged* ppstm)
  {
    fixed (char* pcwszName = pwcsName)
      this.OpenStream(pcwszName, null, grfMode, reserved2, out ppstm);
  }

  [OverloadResolutionPriority(1)]
  internal unsafe void CreateStorage(
    string pwcsName,
    STGM grfMode,
    uint reserved1,
    uint reserved2,
    out IStorage_unmanaged* ppstg)
  {
    fixed (char* pcwszName = pwcsName)
      this.CreateStorage(pcwszName, grfMode, reserved1, reserved2, out ppstg);
  }

  [OverloadResolutionPriority(1)]
  internal unsafe void OpenStorage(
    string pwcsName,
    IStorage_unmanaged* pstgPriority,
    STGM grfMode,
    in ushort* snbExclude,
    uint reserved,
    out IStorage_unmanaged* ppstg)
  {
    fixed (ushort** snbExclude1 = &snbExclude)
    {
      fixed (char* pcwszName = pwcsName)
        this.OpenStorage(pcwszName, pstgPriority, grfMode, snbExclude1, reserved, out ppstg);
    }
  }

  internal unsafe void CopyTo(
    ReadOnlySpan<Guid> rgiidExclude,
    ushort** snbExclude,
    IStorage_unmanaged* pstgDest)
  {
    fixed (Guid* rgiidExclude1 = &rgiidExclude.GetPinnableReference())
      this.CopyTo((uint) rgiidExclude.Length, rgiidExclude1, snbExclude, pstgDest);
  }

  [OverloadResolutionPriority(1)]
  internal unsafe void MoveElementTo(
    string pwcsName,
    IStorage_unmanaged* pstgDest,
    string pwcsNewName,
    uint grfFlags)
  {
    fixed (char* pcwszNewNameBuf = pwcsNewName)
    {
      fixed (char* pcwszName = pwcsName)
        this.MoveElementTo(pcwszName, pstgDest, pcwszNewNameBuf, grfFlags);
    }
  }

  internal unsafe void EnumElements(out IEnumSTATSTG_unmanaged* ppenum)
  {
    this.EnumElements(0U, null, 0U, out ppenum);
  }

  [OverloadResolutionPriority(1)]
  internal unsafe void DestroyElement(string pwcsName)
  {
    fixed (char* pcwszName = pwcsName)
      this.DestroyElement(pcwszName);
  }

  [OverloadResolutionPriority(1)]
  internal unsafe void RenameElement(string pwcsOldName, string pwcsNewName)
  {
    fixed (char* pcwszNewNameBuf = pwcsNewName)
    {
      fixed (char* pcwszOldName = pwcsOldName)
        this.RenameElement(pcwszOldName, pcwszNewNameBuf);
    }
  }

  [OverloadResolutionPriority(1)]
  internal unsafe void SetElementTimes(
    string pwcsName,
    in FILETIME pctime,
    in FILETIME patime,
    in FILETIME pmtime)
  {
    fixed (FILETIME* pmtime1 = &pmtime)
    {
      fixed (FILETIME* patime1 = &patime)
      {
        fixed (FILETIME* pctime1 = &pctime)
        {
          fixed (char* pcwszName = pwcsName)
            this.SetElementTimes(pcwszName, pctime1, patime1, pmtime1);
        }
      }
    }
  }

  [OverloadResolutionPriority(1)]
  internal unsafe void SetClass(in Guid clsid)
  {
    fixed (Guid* clsid1 = &clsid)
      this.SetClass(clsid1);
  }

  [OverloadResolutionPriority(1)]
  internal unsafe void Stat(out STATSTG pstatstg, uint grfStatFlag)
  {
    fixed (STATSTG* pstatstg1 = &pstatstg)
      this.Stat(pstatstg1, grfStatFlag);
  }

  internal unsafe HRESULT QueryInterface<T>(out T* ppv) where T : unmanaged
  {
    Guid guid = typeof (T).GUID;
    void* obj;
    HRESULT result = this.QueryInterface(&guid, &obj);
    ppv = result.Succeeded ? (T*) obj : null;
    return result;
  }
}
