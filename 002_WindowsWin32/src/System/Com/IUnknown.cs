using System;
using System.CodeDom.Compiler;
using System.Runtime.CompilerServices;
using System.Runtime.InteropServices;
using System.Runtime.Versioning;
using Windows.Win32.Foundation;

#nullable disable

namespace Windows.Win32.System.Com;

[Guid("00000000-0000-0000-C000-000000000046")]
[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal partial struct IUnknown : global::Windows.Win32.System.Com.IComIID
{
  internal static readonly Guid IID_Guid = new Guid(0, 0, 0, 192, 0, 0, 0, 0, 0, 0, 70);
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

  internal unsafe HRESULT QueryInterface<T>(out T* ppv) where T : unmanaged
  {
    Guid guid = typeof (T).GUID;
    void* obj;
    HRESULT result = this.QueryInterface(&guid, &obj);
    ppv = result.Succeeded ? (T*) obj : null;
    return result;
  }

  internal struct Vtbl
  {
    internal unsafe delegate* unmanaged[Stdcall]<IUnknown*, Guid*, void**, HRESULT> QueryInterface_1;
    internal unsafe delegate* unmanaged[Stdcall]<IUnknown*, uint> AddRef_2;
    internal unsafe delegate* unmanaged[Stdcall]<IUnknown*, uint> Release_3;
  }
}
