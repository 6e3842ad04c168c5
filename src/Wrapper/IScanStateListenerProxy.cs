/*
 * Lets managed code receive scan state changes from native code by subclassing and overriding
 * onScanStateChange. The public constructor creates a native listener and records the instance in
 * a static map keyed by native pointer. It then hands native code a static callback delegate,
 * which looks the instance up in that map and invokes the override. Dispose deletes an owned
 * native listener and removes the map entry.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

public class IScanStateListenerProxy : IDisposable {
  private global::System.Runtime.InteropServices.HandleRef swigCPtr;
  /// <summary>
  /// True for proxies made by the public constructor. Dispose then deletes the native listener and
  /// also disconnects the callback mapping.
  /// </summary>
  protected bool swigCMemOwn;

  internal IScanStateListenerProxy(global::System.IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new global::System.Runtime.InteropServices.HandleRef(this, cPtr);
  }

  internal static global::System.Runtime.InteropServices.HandleRef getCPtr(IScanStateListenerProxy obj) {
    return (obj == null) ? new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero) : obj.swigCPtr;
  }

  ~IScanStateListenerProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if(swigCPtr.Handle != global::System.IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecScannerPINVOKE.delete_IScanStateListenerProxy(swigCPtr);
          // This runs before the handle is zeroed, because the map entry is keyed by the current
          // swigCPtr.
          SwigDirectorDisconnect();
        }
        swigCPtr = new global::System.Runtime.InteropServices.HandleRef(null, global::System.IntPtr.Zero);
      }
      global::System.GC.SuppressFinalize(this);
    }
  }

  public override bool Equals(System.Object obj) {
    bool equal = false;
    if (obj is IScanStateListenerProxy)
      equal = (((IScanStateListenerProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64());
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  /// <summary>
  /// The base version forwards to the native listener; subclasses override it to receive callbacks.
  /// </summary>
  public virtual void onScanStateChange(ScanStateUpdateProxy scanStateUpdate) {
    BrimetoBrasatecScannerPINVOKE.IScanStateListenerProxy_onScanStateChange(swigCPtr, ScanStateUpdateProxy.getCPtr(scanStateUpdate));
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

  /// <summary>
  /// The call goes through the owning constructor first, so swigCPtr is already set when
  /// SwigDirectorConnect uses it as the map key.
  /// </summary>
  public IScanStateListenerProxy() : this(BrimetoBrasatecScannerPINVOKE.new_IScanStateListenerProxy(), true) {
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    SwigDirectorConnect();
  }

  /// <summary>
  /// A weak handle lets the map find this object without keeping it alive, so the caller must hold
  /// a reference for callbacks to reach it.
  /// </summary>
  private GCHandle _gcHandle;
  private void SwigDirectorConnect() {
    _gcHandle = GCHandle.Alloc(this, GCHandleType.Weak);
    // Only a subclass that overrides onScanStateChange is entered in the map, but the delegate is
    // connected in every case.
    if (SwigDerivedClassHasMethod("onScanStateChange", swigMethodTypes0)) {
      lock (directorMap0)
        directorMap0.Add((IntPtr)swigCPtr, _gcHandle);
    }
    BrimetoBrasatecScannerPINVOKE.IScanStateListenerProxy_director_connect(swigCPtr, swigDelegate0);
  }

  private void SwigDirectorDisconnect() {
    lock (directorMap0)
      directorMap0.Remove((IntPtr)swigCPtr);
    if (_gcHandle.IsAllocated)
      _gcHandle.Free();
  }

  /// <summary>
  /// Accepts a method only if it matches by name and exact parameter types and is declared on a
  /// subclass of this class.
  /// </summary>
  private bool SwigDerivedClassHasMethod(string methodName, global::System.Type[] methodTypes) {
    // For a subclass that overrides onScanStateChange(ScanStateUpdateProxy), the match found has
    // the subclass as its DeclaringType. Without an override, the match is the method declared on
    // IScanStateListenerProxy itself, and the IsSubclassOf check fails.
    global::System.Reflection.MethodInfo methodInfo = this.GetType().GetMethods(
      global::System.Reflection.BindingFlags.Public |
      global::System.Reflection.BindingFlags.NonPublic |
      global::System.Reflection.BindingFlags.Instance).FirstOrDefault(m => m.Name == methodName &&
        m.GetParameters().Select(p => p.ParameterType).SequenceEqual(methodTypes));
    return methodInfo != null && methodInfo.DeclaringType.IsSubclassOf(typeof(IScanStateListenerProxy));
  }

  [ObjCRuntime.MonoPInvokeCallback(typeof(SwigDelegateIScanStateListenerProxy_0))]
  private static void SwigDirectoronScanStateChange(global::System.IntPtr intPtr, global::System.IntPtr scanStateUpdate) {
    // The map lock is held for the whole callback, so a concurrent Dispose waits until the
    // override returns. The update proxy does not own its native object.
    lock (directorMap0) {
      ((IScanStateListenerProxy)directorMap0[intPtr].Target).onScanStateChange(new ScanStateUpdateProxy(scanStateUpdate, false));
    }
  }

  [ObjCRuntime.MonoNativeFunctionWrapperAttribute]
  public delegate void SwigDelegateIScanStateListenerProxy_0(global::System.IntPtr intPtr, global::System.IntPtr scanStateUpdate);

  /// <summary>
  /// A static field keeps the delegate reachable for the life of the type, so the function pointer
  /// given to native code stays valid.
  /// </summary>
  private static SwigDelegateIScanStateListenerProxy_0 swigDelegate0 = new SwigDelegateIScanStateListenerProxy_0(SwigDirectoronScanStateChange);

  /// <summary>
  /// The exact parameter list an override must have to be registered.
  /// </summary>
  private static global::System.Type[] swigMethodTypes0 = new global::System.Type[] { typeof(ScanStateUpdateProxy) };

  private static Dictionary<System.IntPtr, GCHandle> directorMap0 = new Dictionary<System.IntPtr, GCHandle>();

  /// <summary>
  /// Local attribute types that let the callback markers compile; they add no behavior here.
  /// </summary>
  public class ObjCRuntime {
    public class MonoPInvokeCallbackAttribute : Attribute
    {
      public MonoPInvokeCallbackAttribute(Type t) { type = t; }
      private Type type;
    }

    public class MonoNativeFunctionWrapperAttribute : Attribute
    {}
  }
}
}
