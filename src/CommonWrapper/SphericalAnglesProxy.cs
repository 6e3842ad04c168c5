/*
 * Holds a horizontal and vertical angle pair in native memory. Unlike the other wrappers here, it
 * has a public constructor, which allocates the native object and takes ownership of it, so
 * disposing or finalizing the wrapper deletes it. The getters read the two angles back with one
 * native call each.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native pair of spherical angles.
/// </summary>
public class SphericalAnglesProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal SphericalAnglesProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(SphericalAnglesProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~SphericalAnglesProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_SphericalAnglesProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The pending-error check runs after the chained constructor has stored the native pointer, so
  /// if it throws, the finalizer is left to release that pointer.
  /// </summary>
  public SphericalAnglesProxy(double horizontalAngle, double verticalAngle) : this(BrimetoBrasatecCommonPINVOKE.new_SphericalAnglesProxy(horizontalAngle, verticalAngle), true) {
    if (BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Returns the angle as native code stores it; no unit conversion happens here.
  /// </summary>
  public double getHorizontalAngle() {
    double ret = BrimetoBrasatecCommonPINVOKE.SphericalAnglesProxy_getHorizontalAngle(swigCPtr);
    if (BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getVerticalAngle() {
    double ret = BrimetoBrasatecCommonPINVOKE.SphericalAnglesProxy_getVerticalAngle(swigCPtr);
    if (BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
