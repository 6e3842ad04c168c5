/*
 * Wraps a native scan resolution so managed code can read its resolution type, copy it, and view
 * it as an angular, preset, spatial, time-based or speed resolution. Each call passes the held
 * pointer to BrimetoBrasatecScannerPINVOKE and rethrows any pending native exception afterwards.
 * clone returns a proxy that owns its copy. The static get methods return non-owning views that
 * share the source's native object, so a view is only usable while that object's owner keeps it
 * alive.
 */
using System;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

public class IScanResolutionProxy : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True when Dispose must delete the native object. The constructor sets it, and Dispose clears
  /// it before deleting, so deletion happens at most once.
  /// </summary>
  protected bool swigCMemOwn;

  internal IScanResolutionProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle, so the native call receives a null pointer.
  /// </summary>
  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(IScanResolutionProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScanResolutionProxy() {
    Dispose();
  }

  /// <summary>
  /// Locks this object and deletes the native object only if it is owned. It then zeros the handle
  /// so later calls and the finalizer skip deletion; finalization is suppressed in either case.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecScannerPINVOKE.delete_IScanResolutionProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality compares native addresses, so an owning proxy and a non-owning view of the same
  /// object are equal.
  /// </summary>
  public override bool Equals(System.Object obj) {
    bool equal = false;
    if (obj is IScanResolutionProxy)
      equal = (((IScanResolutionProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  /// <summary>
  /// Truncating the address to 32 bits means unequal proxies can share a hash code.
  /// </summary>
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The native value is cast to ResolutionTypeProxy without validation.
  /// </summary>
  public virtual ResolutionTypeProxy getResolutionType() {
    ResolutionTypeProxy ret = (ResolutionTypeProxy)BrimetoBrasatecScannerPINVOKE.IScanResolutionProxy_getResolutionType(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A zero result from native code yields null. Any other result is owned here, so disposing the
  /// clone frees only the copy.
  /// </summary>
  public virtual IScanResolutionProxy clone() {
    global::System.IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.IScanResolutionProxy_clone(swigCPtr);
    IScanResolutionProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IScanResolutionProxy(cPtr, true);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Native code performs the cast, and a zero pointer yields null. The view is non-owning, so its
  /// Dispose never deletes the resolution, and it depends on iObj's native object staying alive.
  /// </summary>
  public static IResolutionAngularProxy getResolutionAngular(IScanResolutionProxy iObj) {
    global::System.IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.IScanResolutionProxy_getResolutionAngular(IScanResolutionProxy.getCPtr(iObj));
    IResolutionAngularProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IResolutionAngularProxy(cPtr, false);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Same contract as getResolutionAngular: null for a zero pointer, otherwise a view that shares
  /// rather than owns the native object.
  /// </summary>
  public static IResolutionPresetProxy getResolutionPreset(IScanResolutionProxy iObj) {
    global::System.IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.IScanResolutionProxy_getResolutionPreset(IScanResolutionProxy.getCPtr(iObj));
    IResolutionPresetProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IResolutionPresetProxy(cPtr, false);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Non-owning spatial view; disposing it leaves iObj's native object untouched.
  /// </summary>
  public static IResolutionSpatialProxy getResolutionSpatial(IScanResolutionProxy iObj) {
    global::System.IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.IScanResolutionProxy_getResolutionSpatial(IScanResolutionProxy.getCPtr(iObj));
    IResolutionSpatialProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IResolutionSpatialProxy(cPtr, false);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Non-owning time-based view; null when native code returns a zero pointer.
  /// </summary>
  public static IResolutionTimeBasedProxy getResolutionTimeBased(IScanResolutionProxy iObj) {
    global::System.IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.IScanResolutionProxy_getResolutionTimeBased(IScanResolutionProxy.getCPtr(iObj));
    IResolutionTimeBasedProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IResolutionTimeBasedProxy(cPtr, false);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Non-owning speed view; a null iObj is passed on as a zero pointer through getCPtr.
  /// </summary>
  public static IResolutionSpeedProxy getResolutionSpeed(IScanResolutionProxy iObj) {
    global::System.IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.IScanResolutionProxy_getResolutionSpeed(IScanResolutionProxy.getCPtr(iObj));
    IResolutionSpeedProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IResolutionSpeedProxy(cPtr, false);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
