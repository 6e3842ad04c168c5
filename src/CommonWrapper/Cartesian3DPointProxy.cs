/*
 * Gives managed code read access to a native Cartesian point's coordinates through P/Invoke calls
 * on a stored native pointer. Whether Dispose and the finalizer free the native object depends on
 * the ownership flag passed at construction. Each getter rethrows any error the native call left
 * pending.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native Cartesian 3D point.
/// </summary>
public class Cartesian3DPointProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, this wrapper deletes the native point on Dispose; the wrappers made by
  /// I3DPointProxy.getCartesian3DPoint are built with false.
  /// </summary>
  protected bool swigCMemOwn;

  internal Cartesian3DPointProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(Cartesian3DPointProxy obj) {
    // A null wrapper becomes a zero handle, which native code receives as a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~Cartesian3DPointProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_Cartesian3DPointProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public double getX() {
    double ret = BrimetoBrasatecCommonPINVOKE.Cartesian3DPointProxy_getX(swigCPtr);
    if (BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getY() {
    double ret = BrimetoBrasatecCommonPINVOKE.Cartesian3DPointProxy_getY(swigCPtr);
    if (BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getZ() {
    double ret = BrimetoBrasatecCommonPINVOKE.Cartesian3DPointProxy_getZ(swigCPtr);
    if (BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
