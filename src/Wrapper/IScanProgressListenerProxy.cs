/*
 * Listener for scan progress whose native counterpart can call back into managed code. The public
 * constructor creates an owned native listener. If the runtime type overrides onScanProgress with
 * the exact ScanProgressUpdateProxy parameter, the instance is recorded under its native address
 * in a static map of weak handles. Native progress reports reach the static callback, which finds
 * the instance and calls the override with a non-owning update wrapper. Dispose deletes an owned
 * native listener and then removes its map entry and handle.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using global::System;
using global::System.Runtime.InteropServices;
using global::System.Collections.Generic;

public class IScanProgressListenerProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// When true, Dispose deletes the native listener; the flag is cleared before deletion so that
  /// deletion happens only once.
  /// </summary>
  protected bool swigCMemOwn;
  /// <summary>
  /// Weak handle placed in the callback map and freed on disconnect.
  /// </summary>
  private GCHandle _gcHandle;

  /// <summary>
  /// Wraps an existing native listener without connecting callbacks, so this instance is never
  /// added to the map.
  /// </summary>
  internal IScanProgressListenerProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// A null listener maps to a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(IScanProgressListenerProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScanProgressListenerProxy() {
    Dispose();
  }

  /// <summary>
  /// Only an owned listener is deleted and disconnected, in that order; a non-owning wrapper just
  /// zeroes its handle. SuppressFinalize runs in every case.
  /// </summary>
  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != IntPtr.Zero)
 {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecScannerPINVOKE.delete_IScanProgressListenerProxy(swigCPtr);
          SwigDirectorDisconnect();
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Equality is by native address, so wrappers of the same native listener compare equal.
  /// </summary>
  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IScanProgressListenerProxy)
      equal = (((IScanProgressListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  /// <summary>
  /// The cast keeps the low 32 bits of the address; equal addresses hash alike.
  /// </summary>
  public override int GetHashCode() {
    return (int) swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The base behavior calls the native implementation; a subclass override is what the callback
  /// invokes.
  /// </summary>
  public virtual void onScanProgress(ScanProgressUpdateProxy scanProgressUpdate) {
    BrimetoBrasatecScannerPINVOKE.IScanProgressListenerProxy_onScanProgress(swigCPtr, ScanProgressUpdateProxy.getCPtr(scanProgressUpdate));
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// Creates an owned native listener, throws any pending native error, and then connects callbacks
  /// using the native address now stored in swigCPtr.
  /// </summary>
  public IScanProgressListenerProxy() : this(BrimetoBrasatecScannerPINVOKE.new_IScanProgressListenerProxy(), true) {
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  private
  void SwigDirectorConnect() {
    // The handle is weak, so the static map does not keep the listener alive.
    _gcHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Registration happens only when a subclass declares the override; a plain instance is never
    // looked up by the callback.
    if (SwigDerivedClassHasMethod("onScanProgress", swigMethodTypes0))
      lock (directorMap0) {
        directorMap0.Add(swigCPtr.Handle, _gcHandle);
      }
    // The shared delegate is passed to native code whether or not the instance was registered.
    BrimetoBrasatecScannerPINVOKE.IScanProgressListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private
  void SwigDirectorDisconnect() {
    // Removing an address that was never registered does nothing.
    lock(directorMap0) {
      directorMap0.Remove(swigCPtr.Handle);
    }
    // IsAllocated prevents freeing the handle twice.
    if (_gcHandle.IsAllocated)
      _gcHandle.Free();
  }

  /// <summary>
  /// Returns true only if the first instance method, public or non-public, named methodName with
  /// exactly the parameter types in methodTypes is declared on a subclass of this proxy type. For
  /// example, a subclass overriding onScanProgress(ScanProgressUpdateProxy) gives true, and a plain
  /// instance gives false because the method is declared here.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    global::System.Reflection.MethodInfo[] methodInfos = this.GetType().GetMethods(global::System.Reflection.BindingFlags.Public | global::System.Reflection.BindingFlags.NonPublic | global::System.Reflection.BindingFlags.Instance);
    global::System.Reflection.MethodInfo methodInfo = null;
    foreach (global::System.Reflection.MethodInfo candidate in methodInfos) {
      if (candidate.Name != methodName)
        continue;
      global::System.Reflection.ParameterInfo[] parameters = candidate.GetParameters();
      // Methods with the right name but a different parameter count are skipped.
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

  /// <summary>
  /// Called by native code with the listener's native address and the progress pointer. The lookup
  /// and the override both run while the static map is locked, so a Dispose of any listener of this
  /// class on another thread waits for the callback to return. The progress update is wrapped
  /// without ownership.
  /// </summary>
  [ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIScanProgressListenerProxy_0))]
  private static void SwigDirectoronScanProgress(IntPtr intPtr, IntPtr scanProgressUpdate) {
    lock (directorMap0) {
      (directorMap0[intPtr].Target as IScanProgressListenerProxy).onScanProgress(new ScanProgressUpdateProxy(scanProgressUpdate, false));
    }
  }

  /// <summary>
  /// A single static delegate, so the function pointer given to native code stays reachable.
  /// </summary>
  private static SwigDelegateIScanProgressListenerProxy_0 swigDelegate0 = new SwigDelegateIScanProgressListenerProxy_0(SwigDirectoronScanProgress);
  /// <summary>
  /// Exact parameter list an override must have to be detected.
  /// </summary>
  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(ScanProgressUpdateProxy) };
  /// <summary>
  /// Shared by all instances and keyed by native address; every add, remove and lookup locks it.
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
    /// Signature that native code invokes: the native listener address, then the progress update
    /// pointer.
    /// </summary>
    [ObjCRuntime.MonoNativeFunctionWrapper]
    public delegate void SwigDelegateIScanProgressListenerProxy_0(IntPtr intPtr, IntPtr scanProgressUpdate);
}

}
