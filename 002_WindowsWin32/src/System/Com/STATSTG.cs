using System;
using System.CodeDom.Compiler;
using System.Runtime.InteropServices.ComTypes;
using Windows.Win32.Foundation;

#nullable disable

namespace Windows.Win32.System.Com;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal struct STATSTG
{
  internal PWSTR pwcsName;
  internal uint type;
  internal ulong cbSize;
  internal FILETIME mtime;
  internal FILETIME ctime;
  internal FILETIME atime;
  internal STGM grfMode;
  private uint _grfLocksSupported;
  internal Guid clsid;
  internal uint grfStateBits;
  internal uint reserved;

  internal LOCKTYPE grfLocksSupported
  {
    get => (LOCKTYPE) this._grfLocksSupported;
    set => this._grfLocksSupported = (uint) value;
  }
}
