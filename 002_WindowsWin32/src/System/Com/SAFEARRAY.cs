using System;
using System.CodeDom.Compiler;

#nullable disable

namespace Windows.Win32.System.Com;

[GeneratedCode("Microsoft.Windows.CsWin32", "0.3.183+73e6125f79.RR")]
internal struct SAFEARRAY
{
  internal ushort cDims;
  internal ADVANCED_FEATURE_FLAGS fFeatures;
  internal uint cbElements;
  internal uint cLocks;
  internal unsafe void* pvData;
  internal VariableLengthInlineArray<SAFEARRAYBOUND> rgsabound;

  internal static unsafe int SizeOf(int count)
  {
    int size = sizeof (SAFEARRAY);
    if (count > 1)
      size += checked ((count - 1) * sizeof (SAFEARRAYBOUND));
    else if (count < 0)
      throw new ArgumentOutOfRangeException();
    return size;
  }
}
