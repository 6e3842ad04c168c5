namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;

/// <summary>
/// Time-based scan resolution. The time limit and its minimum and maximum are read from and written
/// to the native object; no range check is made on this side.
/// </summary>
public class IResolutionTimeBasedProxy : IScanResolutionProxy {
  private HandleRef swigCPtr;

  /// <summary>
  /// The base keeps the pointer converted by SWIGUpcast, while this class keeps the original one.
  /// Both name the same native object, and ownership is tracked once in the base's swigCMemOwn.
  /// </summary>
  internal IResolutionTimeBasedProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecScannerPINVOKE.IResolutionTimeBasedProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    // HandleRef ties this wrapper to the pointer, so the wrapper, and with it the finalizer that
    // deletes the object, stays alive for the whole of each P/Invoke call.
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IResolutionTimeBasedProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IResolutionTimeBasedProxy() {
    Dispose();
  }

  public override void Dispose() {
    // Locks this wrapper so user calls to Dispose and the finalizer run one at a time.
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero)
 {
        if (swigCMemOwn) {
          // This is cleared before the native delete so that a repeated Dispose, including the one
          // from the finalizer, never deletes the object twice. It is also the flag the base
          // reads, so base.Dispose below does not delete the object again through the upcast
          // pointer.
          swigCMemOwn = false;
          BrimetoBrasatecScannerPINVOKE.delete_IResolutionTimeBasedProxy(swigCPtr);
        }
        // After this, every call passes a null pointer to native code. All disposed wrappers of
        // this type then compare equal, since their handles are all zero.
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    // Equality is by native address, so two separately created wrappers over one native object are
    // equal.
    if (obj is IResolutionTimeBasedProxy)
      equal = (((IResolutionTimeBasedProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    // Truncates the 64-bit address to int. Wrappers that are equal by Equals always get the same
    // hash.
    return (int) swigCPtr.Handle.ToInt64();
  }

  public virtual int getTimeLimit() {
    int ret = BrimetoBrasatecScannerPINVOKE.IResolutionTimeBasedProxy_getTimeLimit(swigCPtr);
    // The native layer records errors as pending, and they are rethrown here as managed
    // exceptions. The returned value is dropped in that case.
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setTimeLimit(int timeLimit) {
    BrimetoBrasatecScannerPINVOKE.IResolutionTimeBasedProxy_setTimeLimit(swigCPtr, timeLimit);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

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
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;
using global::System.Collections.Generic;

/// <summary>
/// Listener for scan data pushed from the native layer. Derive from it and override
/// onScanDataUpdate; native calls reach the override through the static callback below.
/// </summary>
public class IScanDataListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private GCHandle _gcHandle;

  internal IScanDataListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IScanDataListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScanDataListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero)
 {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecScannerPINVOKE.delete_IScanDataListenerProxy(swigCPtr);
          // This must run before the handle is zeroed below, because the map entry is keyed by
          // that address. Only owning wrappers reach this point, and only owning wrappers created
          // by the public constructor ever add an entry.
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IScanDataListenerProxy)
      equal = (((IScanDataListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int) swigCPtr.Handle.ToInt64();
  }

  public virtual void onScanDataUpdate(ScanDataUpdateProxy scanDataUpdate) {
    BrimetoBrasatecScannerPINVOKE.IScanDataListenerProxy_onScanDataUpdate(swigCPtr, ScanDataUpdateProxy.getCPtr(scanDataUpdate));
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an owned native listener. The pending-exception check comes before
  /// SwigDirectorConnect, so a failed creation registers nothing in the map.
  /// </summary>
  public IScanDataListenerProxy() : this(BrimetoBrasatecScannerPINVOKE.new_IScanDataListenerProxy(), true) {
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private
  void SwigDirectorConnect() {
    // The handle is weak, so the map never keeps a listener alive. Callers must hold their own
    // reference for as long as the native side may call back into it.
    _gcHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // The entry in directorMap0 is added only when a matching onScanDataUpdate is found on the
    // runtime type. The native connect below runs either way.
    if (SwigDerivedClassHasMethod("onScanDataUpdate", swigMethodTypes0))
      lock (directorMap0) {
        directorMap0.Add(swigCPtr.Handle, _gcHandle);
      }
    BrimetoBrasatecScannerPINVOKE.IScanDataListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private
  void SwigDirectorDisconnect() {
    lock(directorMap0) {
      directorMap0.Remove(swigCPtr.Handle);
    }
    if (_gcHandle.IsAllocated)
      _gcHandle.Free();
  }

  /// <summary>
  /// Looks for a method with this exact name and exact parameter types on the runtime type,
  /// including non-public and inherited instance methods, and takes the first match.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    global::System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance);
    global::System.Reflection.MethodInfo methodInfo = null;
    foreach (global::System.Reflection.MethodInfo candidate in methodInfos) {
      if (candidate.Name != methodName)
        continue;
      global::System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
      if (parameters == null || parameters.Length != methodTypes.Length)
        continue;
      bool parametersMatch = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodTypes[i]) {
          parametersMatch = false;
          break;
        }
      }
      if (parametersMatch) {
        methodInfo = candidate;
        break;
      }
    }
    // Only the declaring type of that first match is tested. It must be a type derived from this
    // proxy type, so the base method itself does not count.
    bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IScanDataListenerProxy));
    return hasDerivedMethod;
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIScanDataListenerProxy_0))]
  private static void SwigDirectoronScanDataUpdate(IntPtr intPtr, IntPtr scanDataUpdate) {
    // The key is the native listener address. Connect, Disconnect and this callback all take this
    // lock, so the shared static map is never changed while it is being read. The update is
    // wrapped without ownership, so its wrapper never deletes the native update.
    lock (directorMap0) {
      (directorMap0[intPtr].Target as IScanDataListenerProxy).onScanDataUpdate(new ScanDataUpdateProxy(scanDataUpdate, false));
    }
  }

  /// <summary>
  /// Kept in a static field so the delegate handed to native code stays reachable for the life of
  /// the type and is not collected while native code holds its pointer.
  /// </summary>
  private static SwigDelegateIScanDataListenerProxy_0 swigDelegate0 = new SwigDelegateIScanDataListenerProxy_0(SwigDirectoronScanDataUpdate);
  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(ScanDataUpdateProxy) };
  private static Dictionary<IntPtr, GCHandle> directorMap0 = new Dictionary<IntPtr, GCHandle>();
    /// <summary>
    /// These attribute types carry no behaviour. They exist only so the callback and delegate
    /// markers compile, and the type stored by MonoPInvokeCallbackAttribute is never read.
    /// </summary>
    public class ObjCRuntime {
      public ObjCRuntime() {
      }

