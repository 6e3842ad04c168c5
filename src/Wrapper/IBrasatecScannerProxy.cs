/*
 * Wraps a native scanner object so managed code can register data, progress and state listeners,
 * read the scanning state, and start, stop, suspend and resume a scan. Every method passes the
 * held native pointer to a BrimetoBrasatecScannerPINVOKE entry point and then rethrows any
 * exception the native side left pending, so a native error surfaces as a managed exception right
 * after the call. Instances come from the internal constructor or from the static
 * getBrasatecScanner cast. Scan parameters come from createScanParameter and go back into
 * startScan. Dispose frees native memory only when this proxy owns it.
 */
using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {
/// <summary>
/// Scanner view of the driver. It and its IBrasatecInterfaceProxy base hold separate pointers to the
/// same native object.
/// </summary>
public class IBrasatecScannerProxy : IBrasatecInterfaceProxy {
  /// <summary>
  /// Pointer for the scanner view. The HandleRef keeps this wrapper reachable until each native
  /// call that receives it has returned.
  /// </summary>
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;

  /// <summary>
  /// The base receives the upcast pointer while this class keeps the original. Both share the
  /// single ownership flag swigCMemOwn, which is declared in the base.
  /// </summary>
  internal IBrasatecScannerProxy(global::System.IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecScannerPINVOKE.IBrasatecScannerProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null proxy maps to a zero handle, so passing null on to a native call sends a null pointer
  /// rather than throwing here.
  /// </summary>
  internal static new global::System.Runtime.InteropServices.HandleRef getCPtr(IBrasatecScannerProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IBrasatecScannerProxy() {
    Dispose();
  }

  /// <summary>
  /// The lock on this object serializes the finalizer and explicit calls. Clearing swigCMemOwn
  /// before base.Dispose runs means the base sees no ownership, so it does not delete the same
  /// object again through its upcast pointer. A second call finds a zero handle and only repeats
  /// the base call.
  /// </summary>
  public override void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecScannerPINVOKE.delete_IBrasatecScannerProxy(swigCPtr);
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  /// <summary>
  /// Identity is the native address: two proxies are equal when they wrap the same pointer, even if
  /// only one of them owns it.
  /// </summary>
  public override bool Equals(System.Object obj) {
    bool equal = false;
    if (obj is IBrasatecScannerProxy)
      equal = (((IBrasatecScannerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  /// <summary>
  /// The 64-bit address is truncated to int, so equal proxies always hash alike while distinct ones
  /// may collide.
  /// </summary>
  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The listener is sent as its raw native pointer; a null listener becomes a zero pointer through
  /// getCPtr.
  /// </summary>
  public virtual void addScanDataListener(IScanDataListenerProxy listener) {
    BrimetoBrasatecScannerPINVOKE.IBrasatecScannerProxy_addScanDataListener(swigCPtr, IScanDataListenerProxy.getCPtr(listener));
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeScanDataListener(IScanDataListenerProxy listener) {
    BrimetoBrasatecScannerPINVOKE.IBrasatecScannerProxy_removeScanDataListener(swigCPtr, IScanDataListenerProxy.getCPtr(listener));
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void addScanProgressListener(IScanProgressListenerProxy listener) {
    BrimetoBrasatecScannerPINVOKE.IBrasatecScannerProxy_addScanProgressListener(swigCPtr, IScanProgressListenerProxy.getCPtr(listener));
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeScanProgressListener(IScanProgressListenerProxy listener) {
    BrimetoBrasatecScannerPINVOKE.IBrasatecScannerProxy_removeScanProgressListener(swigCPtr, IScanProgressListenerProxy.getCPtr(listener));
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void addScanStateListener(IScanStateListenerProxy listener) {
    BrimetoBrasatecScannerPINVOKE.IBrasatecScannerProxy_addScanStateListener(swigCPtr, IScanStateListenerProxy.getCPtr(listener));
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void removeScanStateListener(IScanStateListenerProxy listener) {
    BrimetoBrasatecScannerPINVOKE.IBrasatecScannerProxy_removeScanStateListener(swigCPtr, IScanStateListenerProxy.getCPtr(listener));
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native result is cast straight to ScanStateProxy with no range check on the managed side.
  /// </summary>
  public virtual ScanStateProxy getScanningState() {
    ScanStateProxy ret = (ScanStateProxy)BrimetoBrasatecScannerPINVOKE.IBrasatecScannerProxy_getScanningState(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Sends the parameter object's native pointer; a null argument goes over as a zero pointer.
  /// </summary>
  public virtual void startScan(IScanParameterProxy scanParameter) {
    BrimetoBrasatecScannerPINVOKE.IBrasatecScannerProxy_startScan(swigCPtr, IScanParameterProxy.getCPtr(scanParameter));
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void stopScan() {
    BrimetoBrasatecScannerPINVOKE.IBrasatecScannerProxy_stopScan(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void suspendScan() {
    BrimetoBrasatecScannerPINVOKE.IBrasatecScannerProxy_suspendScan(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual void resumeScan() {
    BrimetoBrasatecScannerPINVOKE.IBrasatecScannerProxy_resumeScan(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A zero result gives null. Otherwise the caller receives an owning proxy, whose Dispose or
  /// finalizer deletes the native parameter object.
  /// </summary>
  public virtual IScanParameterProxy createScanParameter() {
    global::System.IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.IBrasatecScannerProxy_createScanParameter(swigCPtr);
    IScanParameterProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IScanParameterProxy(cPtr, true);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The cast is done by native code, not by a managed cast, and a zero result gives null. The
  /// returned proxy does not own the native object, so disposing it leaves the object that iObj
  /// wraps intact.
  /// </summary>
  public static IBrasatecScannerProxy getBrasatecScanner(IBrasatecInterfaceProxy iObj) {
    global::System.IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.IBrasatecScannerProxy_getBrasatecScanner(IBrasatecInterfaceProxy.getCPtr(iObj));
    IBrasatecScannerProxy ret = (cPtr == global::System.IntPtr.Zero) ? null : new IBrasatecScannerProxy(cPtr, false);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}
}
