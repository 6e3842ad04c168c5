/*
 * Wraps a native luminance value and exposes its one-byte form through a static getter that takes
 * the luminance wrapper. Like the other part getters, it returns a non-owning wrapper, or null
 * when native code returns a zero pointer, and it rethrows any pending native error.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native luminance value.
/// </summary>
public class ILuminanceProxy : IDisposable {
  private HandleRef swigCPtr;
  /// <summary>
  /// Set by the constructor. Only a true value makes Dispose delete the native object, and Dispose
  /// clears it before the delete.
  /// </summary>
  protected bool swigCMemOwn;

  internal ILuminanceProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(ILuminanceProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~ILuminanceProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_ILuminanceProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  public static IOneByteLuminanceProxy getOneByteLuminance(ILuminanceProxy iObj) {
    IntPtr cPtr = BrimetoBrasatecCommonPINVOKE.ILuminanceProxy_getOneByteLuminance(ILuminanceProxy.getCPtr(iObj));
    IOneByteLuminanceProxy ret = (cPtr == IntPtr.Zero) ? null : new IOneByteLuminanceProxy(cPtr, false);
    if (BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
