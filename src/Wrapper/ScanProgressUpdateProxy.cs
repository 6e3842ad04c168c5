/*
 * Wraps a native scan-progress update that pairs a scan estimate with a completion percentage, and
 * manages that native object's lifetime. The public constructor creates a new native object and
 * owns it. Each read is a P/Invoke call followed by a rethrow of any exception the native side
 * left pending. Dispose deletes the native object only when owned, and the finalizer also runs it.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ScanProgressUpdateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal ScanProgressUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(ScanProgressUpdateProxy obj) {
    // A null wrapper maps to a zero handle, so the native side receives a null pointer.
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~ScanProgressUpdateProxy() {
    Dispose();
  }
  
  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecScannerPINVOKE.delete_ScanProgressUpdateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ScanProgressUpdateProxy) {
      equal = ((ScanProgressUpdateProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode()
  {
    // Truncates the address to 32 bits, for example 0x100000010 hashes to 16, so equal addresses
    // always give equal hashes.
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public ScanProgressUpdateProxy(IScanEstimateProxy scanEstimate, double percentageDone) : this(BrimetoBrasatecScannerPINVOKE.new_ScanProgressUpdateProxy(IScanEstimateProxy.getCPtr(scanEstimate), percentageDone), true) {
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  public IScanEstimateProxy getEstimate() {
    // The estimate wrapper is not marked as owner, so disposing it never deletes the native
    // estimate.
    IScanEstimateProxy ret = new IScanEstimateProxy(BrimetoBrasatecScannerPINVOKE.ScanProgressUpdateProxy_getEstimate(swigCPtr), false);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public double getPercentageDone() {
    // The percentage is passed back unchanged, and no range is checked here.
    double ret = BrimetoBrasatecScannerPINVOKE.ScanProgressUpdateProxy_getPercentageDone(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
