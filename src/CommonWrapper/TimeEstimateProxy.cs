/*
 * Reads a native time estimate: elapsed, remaining and predicted total, each fetched by its own
 * P/Invoke call and checked for a pending native error. The wrapper manages the native object's
 * lifetime as its ownership flag says, so an owned object is deleted once, on Dispose or
 * finalization.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native scan time estimate, in seconds.
/// </summary>
public class TimeEstimateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal TimeEstimateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(TimeEstimateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~TimeEstimateProxy() {
    Dispose();
  }

  /// <summary>
  /// Later calls find a zero handle and only suppress finalization.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_TimeEstimateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// The three values are separate reads; nothing here checks that elapsed plus remaining equals
  /// the predicted duration.
  /// </summary>
  public double getTimeElapsed() {
    double ret = BrimetoBrasatecCommonPINVOKE.TimeEstimateProxy_getTimeElapsed(swigCPtr);
    if (BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getTimeRemaining() {
    double ret = BrimetoBrasatecCommonPINVOKE.TimeEstimateProxy_getTimeRemaining(swigCPtr);
    if (BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getPredictedDuration() {
    double ret = BrimetoBrasatecCommonPINVOKE.TimeEstimateProxy_getPredictedDuration(swigCPtr);
    if (BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
