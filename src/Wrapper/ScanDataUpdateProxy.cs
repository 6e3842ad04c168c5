/*
 * Wraps a native scan-data update that holds a point set and its point format, and controls that
 * native object's lifetime from managed code. The public constructor creates a new native object
 * and owns it, while the internal constructor wraps an existing pointer with a given ownership
 * flag. After each native call, any exception the native side left pending is rethrown in managed
 * code. Dispose, called directly or by the finalizer, deletes the native object only when owned
 * and then zeroes the handle.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using System;
using System.Runtime.InteropServices;

public class ScanDataUpdateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  
  internal ScanDataUpdateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    // Passing this to HandleRef keeps the wrapper from being collected while a native call is
    // still using the pointer.
    swigCPtr = new HandleRef(this, cPtr);
  }
  
  internal static HandleRef getCPtr(ScanDataUpdateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }
  
  ~ScanDataUpdateProxy() {
    Dispose();
  }
  
  public virtual void Dispose() {
    lock(this) {
      // Once the handle is zeroed, a second Dispose skips the delete.
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecScannerPINVOKE.delete_ScanDataUpdateProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }
  
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is ScanDataUpdateProxy) {
      // Equality is by native address, so two wrappers of the same native object compare equal.
      equal = ((ScanDataUpdateProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode()
  {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public ScanDataUpdateProxy(I3DPointVectorSCANNER pointSet, PointFormatTypeProxy pointFormatType) : this(BrimetoBrasatecScannerPINVOKE.new_ScanDataUpdateProxy(I3DPointVectorSCANNER.getCPtr(pointSet), (int)pointFormatType), true) {
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  public I3DPointVectorSCANNER getPointSet() {
    // The returned vector wrapper is marked as owner, so disposing it deletes its native object.
    I3DPointVectorSCANNER ret = new I3DPointVectorSCANNER(BrimetoBrasatecScannerPINVOKE.ScanDataUpdateProxy_getPointSet(swigCPtr), true);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public PointFormatTypeProxy getPointFormatType() {
    int ret = BrimetoBrasatecScannerPINVOKE.ScanDataUpdateProxy_getPointFormatType(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return (PointFormatTypeProxy)ret;
  }

}

}
