/*
 * Managed wrapper around a native time-based resolution object that extends the resolution proxy.
 * It keeps the native pointer in a HandleRef and forwards each time-limit getter and setter to a
 * single native entry point. After every call it throws any exception the native side left
 * pending. Whether Dispose deletes the native object depends on the ownership flag passed to the
 * constructor.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;

public class IResolutionTimeBasedProxy : IScanResolutionProxy {
  /// <summary>
  /// Native pointer as this class sees it; Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;

  /// <summary>
  /// The base proxy receives the pointer as converted by the upcast call, while swigCPtr keeps the
  /// unconverted pointer for this class's own native calls.
  /// </summary>
  internal IResolutionTimeBasedProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecScannerPINVOKE.IResolutionTimeBasedProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Returns a zero handle for null, so passing a null wrapper to native code sends a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(IResolutionTimeBasedProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IResolutionTimeBasedProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes the native object only when it is owned. The inherited ownership flag is cleared
  /// first, so a repeated call, including one from the finalizer, cannot delete twice. Zeroing the
  /// handle happens before the call is handed on to base.Dispose.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero)
 {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecScannerPINVOKE.delete_IResolutionTimeBasedProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Equality is by native address, so two wrappers of the same native object compare equal.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IResolutionTimeBasedProxy)
      equal = (((IResolutionTimeBasedProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  /// <summary>
  /// The cast keeps the low 32 bits of the address; for example, an address of 0x100000010 hashes
  /// to 16. Equal addresses still give equal hashes, as Equals requires.
  /// </summary>
  public override int GetHashCode() {
    return (int) swigCPtr.Handle.ToInt64();
  }

  public virtual int getTimeLimit() {
    int ret = BrimetoBrasatecScannerPINVOKE.IResolutionTimeBasedProxy_getTimeLimit(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// No check is made here; any error the native side reports is thrown after the call returns.
  /// </summary>
  public virtual void setTimeLimit(int timeLimit) {
    BrimetoBrasatecScannerPINVOKE.IResolutionTimeBasedProxy_setTimeLimit(swigCPtr, timeLimit);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This and getTimeLimitMax report the native bounds for the time limit.
  /// </summary>
  public virtual int getTimeLimitMin() {
    int ret = BrimetoBrasatecScannerPINVOKE.IResolutionTimeBasedProxy_getTimeLimitMin(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual int getTimeLimitMax() {
    int ret = BrimetoBrasatecScannerPINVOKE.IResolutionTimeBasedProxy_getTimeLimitMax(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
