/*
 * Wraps the speed kind of scan resolution, which has two settable values, a vertical speed and a
 * frequency, each with its own minimum and maximum getter. Every accessor is a single native call
 * on this proxy's handle followed by a check that throws any exception the native side left
 * pending. A failed set therefore surfaces as a managed exception right after the call. The values
 * are plain doubles, so nothing returned needs disposing, and disposal releases this level's
 * native object when owned before handing on to IScanResolutionProxy.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper
{

using System;
using System.Runtime.InteropServices;

public class IResolutionSpeedProxy : IScanResolutionProxy {
  /// <summary>
  /// The pointer is converted to the base native type for IScanResolutionProxy, while swigCPtr
  /// keeps the unconverted pointer used by the speed and frequency calls.
  /// </summary>
  internal IResolutionSpeedProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecScannerPINVOKE.IResolutionSpeedProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IResolutionSpeedProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private HandleRef swigCPtr;

  ~IResolutionSpeedProxy() {
    Dispose();
  }

  public override void Dispose() {

    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          // swigCMemOwn is inherited and cleared first, so it already reads false by the time
          // base.Dispose runs.
          BrimetoBrasatecScannerPINVOKE.delete_IResolutionSpeedProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IResolutionSpeedProxy) {
      equal = ((IResolutionSpeedProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual double getVerticalSpeed() {
    double ret = BrimetoBrasatecScannerPINVOKE.IResolutionSpeedProxy_getVerticalSpeed(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setVerticalSpeed(double speed) {
    // The speed is sent as given, and nothing here compares it with getVerticalSpeedMin or
    // getVerticalSpeedMax.
    BrimetoBrasatecScannerPINVOKE.IResolutionSpeedProxy_setVerticalSpeed(swigCPtr, speed);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double getVerticalSpeedMin() {
    double ret = BrimetoBrasatecScannerPINVOKE.IResolutionSpeedProxy_getVerticalSpeedMin(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getVerticalSpeedMax() {
    double ret = BrimetoBrasatecScannerPINVOKE.IResolutionSpeedProxy_getVerticalSpeedMax(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getFrequency() {
    double ret = BrimetoBrasatecScannerPINVOKE.IResolutionSpeedProxy_getFrequency(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setFrequency(double frequency) {
    // The bounds from getFrequencyMin and getFrequencyMax are not applied here either, so a native
    // rejection shows up only as the pending exception thrown next.
    BrimetoBrasatecScannerPINVOKE.IResolutionSpeedProxy_setFrequency(swigCPtr, frequency);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual double getFrequencyMin() {
    double ret = BrimetoBrasatecScannerPINVOKE.IResolutionSpeedProxy_getFrequencyMin(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getFrequencyMax() {
    double ret = BrimetoBrasatecScannerPINVOKE.IResolutionSpeedProxy_getFrequencyMax(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }
}

}
