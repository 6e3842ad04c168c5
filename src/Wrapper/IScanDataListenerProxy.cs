/*
 * Listener for scan data whose native counterpart can call back into managed code. A subclass that
 * overrides onScanDataUpdate and is built with the public constructor is registered in a static
 * map, keyed by its native address and holding a weak handle. Native code then calls the static
 * callback, which looks up the instance and invokes the override with a non-owning wrapper of the
 * update. Dispose deletes an owned native object and removes the registration.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;
using global::System.Collections.Generic;

public class IScanDataListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native object; the flag is cleared just before deletion.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle to this instance that is stored in the callback map; it is freed on disconnect.
  /// </summary>
  private GCHandle _gcHandle;

  /// <summary>
  /// Wraps an existing native object without connecting callbacks, so the wrapper never enters the
  /// callback map.
  /// </summary>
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

  /// <summary>
  /// For an owned object, the native side is deleted before the map entry and weak handle are
  /// released. Wrappers that do not own their object skip both steps and only zero the handle.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero)
 {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecScannerPINVOKE.delete_IScanDataListenerProxy(swigCPtr);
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

  /// <summary>
  /// The base behavior forwards to the native implementation; a subclass overrides this method to
  /// receive updates through the callback.
  /// </summary>
  public virtual void onScanDataUpdate(ScanDataUpdateProxy scanDataUpdate) {
    BrimetoBrasatecScannerPINVOKE.IScanDataListenerProxy_onScanDataUpdate(swigCPtr, ScanDataUpdateProxy.getCPtr(scanDataUpdate));
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates and owns a new native listener, throws any pending native error, and only then
  /// connects callbacks, because connecting uses the address now held in swigCPtr.
  /// </summary>
  public IScanDataListenerProxy() : this(BrimetoBrasatecScannerPINVOKE.new_IScanDataListenerProxy(), true) {
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private
  void SwigDirectorConnect() {
    // The handle is weak, so being in the static map does not keep the listener alive.
    _gcHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Only subclasses that override onScanDataUpdate are registered, so the callback never looks
    // up a plain listener.
    if (SwigDerivedClassHasMethod("onScanDataUpdate", swigMethodTypes0))
      lock (directorMap0) {
        directorMap0.Add(swigCPtr.Handle, _gcHandle);
      }
    // The shared delegate is handed to native code even when nothing was registered.
    BrimetoBrasatecScannerPINVOKE.IScanDataListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private
  void SwigDirectorDisconnect() {
    // Remove does nothing for an address that was never registered.
    lock(directorMap0) {
      directorMap0.Remove(swigCPtr.Handle);
    }
    // IsAllocated prevents freeing the handle twice.
    if (_gcHandle.IsAllocated)
      _gcHandle.Free();
  }

  /// <summary>
  /// Searches the runtime type's public and non-public instance methods for the first one named
  /// methodName whose parameter types equal methodTypes exactly. For example, a subclass that
  /// overrides onScanDataUpdate(ScanDataUpdateProxy) yields true, while a plain instance yields
  /// false.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    global::System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance);
    global::System.Reflection.MethodInfo methodInfo = null;
    foreach (global::System.Reflection.MethodInfo candidate in methodInfos) {
      if (candidate.Name != methodName)
        continue;
      global::System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
      // A method with the right name but a different parameter count, such as an overload, is
      // skipped.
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

  /// <summary>
  /// Entry point that native code calls with the listener's native address and the update pointer.
  /// The lookup and the override both run inside the map lock, so disposing any listener of this
  /// class on another thread waits until the callback returns. The update is wrapped without
  /// ownership, so the native side keeps it.
  /// </summary>
  [ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIScanDataListenerProxy_0))]
  private static void SwigDirectoronScanDataUpdate(IntPtr intPtr, IntPtr scanDataUpdate) {
    lock (directorMap0) {
      (directorMap0[intPtr].Target as IScanDataListenerProxy).onScanDataUpdate(new ScanDataUpdateProxy(scanDataUpdate, false));
    }
  }

  /// <summary>
  /// A single delegate held in a static field, so the function pointer given to native code stays
  /// reachable.
  /// </summary>
  private static SwigDelegateIScanDataListenerProxy_0 swigDelegate0 = new SwigDelegateIScanDataListenerProxy_0(SwigDirectoronScanDataUpdate);
  /// <summary>
  /// Exact parameter list an override must have to be detected.
  /// </summary>
  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(ScanDataUpdateProxy) };
  /// <summary>
  /// Shared by all instances and keyed by native address; every access locks the map.
  /// </summary>
  private static Dictionary<IntPtr, GCHandle> directorMap0 = new Dictionary<IntPtr, GCHandle>();
    /// <summary>
    /// Attribute types declared inside the class, so the markers on the callback method and the
    /// delegate resolve.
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

    /// <summary>
    /// Signature that native code invokes: the native listener address first, then the update
    /// pointer.
    /// </summary>
    [ObjCRuntime.MonoNativeFunctionWrapper]
    public delegate void SwigDelegateIScanDataListenerProxy_0(IntPtr intPtr, IntPtr scanDataUpdate);
}

}
