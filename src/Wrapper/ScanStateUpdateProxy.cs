/*
 * Wraps a native scan-state update that carries a single scan-state value, with the same
 * ownership, disposal and address-based equality as the other update wrappers. The state enum
 * crosses the native boundary as its int value in both directions.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ScanStateUpdateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal ScanStateUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(ScanStateUpdateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~ScanStateUpdateProxy() {
    Dispose();
  }
  
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          // The owner flag is cleared before the delete, so a repeated Dispose cannot delete the
          // native object twice.
          swigCMemOwn = false;
          BrimetoBrasatecScannerPINVOKE.delete_ScanStateUpdateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      // Suppressing finalization after disposal stops the finalizer from calling Dispose again.
      GC.SuppressFinalize(this);
    }
  }
  
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ScanStateUpdateProxy) {
      equal = ((ScanStateUpdateProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode()
  {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public ScanStateUpdateProxy(ScanStateProxy scanState) : this(BrimetoBrasatecScannerPINVOKE.new_ScanStateUpdateProxy((int)scanState), true) {
    // A pending native exception is rethrown here, so a failed native construction surfaces to the
    // caller.
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  public ScanStateProxy getScanState() {
    int ret = BrimetoBrasatecScannerPINVOKE.ScanStateUpdateProxy_getScanState(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    // The int is cast back without checking that it names a defined ScanStateProxy member.
    return (ScanStateProxy)ret;
  }

}

}
