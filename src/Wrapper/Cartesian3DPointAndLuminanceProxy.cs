/*
 * Wraps a native point that carries x, y and z coordinates plus a byte luminance, layered on the
 * common Cartesian3DPointProxy. The base class holds an upcast pointer to the same native object,
 * and this class keeps its own handle for its own calls. Dispose releases this level first and
 * then calls the base. The ownership flag decides whether disposal deletes the native object at
 * all.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper
{

using System;
using System.Runtime.InteropServices;

public class Cartesian3DPointAndLuminanceProxy : Brimeto.Brasatec.DriverProxy.Common.Wrapper.Cartesian3DPointProxy {
  /// <summary>
  /// The base receives the pointer converted to its own native type, while swigCPtr keeps the
  /// unconverted pointer for this class.
  /// </summary>
  internal Cartesian3DPointAndLuminanceProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecScannerPINVOKE.Cartesian3DPointAndLuminanceProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Cartesian3DPointAndLuminanceProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private HandleRef swigCPtr;

  ~Cartesian3DPointAndLuminanceProxy() {
    Dispose();
  }

  public override void Dispose() {

    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecScannerPINVOKE.delete_Cartesian3DPointAndLuminanceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is Cartesian3DPointAndLuminanceProxy) {
      // Identity is by native address, so two proxies over one native point are equal, and any
      // object of another type gives false.
      equal = ((Cartesian3DPointAndLuminanceProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public Cartesian3DPointAndLuminanceProxy(double x, double y, double z, byte luminance) : this(BrimetoBrasatecScannerPINVOKE.new_Cartesian3DPointAndLuminanceProxy(x, y, z, luminance), true) {
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }
}

}
