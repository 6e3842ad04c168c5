/*
 * Wraps a native 2D point and lets managed code reach its luminance and color parts through static
 * getters that take the point. The part wrappers they return never own their native objects, so
 * disposing them deletes nothing. A zero pointer from native code comes back as null.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native 2D point.
/// </summary>
public class I2DPointProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal I2DPointProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(I2DPointProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~I2DPointProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object at most once: the flag is cleared before the delete and the handle
  /// is zeroed after it, so repeat calls only suppress finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_I2DPointProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static ILuminanceProxy getLuminance(I2DPointProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecCommonPINVOKE.I2DPointProxy_getLuminance(I2DPointProxy.getCPtr(iObj));
    ILuminanceProxy ret = (cPtr == IntPtr.Zero) ? null : new ILuminanceProxy(cPtr, false);
    // A native error is rethrown only after the wrapper has been built; that wrapper is then
    // dropped.
    if (BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public static IColorProxy getColor(I2DPointProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecCommonPINVOKE.I2DPointProxy_getColor(I2DPointProxy.getCPtr(iObj));
    IColorProxy ret = (cPtr == IntPtr.Zero) ? null : new IColorProxy(cPtr, false);
    if (BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
