/*
 * Extends the luminance point wrapper with red, green and blue bytes, given either one by one or
 * through a color model proxy. Construction, disposal and equality follow the same layering as the
 * base: each level holds its own handle to the one native object. Dispose clears this level's
 * handle before handing on to the base.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper
{

using System;
using System.Runtime.InteropServices;

public class Cartesian3DPointLuminanceRgbProxy : Cartesian3DPointAndLuminanceProxy {
  internal Cartesian3DPointLuminanceRgbProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecScannerPINVOKE.Cartesian3DPointLuminanceRgbProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Cartesian3DPointLuminanceRgbProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private HandleRef swigCPtr;

  ~Cartesian3DPointLuminanceRgbProxy() {
    Dispose();
  }

  public override void Dispose() {

    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // swigCMemOwn is cleared before the delete call, so a later Dispose or the finalizer
          // cannot delete the same object twice.
          BrimetoBrasatecScannerPINVOKE.delete_Cartesian3DPointLuminanceRgbProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is Cartesian3DPointLuminanceRgbProxy) {
      equal = ((Cartesian3DPointLuminanceRgbProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    // On a 64-bit process the cast keeps only the low 32 bits. For example, a handle of
    // 0x100000010 hashes to 16, so distinct points may share a hash.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public Cartesian3DPointLuminanceRgbProxy(double x, double y, double z, byte luminance, byte red, byte green, byte blue) : this(BrimetoBrasatecScannerPINVOKE.new_Cartesian3DPointLuminanceRgbProxy__SWIG_0(x, y, z, luminance, red, green, blue), true) {
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The color model goes in only as its native handle, and this proxy keeps no reference to the
  /// managed rgbColorModel object.
  /// </summary>
  public Cartesian3DPointLuminanceRgbProxy(double x, double y, double z, byte luminance, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IRGBColorModelProxy rgbColorModel) : this(BrimetoBrasatecScannerPINVOKE.new_Cartesian3DPointLuminanceRgbProxy__SWIG_1(x, y, z, luminance, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IRGBColorModelProxy.getCPtr(rgbColorModel)), true) {
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