      public class MonoPInvokeCallbackAttribute : Attribute {
        private Type type;

        public MonoPInvokeCallbackAttribute(Type t) {
          type = t;
        }
      }

      public class MonoNativeFunctionWrapperAttribute : Attribute {
        public MonoNativeFunctionWrapperAttribute() {
        }
      }
    }

    [ObjCRuntime.MonoNativeFunctionWrapper]
    public delegate void SwigDelegateIScanDataListenerProxy_0(IntPtr intPtr, IntPtr scanDataUpdate);
}

}
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;

/// <summary>
/// Estimate returned by estimateScan, which owns the native object. Every value is read from native
/// code on each call.
/// </summary>
public class IScanEstimateProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IScanEstimateProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IScanEstimateProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScanEstimateProxy() {
    Dispose();
  }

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

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IScanEstimateProxy)
      equal = (((IScanEstimateProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int) swigCPtr.Handle.ToInt64();
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.TimeEstimateProxy getTimeEstimate() {
    // Not owned, so disposing the returned TimeEstimateProxy never frees the native estimate.
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.TimeEstimateProxy ret = new Brimeto.Brasatec.DriverProxy.Common.Wrapper.TimeEstimateProxy(BrimetoBrasatecScannerPINVOKE.IScanEstimateProxy_getTimeEstimate(swigCPtr), false);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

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
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;

/// <summary>
/// Wraps the native scan parameters. Getters and create methods return non-owning wrappers, except
/// estimateScan and the vector lists.
/// </summary>
public class IScanParameterProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IScanParameterProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IScanParameterProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScanParameterProxy() {
    Dispose();
  }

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

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IScanParameterProxy)
      equal = (((IScanParameterProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int) swigCPtr.Handle.ToInt64();
  }

  public virtual IScanResolutionProxy getResolution() {
    IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_getResolution(swigCPtr);
    // Wrapped with cMemoryOwn false, so the native side keeps ownership and disposing this wrapper
    // never deletes the resolution. A zero pointer gives null.
    IScanResolutionProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanResolutionProxy(cPtr, false);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setResolution(IScanResolutionProxy resolution) {
    // A null resolution reaches native code as a null pointer via getCPtr.
    BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_setResolution(swigCPtr, IScanResolutionProxy.getCPtr(resolution));
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy getFrame() {
    IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_getFrame(swigCPtr);
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy(cPtr, false);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setFrame(Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy frame) {
    BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_setFrame(swigCPtr, Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy.getCPtr(frame));
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual PointFormatTypeProxy getPointFormatType() {
    PointFormatTypeProxy ret = (PointFormatTypeProxy)BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_getPointFormatType(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setPointFormatType(PointFormatTypeProxy pointFormatType) {
    // Passed as the enum's underlying int. getPointFormatType casts the native int back without
    // checking that it is a defined member.
    BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_setPointFormatType(swigCPtr, (int)pointFormatType);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual string getScanFilePath() {
    string ret = BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_getScanFilePath(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setScanFilePath(string scanFilePath) {
    BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_setScanFilePath(swigCPtr, scanFilePath);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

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
  /// Both distance limits are set in one call, while reading them takes two separate getters.
  /// </summary>
  public virtual void setScanLimit(double minimumDistance, double maximumDistance) {
    BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_setScanLimit(swigCPtr, minimumDistance, maximumDistance);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  public virtual ResolutionTypeVector listAllScanResolutionTypes() {
    // The returned vector is owned by its wrapper and freed when that wrapper is disposed.
    ResolutionTypeVector ret = new ResolutionTypeVector(BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_listAllScanResolutionTypes(swigCPtr), true);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IScanResolutionProxy createScanResolution(ResolutionTypeProxy resolutionType) {
    IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_createScanResolution(swigCPtr, (int)resolutionType);
    // Not owned by the wrapper, the same as getResolution. A zero pointer gives null.
    IScanResolutionProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanResolutionProxy(cPtr, false);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual FrameTypeVectorScanner listAllFrameTypes() {
    FrameTypeVectorScanner ret = new FrameTypeVectorScanner(BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_listAllFrameTypes(swigCPtr), true);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy createScanFrame(Brimeto.Brasatec.DriverProxy.Common.Wrapper.FrameTypeProxy scanFrameType) {
    IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_createScanFrame(swigCPtr, (int)scanFrameType);
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy(cPtr, false);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual PointFormatTypeVector listAllPointFormatTypes() {
    PointFormatTypeVector ret = new PointFormatTypeVector(BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_listAllPointFormatTypes(swigCPtr), true);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IScanEstimateProxy estimateScan() {
    IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_estimateScan(swigCPtr);
    // Wrapped with cMemoryOwn true, so this wrapper owns the estimate and deletes it on Dispose or
    // finalization.
    IScanEstimateProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanEstimateProxy(cPtr, true);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual IScanResolutionProxy getDefaultResolution() {
    IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_getDefaultResolution(swigCPtr);
    IScanResolutionProxy ret = (cPtr == IntPtr.Zero) ? null : new IScanResolutionProxy(cPtr, false);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy getDefaultFrame() {
    IntPtr cPtr = BrimetoBrasatecScannerPINVOKE.IScanParameterProxy_getDefaultFrame(swigCPtr);
    Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy ret = (cPtr == IntPtr.Zero) ? null : new Brimeto.Brasatec.DriverProxy.Common.Wrapper.IFrameProxy(cPtr, false);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;
using global::System.Collections.Generic;

/// <summary>
/// Listener for scan progress. It follows the same director scheme as IScanDataListenerProxy:
/// override onScanProgress to receive native calls.
/// </summary>
public class IScanProgressListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;
  private GCHandle _gcHandle;

  internal IScanProgressListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IScanProgressListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScanProgressListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero)
 {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecScannerPINVOKE.delete_IScanProgressListenerProxy(swigCPtr);
          // Must run before the handle is zeroed below, because the map is keyed by that address.
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IScanProgressListenerProxy)
      equal = (((IScanProgressListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int) swigCPtr.Handle.ToInt64();
  }

  public virtual void onScanProgress(ScanProgressUpdateProxy scanProgressUpdate) {
    BrimetoBrasatecScannerPINVOKE.IScanProgressListenerProxy_onScanProgress(swigCPtr, ScanProgressUpdateProxy.getCPtr(scanProgressUpdate));
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The pending check runs before connecting, so a failed native creation leaves no map entry.
  /// </summary>
  public IScanProgressListenerProxy() : this(BrimetoBrasatecScannerPINVOKE.new_IScanProgressListenerProxy(), true) {
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private
  void SwigDirectorConnect() {
    // The weak handle does not keep the listener alive. The map entry is added only when
    // onScanProgress is matched on the runtime type.
    _gcHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    if (SwigDerivedClassHasMethod("onScanProgress", swigMethodTypes0))
      lock (directorMap0) {
        directorMap0.Add(swigCPtr.Handle, _gcHandle);
      }
    BrimetoBrasatecScannerPINVOKE.IScanProgressListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private
  void SwigDirectorDisconnect() {
    lock(directorMap0) {
      directorMap0.Remove(swigCPtr.Handle);
    }
    if (_gcHandle.IsAllocated)
      _gcHandle.Free();
  }

  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    global::System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance);
    global::System.Reflection.MethodInfo methodInfo = null;
    foreach (global::System.Reflection.MethodInfo candidate in methodInfos) {
      if (candidate.Name != methodName)
        continue;
      global::System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
      if (parameters == null || parameters.Length != methodTypes.Length)
        continue;
      bool parametersMatch = true;
      for (int i = 0; i < parameters.Length; i++) {
        if (parameters[i].ParameterType != methodTypes[i]) {
          parametersMatch = false;
          break;
        }
      }
      if (parametersMatch) {
        methodInfo = candidate;
        break;
      }
    }
    bool hasDerivedMethod = methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IScanProgressListenerProxy));
    return hasDerivedMethod;
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIScanProgressListenerProxy_0))]
  private static void SwigDirectoronScanProgress(IntPtr intPtr, IntPtr scanProgressUpdate) {
    // Map access is under the same lock as Connect and Disconnect. The progress update is wrapped
    // without ownership.
    lock (directorMap0) {
      (directorMap0[intPtr].Target as IScanProgressListenerProxy).onScanProgress(new ScanProgressUpdateProxy(scanProgressUpdate, false));
    }
  }

  /// <summary>
  /// Static so the delegate given to native code is not collected while native code can still call
  /// it.
  /// </summary>
  private static SwigDelegateIScanProgressListenerProxy_0 swigDelegate0 = new SwigDelegateIScanProgressListenerProxy_0(SwigDirectoronScanProgress);
  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(ScanProgressUpdateProxy) };
  private static Dictionary<IntPtr, GCHandle> directorMap0 = new Dictionary<IntPtr, GCHandle>();
    public class ObjCRuntime {
      public ObjCRuntime() {
      }

      public class MonoPInvokeCallbackAttribute : Attribute {
        private Type type;

        public MonoPInvokeCallbackAttribute(Type t) {
          type = t;
        }
      }

      public class MonoNativeFunctionWrapperAttribute : Attribute {
        public MonoNativeFunctionWrapperAttribute() {
        }
      }
    }

    [ObjCRuntime.MonoNativeFunctionWrapper]
    public delegate void SwigDelegateIScanProgressListenerProxy_0(IntPtr intPtr, IntPtr scanProgressUpdate);
}

}
