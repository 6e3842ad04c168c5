/*
 * Wraps a native 3D point on top of the 2D wrapper and keeps two pointers: the base holds the
 * upcast pointer and this class holds its own. getCartesian3DPoint returns a non-owning view of
 * the coordinates, or null for a zero pointer.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native 3D point.
/// </summary>
public class I3DPointProxy : I2DPointProxy {
  private HandleRef swigCPtr;

  internal I3DPointProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecCommonPINVOKE.I3DPointProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(I3DPointProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~I3DPointProxy() {
    Dispose();
  }

  /// <summary>
  /// Example: an owning wrapper clears the shared flag and deletes the point through the 3D delete
  /// call. base.Dispose then finds the flag false and only zeroes the upcast handle, so the native
  /// point is deleted once.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_I3DPointProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public static Cartesian3DPointProxy getCartesian3DPoint(I3DPointProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecCommonPINVOKE.I3DPointProxy_getCartesian3DPoint(I3DPointProxy.getCPtr(iObj));
    Cartesian3DPointProxy ret = (cPtr == IntPtr.Zero) ? null : new Cartesian3DPointProxy(cPtr, false);
    if (BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
