/*
 * Reads the red, green and blue bytes of a native color through P/Invoke, one call per channel.
 * Each getter checks for a pending native error after its call and throws it instead of returning
 * the byte. Wrappers made by IColorProxy.getRGBColorModel don't own the color, so Dispose only
 * forgets the pointer.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;

/// <summary>
/// Wraps a native RGB color.
/// </summary>
public class IRGBColorModelProxy : IDisposable {
  private HandleRef swigCPtr;
  protected bool swigCMemOwn;

  internal IRGBColorModelProxy(IntPtr cPtr, bool cMemoryOwn) {
    swigCMemOwn = cMemoryOwn;
    swigCPtr = new HandleRef(this, cPtr);
  }

  /// <summary>
  /// Null maps to a zero handle.
  /// </summary>
  internal static HandleRef getCPtr(IRGBColorModelProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  ~IRGBColorModelProxy() {
    Dispose();
  }

  public virtual void Dispose() {
    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecCommonPINVOKE.delete_IRGBColorModelProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
    }
  }

  /// <summary>
  /// Each channel is read by its own native call and returned as a byte from 0 to 255.
  /// </summary>
  public byte getRed() {
    byte ret = BrimetoBrasatecCommonPINVOKE.IRGBColorModelProxy_getRed(swigCPtr);
    if (BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte getGreen() {
    byte ret = BrimetoBrasatecCommonPINVOKE.IRGBColorModelProxy_getGreen(swigCPtr);
    if (BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public byte getBlue() {
    byte ret = BrimetoBrasatecCommonPINVOKE.IRGBColorModelProxy_getBlue(swigCPtr);
    if (BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecCommonPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

}

}
