// Stand-in for the native Brasatec common module (a device, not rebuilt): answers the common
// wrappers' P/Invoke entry points in-process, against the simulated scanner's objects.
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

using System;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Stubs;

internal class BrimetoBrasatecCommonPINVOKE {

  public class SWIGPendingException {
    public static bool Pending {
      get { return Native.Pending; }
    }

    public static Exception Retrieve() {
      return Native.Retrieve();
    }
  }

  public static void delete_IBrasatecInterfaceProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static void delete_IFrameProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static IntPtr IFrameProxy_clone(HandleRef self) { return Native.Call(() => Native.HandleOf(Native.Get<ScanFrame>(self).Copy<ScanFrame>())); }

  public static IntPtr new_SphericalAnglesProxy(double horizontalAngle, double verticalAngle) { return Native.Call(() => Native.HandleOf(new Angles(horizontalAngle, verticalAngle))); }

  public static void delete_SphericalAnglesProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static double SphericalAnglesProxy_getHorizontalAngle(HandleRef self) { return Native.Call(() => Native.Get<Angles>(self).Horizontal); }

  public static double SphericalAnglesProxy_getVerticalAngle(HandleRef self) { return Native.Call(() => Native.Get<Angles>(self).Vertical); }

  public static void delete_TimeEstimateProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static double TimeEstimateProxy_getTimeElapsed(HandleRef self) { return Native.Call(() => Native.Get<TimeEstimate>(self).Elapsed); }

  public static double TimeEstimateProxy_getTimeRemaining(HandleRef self) { return Native.Call(() => Native.Get<TimeEstimate>(self).Remaining); }

  public static double TimeEstimateProxy_getPredictedDuration(HandleRef self) { return Native.Call(() => Native.Get<TimeEstimate>(self).Predicted); }

  public static void delete_I2DPointProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static IntPtr I2DPointProxy_getLuminance(HandleRef iObj) { return Native.Call(() => Native.Cast<ScanPoint>(iObj, p => p.HasLuminance)); }

  public static IntPtr I2DPointProxy_getColor(HandleRef iObj) { return Native.Call(() => Native.Cast<ScanPoint>(iObj, p => p.HasColor)); }

  public static void delete_I3DPointProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  /// <summary>
  /// This stub returns the same handle it was given, because one simulated object stands for both
  /// the derived and the base type. A real SWIG binding instead calls native code that converts the
  /// pointer in C++, and that conversion can change its address.
  /// </summary>
  public static IntPtr I3DPointProxy_SWIGUpcast(IntPtr cPtr) { return cPtr; }

  public static IntPtr I3DPointProxy_getCartesian3DPoint(HandleRef iObj) { return Native.Call(() => Native.Cast<ScanPoint>(iObj)); }

  public static void delete_Cartesian3DPointProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static double Cartesian3DPointProxy_getX(HandleRef self) { return Native.Call(() => Native.Get<ScanPoint>(self).X); }

  public static double Cartesian3DPointProxy_getY(HandleRef self) { return Native.Call(() => Native.Get<ScanPoint>(self).Y); }

  public static double Cartesian3DPointProxy_getZ(HandleRef self) { return Native.Call(() => Native.Get<ScanPoint>(self).Z); }

  public static void delete_ILuminanceProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static IntPtr ILuminanceProxy_getOneByteLuminance(HandleRef iObj) { return Native.Call(() => Native.Cast<ScanPoint>(iObj, p => p.HasLuminance)); }

  public static void delete_IOneByteLuminanceProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static byte IOneByteLuminanceProxy_getLuminance(HandleRef self) { return Native.Call(() => Native.Get<ScanPoint>(self).Luminance); }

  public static void delete_IColorProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static IntPtr IColorProxy_getRGBColorModel(HandleRef iObj) { return Native.Call(() => Native.Cast<ScanPoint>(iObj, p => p.HasColor)); }

  public static void delete_IRGBColorModelProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static byte IRGBColorModelProxy_getRed(HandleRef self) { return Native.Call(() => Native.Get<ScanPoint>(self).Red); }

  public static byte IRGBColorModelProxy_getGreen(HandleRef self) { return Native.Call(() => Native.Get<ScanPoint>(self).Green); }

  public static byte IRGBColorModelProxy_getBlue(HandleRef self) { return Native.Call(() => Native.Get<ScanPoint>(self).Blue); }
}

}
