using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

#nullable disable

namespace Windows.Win32.System.Com;

[Guid("00020402-0000-0000-C000-000000000046")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal partial struct ITypeLib_unmanaged : global::Windows.Win32.System.Com.IComIID
{
  internal static readonly Guid IID_Guid = new Guid(132098, 0, 0, 192, 0, 0, 0, 0, 0, 0, 70);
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
  internal unsafe void GetTypeInfoType(uint index, out TYPEKIND pTKind)
  {
    fixed (TYPEKIND* pTKind_local = &pTKind)
      this.GetTypeInfoType(index, pTKind_local);
  }

  [OverloadResolutionPriority(1)]
  internal unsafe void GetTypeInfoOfGuid(in Guid guid, out ITypeInfo_unmanaged* ppTinfo)
  {
    fixed (Guid* guid1 = &guid)
      this.GetTypeInfoOfGuid(guid1, out ppTinfo);
  }

  [OverloadResolutionPriority(1)]
  internal unsafe void GetLibAttr(out TLIBATTR* ppTLibAttr)
  {
    fixed (TLIBATTR** ppTLibAttr_local = &ppTLibAttr)
      this.GetLibAttr(ppTLibAttr_local);
  }

  [OverloadResolutionPriority(1)]
  internal unsafe void GetDocumentation(
    int index,
    out SysFreeStringSafeHandle pBstrName,
    out SysFreeStringSafeHandle pBstrDocString,
    out uint pdwHelpContext,
    out SysFreeStringSafeHandle pBstrHelpFile)
  {
    BSTR bstrName;
    BSTR bstrDocString;
    BSTR bstrHelpFile;
    this.GetDocumentation(index, &bstrName, &bstrDocString, out pdwHelpContext, &bstrHelpFile);
    pBstrName = new SysFreeStringSafeHandle((IntPtr) bstrName, true);
    pBstrDocString = new SysFreeStringSafeHandle((IntPtr) bstrDocString, true);
    pBstrHelpFile = new SysFreeStringSafeHandle((IntPtr) bstrHelpFile, true);
  }

  [OverloadResolutionPriority(1)]
  internal unsafe void IsName(ref Span<char> szNameBuf, uint lHashVal, out BOOL pfName)
  {
    if (szNameBuf != null && szNameBuf.LastIndexOf<char>('\0') == -1)
      throw new ArgumentException("Required null terminator missing.", nameof (szNameBuf));
    fixed (BOOL* pfNameBuf = &pfName)
    {
      fixed (char* reference = &szNameBuf.GetPinnableReference())
      {
        PWSTR szNameBuf1 = new PWSTR(reference);
        this.IsName(szNameBuf1, lHashVal, pfNameBuf);
        szNameBuf = szNameBuf.Slice(0, szNameBuf1.Length);
      }
    }
  }

  [OverloadResolutionPriority(1)]
  internal unsafe void FindName(
    ref Span<char> szNameBuf,
    uint lHashVal,
    out ITypeInfo_unmanaged* ppTInfo,
    out int rgMemId,
    ref ushort pcFound)
  {
    if (szNameBuf != null && szNameBuf.LastIndexOf<char>('\0') == -1)
      throw new ArgumentException("Required null terminator missing.", nameof (szNameBuf));
    fixed (char* reference = &szNameBuf.GetPinnableReference())
    {
      PWSTR szNameBuf1 = new PWSTR(reference);
      this.FindName(szNameBuf1, lHashVal, out ppTInfo, out rgMemId, ref pcFound);
      szNameBuf = szNameBuf.Slice(0, szNameBuf1.Length);
    }
  }

  [OverloadResolutionPriority(1)]
  internal unsafe void ReleaseTLibAttr(in TLIBATTR pTLibAttr)
  {
    fixed (TLIBATTR* pTLibAttr_local = &pTLibAttr)
      this.ReleaseTLibAttr(pTLibAttr_local);
  }

  internal unsafe Windows.Win32.Foundation.HRESULT QueryInterface<T>(
    out T* ppv)
    where T : unmanaged
  {
    Guid guid = typeof (T).GUID;
    void* obj;
    Windows.Win32.Foundation.HRESULT result = this.QueryInterface(&guid, &obj);
    ppv = result.Succeeded ? (T*) obj : null;
    return result;
  }
}
