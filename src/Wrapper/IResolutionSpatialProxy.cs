/*
 * Wraps the spatial kind of scan resolution, given as a single interval in meters with a minimum
 * and a maximum. All four accessors pass plain doubles to and from the native library and throw
 * any exception it left pending, so no memory ownership is involved beyond this proxy's own
 * handle. Dispose frees this level's native object when it is owned and then calls the base
 * IScanResolutionProxy Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper
{

using System;
using System.Runtime.InteropServices;

public class IResolutionSpatialProxy : IScanResolutionProxy {
  /// <summary>
  /// The pointer is converted for the base class, and swigCPtr keeps the original pointer used by
  /// the meter accessors.
  /// </summary>
  internal IResolutionSpatialProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecScannerPINVOKE.IResolutionSpatialProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IResolutionSpatialProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private HandleRef swigCPtr;

  ~IResolutionSpatialProxy() {
    Dispose();
  }

  public override void Dispose() {

    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecScannerPINVOKE.delete_IResolutionSpatialProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // Equality compares native addresses, so two disposed proxies, both holding zero, compare
    // equal.
    if (obj is IResolutionSpatialProxy) {
      equal = ((IResolutionSpatialProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getIntervalInMeter() {
    double ret = BrimetoBrasatecScannerPINVOKE.IResolutionSpatialProxy_getIntervalInMeter(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setIntervalInMeter(double intervalInMeter) {
    // The value is passed on as given. getResolutionMin and getResolutionMax report the range but
    // are not consulted here.
    BrimetoBrasatecScannerPINVOKE.IResolutionSpatialProxy_setIntervalInMeter(swigCPtr, intervalInMeter);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double getResolutionMin() {
    double ret = BrimetoBrasatecScannerPINVOKE.IResolutionSpatialProxy_getResolutionMin(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getResolutionMax() {
    double ret = BrimetoBrasatecScannerPINVOKE.IResolutionSpatialProxy_getResolutionMax(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
