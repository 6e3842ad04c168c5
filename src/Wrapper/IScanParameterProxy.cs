/*
 * Managed wrapper over a native scan parameter set that reads and writes the resolution, frame,
 * point format, file path and distance limits, lists the available types, and builds resolutions,
 * frames and estimates. Every method calls one native entry point and then throws any exception
 * the native side left pending. Ownership differs by call. Estimates and type vectors are returned
 * as owned, so disposing them deletes the native object. Resolutions and frames are returned as
 * non-owning views. Pointer results that are zero become null.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;

public class IScanParameterProxy : IDisposable {
  /// <summary>
  /// Native pointer; Dispose resets it to zero.
  /// </summary>
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  /// <summary>
  /// cMemoryOwn decides whether Dispose deletes the native parameter object.
  /// </summary>
  internal IScanParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null wrapper maps to a zero handle, which native code receives as a null pointer.
  /// </summary>
  internal static HandleRef getCPtr(IScanParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScanParameterProxy() {
    Dispose();
  }

  /// <summary>
  /// Deletes only an owned native object and clears the flag first, so repeated calls, including
  /// one from the finalizer, delete at most once.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero)
 {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecScannerPINVOKE.delete_IScanParameterProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality is by native address, so two wrappers over the same native object compare equal.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IScanParameterProxy)
      equal = (((IScanParameterProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  /// <summary>
  /// The cast keeps the low 32 bits of the address; equal addresses always give equal hashes.
  /// </summary>
  public override int GetHashCode() {
    return (int) swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// A zero pointer gives null. Otherwise the result is a non-owning wrapper, always of the base
  /// resolution type whatever kind the native object is.
  /// </summary>
  public virtual IScanResolutionProxy getResolution() {
    IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_getResolution(swigCPtr);
    IScanResolutionProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanResolutionProxy(cPtr, false);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// getCPtr turns a null resolution into a zero handle before the call.
  /// </summary>
  public virtual void setResolution(IScanResolutionProxy resolution) {
    BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_setResolution(swigCPtr, IScanResolutionProxy.getCPtr(resolution));
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// A non-owning frame wrapper, or null for a zero pointer; disposing it leaves the native frame
  /// in place.
  /// </summary>
  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy getFrame() {
    IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_getFrame(swigCPtr);
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy(cPtr, false);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// A null frame is sent as a zero handle.
  /// </summary>
  public virtual void setFrame(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy frame) {
    BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_setFrame(swigCPtr, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy.getCPtr(frame));
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The native side returns an int, which is cast directly to the enum, so the enum's numeric
  /// values must match the native ones.
  /// </summary>
  public virtual PointFormatTypeProxy getPointFormatType() {
    PointFormatTypeProxy ret = (PointFormatTypeProxy)BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_getPointFormatType(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The enum is passed to native code by its numeric value.
  /// </summary>
  public virtual void setPointFormatType(PointFormatTypeProxy pointFormatType) {
    BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_setPointFormatType(swigCPtr, (int)pointFormatType);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The string is marshalled from native memory on each call; no value is cached here.
  /// </summary>
  public virtual string getScanFilePath() {
    string ret = BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_getScanFilePath(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setScanFilePath(string scanFilePath) {
    BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_setScanFilePath(swigCPtr, scanFilePath);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// This getter and the maximum getter read the two distances separately, while setScanLimit
  /// writes both in one call.
  /// </summary>
  public virtual double getScanLimitMinimumDistance() {
    double ret = BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_getScanLimitMinimumDistance(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual double getScanLimitMaximumDistance() {
    double ret = BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_getScanLimitMaximumDistance(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// Both distances go to native code together, unchanged; this method checks neither their order
  /// nor their range.
  /// </summary>
  public virtual void setScanLimit(double minimumDistance, double maximumDistance) {
    BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_setScanLimit(swigCPtr, minimumDistance, maximumDistance);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The vector is created as owner, so disposing it deletes the native list; the result is never
  /// null.
  /// </summary>
  public virtual ResolutionTypeVector listAllScanResolutionTypes() {
    ResolutionTypeVector ret = new ResolutionTypeVector(BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_listAllScanResolutionTypes(swigCPtr), true);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The resolution kind is sent as an int. The new resolution comes back as a non-owning wrapper,
  /// or null for a zero pointer, so the native side keeps ownership of it.
  /// </summary>
  public virtual IScanResolutionProxy createScanResolution(ResolutionTypeProxy resolutionType) {
    IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_createScanResolution(swigCPtr, (int)resolutionType);
    IScanResolutionProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanResolutionProxy(cPtr, false);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The frame type vector is owned, so disposing it deletes the native list; the result is never
  /// null.
  /// </summary>
  public virtual FrameTypeVectorScanner listAllFrameTypes() {
    FrameTypeVectorScanner ret = new FrameTypeVectorScanner(BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_listAllFrameTypes(swigCPtr), true);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The frame kind is sent as an int. The result is non-owning, or null when native code returns a
  /// zero pointer.
  /// </summary>
  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy createScanFrame(Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy scanFrameType) {
    IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_createScanFrame(swigCPtr, (int)scanFrameType);
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy(cPtr, false);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The point format vector is owned and is never null.
  /// </summary>
  public virtual PointFormatTypeVector listAllPointFormatTypes() {
    PointFormatTypeVector ret = new PointFormatTypeVector(BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_listAllPointFormatTypes(swigCPtr), true);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The only pointer getter here that takes ownership: disposing the estimate, or letting it be
  /// finalized, deletes the native estimate. A zero pointer gives null.
  /// </summary>
  public virtual IScanEstimateProxy estimateScan() {
    IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_estimateScan(swigCPtr);
    IScanEstimateProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanEstimateProxy(cPtr, true);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The default resolution is a non-owning view, or null for a zero pointer.
  /// </summary>
  public virtual IScanResolutionProxy getDefaultResolution() {
    IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_getDefaultResolution(swigCPtr);
    IScanResolutionProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanResolutionProxy(cPtr, false);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  /// <summary>
  /// The default frame is a non-owning view, or null for a zero pointer.
  /// </summary>
  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy getDefaultFrame() {
    IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_getDefaultFrame(swigCPtr);
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy(cPtr, false);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
