using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;
using Windows.Win32.System.Com;

#nullable disable

namespace Windows.Win32.System.Com.StructuredStorage;

[Guid("0000000d-0000-0000-C000-000000000046")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
[SupportedOSPlatform("windows5.0")]
internal partial struct IEnumSTATSTG_unmanaged : global::Windows.Win32.System.Com.IComIID
{
  internal static readonly Guid IID_Guid = new Guid(13, 0, 0, 192, 0, 0, 0, 0, 0, 0, 70);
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

  internal unsafe void Next(Span<STATSTG> rgelt, uint* pceltFetched)
  {
    fixed (STATSTG* rgelt1 = &rgelt.GetPinnableReference())
      this.Next((uint) rgelt.Length, rgelt1, pceltFetched);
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
