/*
 * Wraps the preset kind of scan resolution, where the setting is one value of the PresetTypeProxy
 * enum. listSupportedPresetTypes returns an owned PresetTypeVector of the choices, and
 * getPresetType and setPresetType carry the current choice across as an int. Each call throws any
 * exception the native side left pending.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper
{

using System;
using System.Runtime.InteropServices;

public class IResolutionPresetProxy : IScanResolutionProxy {
  internal IResolutionPresetProxy(IntPtr cPtr, bool cMemoryOwn) : base(BrimetoBrasatecScannerPINVOKE.IResolutionPresetProxy_SWIGUpcast(cPtr), cMemoryOwn) {
    swigCPtr = new HandleRef(this, cPtr);
  }

  internal static HandleRef getCPtr(IResolutionPresetProxy obj) {
    return (obj == null) ? new HandleRef(null, IntPtr.Zero) : obj.swigCPtr;
  }

  private HandleRef swigCPtr;

  ~IResolutionPresetProxy() {
    Dispose();
  }

  public override void Dispose() {

    lock(this) {
      if (swigCPtr.Handle != IntPtr.Zero) {
        if (swigCMemOwn) {
          swigCMemOwn = false;
          BrimetoBrasatecScannerPINVOKE.delete_IResolutionPresetProxy(swigCPtr);
        }
        swigCPtr = new HandleRef(null, IntPtr.Zero);
      }
      GC.SuppressFinalize(this);
      base.Dispose();
    }
  }

  public override bool Equals(object obj) {
    bool equal = false;
    if (obj is IResolutionPresetProxy) {
      equal = ((IResolutionPresetProxy)obj).swigCPtr.Handle.ToInt64() == this.swigCPtr.Handle.ToInt64();
    }
    return equal;
  }

  public override int GetHashCode() {
    return (int)this.swigCPtr.Handle.ToInt64();
  }

  public virtual PresetTypeVector listSupportedPresetTypes() {
    // Passing true makes the returned vector responsible for deleting its native list.
    PresetTypeVector ret = new PresetTypeVector(BrimetoBrasatecScannerPINVOKE.IResolutionPresetProxy_listSupportedPresetTypes(swigCPtr), true);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual PresetTypeProxy getPresetType() {
    // The enum travels as its int value in both directions, and an int with no named member still
    // casts without error.
    PresetTypeProxy ret = (PresetTypeProxy)BrimetoBrasatecScannerPINVOKE.IResolutionPresetProxy_getPresetType(swigCPtr);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
    return ret;
  }

  public virtual void setPresetType(PresetTypeProxy presetType) {
    // Nothing here checks presetType against listSupportedPresetTypes before the call.
    BrimetoBrasatecScannerPINVOKE.IResolutionPresetProxy_setPresetType(swigCPtr, (int)presetType);
    if (BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Pending) throw BrimetoBrasatecScannerPINVOKE.SWIGPendingException.Retrieve();
  }

}

}
