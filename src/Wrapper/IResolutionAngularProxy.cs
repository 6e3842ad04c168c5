/*
 * Wraps the angular kind of scan resolution, whose interval and its lower and upper bounds are
 * pairs of spherical angles in radians. Every accessor calls into the native library with this
 * proxy's handle and throws any exception left pending there. Angle results come back as new
 * owning SphericalAnglesProxy objects, so each call yields a fresh wrapper that frees its native
 * object on Dispose or finalization. Disposal releases this level's handle and then calls the base
 * IScanResolutionProxy's Dispose.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper
{

using System;
using System.Runtime.InteropServices;

public class IResolutionAngularProxy : IScanResolutionProxy {
  /// <summary>
  /// The base IScanResolutionProxy gets the pointer converted to its native type, while swigCPtr
  /// keeps the original pointer used by the angle accessors below.
  /// </summary>
  internal IResolutionAngularProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecScannerPINVOKE.IResolutionAngularProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IResolutionAngularProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private HandleRef swigCPtr;

  ~IResolutionAngularProxy() {
    Dispose();
  }

  public override void Dispose() {

    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecScannerPINVOKE.delete_IResolutionAngularProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IResolutionAngularProxy) {
      equal = ((IResolutionAngularProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy getIntervalInRadian() {
    // Passing true gives the new wrapper ownership of the returned native angles.
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy ret = new Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy(BrimetoBrasatecScannerPINVOKE.IResolutionAngularProxy_getIntervalInRadian(swigCPtr), true);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setIntervalInRadian(Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy intervalInRadian) {
    // The argument goes in only as its native handle, and the managed intervalInRadian object is
    // not kept.
    BrimetoBrasatecScannerPINVOKE.IResolutionAngularProxy_setIntervalInRadian(swigCPtr, Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy.getCPtr(intervalInRadian));
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy getResolutionMin() {
    // getResolutionMin and getResolutionMax return bounds in the same angle form, but
    // setIntervalInRadian passes its value on without comparing it to them.
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy ret = new Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy(BrimetoBrasatecScannerPINVOKE.IResolutionAngularProxy_getResolutionMin(swigCPtr), true);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy getResolutionMax() {
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy ret = new Brimeto.Brasatec.DriverProxy.Common.Wrapper.SphericalAnglesProxy(BrimetoBrasatecScannerPINVOKE.IResolutionAngularProxy_getResolutionMax(swigCPtr), true);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
