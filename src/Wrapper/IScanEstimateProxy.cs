/*
 * Managed wrapper over a native scan estimate that exposes its time estimate and its scanned,
 * remaining and predicted point counts. Each getter calls one native entry point and then throws
 * any exception the native side left pending. Dispose deletes the native estimate only when this
 * wrapper was created as its owner, which is how estimateScan in the parameter proxy builds it.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;

public class IScanEstimateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native object.
  /// </summary>
  internal IScanEstimateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(IScanEstimateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScanEstimateProxy() {
    Dispose();
  }

  /// <summary>
  /// The flag is cleared before deletion and the handle is zeroed afterwards, so a second call,
  /// including one from the finalizer, does no native work; SuppressFinalize then skips the
  /// finalizer.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero)
 {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecScannerPINVOKE.delete_IScanEstimateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality is by native address, so two wrappers of the same native estimate compare equal.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IScanEstimateProxy)
      equal = (((IScanEstimateProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  /// <summary>
  /// The cast keeps the low 32 bits of the address, so equal addresses always hash alike.
  /// </summary>
  public override int GetHashCode() {
    return (int) swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// Always returns a wrapper and never null, even for a zero pointer. The wrapper is created with
  /// ownership false, so the native time estimate stays with its native owner.
  /// </summary>
  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.TimeEstimateProxy getTimeEstimate() {
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.TimeEstimateProxy ret = new Brimeto.Brasatec.DriverProxy.Common.Wrapper.TimeEstimateProxy(BrimetoBrasatecScannerPINVOKE.IScanEstimateProxy_getTimeEstimate(swigCPtr), false);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Point counts arrive from native code as 32-bit ints.
  /// </summary>
  public virtual int getPointsNumberRemaining() {
    int ret = BrimetoBrasatecScannerPINVOKE.IScanEstimateProxy_getPointsNumberRemaining(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getPointsNumberScanned() {
    int ret = BrimetoBrasatecScannerPINVOKE.IScanEstimateProxy_getPointsNumberScanned(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getPointsNumberPredicted() {
    int ret = BrimetoBrasatecScannerPINVOKE.IScanEstimateProxy_getPointsNumberPredicted(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
