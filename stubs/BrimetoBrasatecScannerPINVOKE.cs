// Stand-in for the native Brasatec scanner module (a device, not rebuilt): answers the scanner
// wrappers' P/Invoke entry points in-process, against the simulated scanner of this folder.
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

using System;
using System.Linq;
using System.Runtime.InteropServices;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Stubs;

internal class BrimetoBrasatecScannerPINVOKE {

  public class SWIGPendingException {
    public static bool Pending {
      get { return Native.Pending; }
    }

    public static Exception Retrieve() {
      return Native.Retrieve();
    }
  }

  private static readonly int[] Presets = { 0, 1, 2, 3 };

  // The scanner and its listeners

  public static IntPtr IBrasatecScannerProxy_SWIGUpcast(IntPtr cPtr) { return cPtr; }

  public static IntPtr IBrasatecScannerProxy_getBrasatecScanner(HandleRef iObj) { return Native.Call(() => Native.Cast<SimulatedScanner>(iObj)); }

  public static void delete_IBrasatecScannerProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static int IBrasatecScannerProxy_getScanningState(HandleRef self) { return Native.Call(() => (int)Native.Get<SimulatedScanner>(self).State); }

  public static void IBrasatecScannerProxy_startScan(HandleRef self, HandleRef scanParameter) { Native.Call(() => Native.Get<SimulatedScanner>(self).StartScan(Native.Get<ScanParameterObject>(scanParameter))); }

  public static void IBrasatecScannerProxy_stopScan(HandleRef self) { Native.Call(() => Native.Get<SimulatedScanner>(self).StopScan()); }

  public static void IBrasatecScannerProxy_suspendScan(HandleRef self) { Native.Call(() => Native.Get<SimulatedScanner>(self).SuspendScan()); }

  public static void IBrasatecScannerProxy_resumeScan(HandleRef self) { Native.Call(() => Native.Get<SimulatedScanner>(self).ResumeScan()); }

  public static IntPtr IBrasatecScannerProxy_createScanParameter(HandleRef self) { return Native.Call(() => Native.HandleOf(new ScanParameterObject(Native.Get<SimulatedScanner>(self)))); }

  public static void IBrasatecScannerProxy_addScanDataListener(HandleRef self, HandleRef listener) { Native.Call(() => AddListener(Native.Get<SimulatedScanner>(self).DataListeners, listener)); }

  public static void IBrasatecScannerProxy_removeScanDataListener(HandleRef self, HandleRef listener) { Native.Call(() => Native.Get<SimulatedScanner>(self).DataListeners.Remove(Native.Get<Listener>(listener))); }

  public static void IBrasatecScannerProxy_addScanProgressListener(HandleRef self, HandleRef listener) { Native.Call(() => AddListener(Native.Get<SimulatedScanner>(self).ProgressListeners, listener)); }

  public static void IBrasatecScannerProxy_removeScanProgressListener(HandleRef self, HandleRef listener) { Native.Call(() => Native.Get<SimulatedScanner>(self).ProgressListeners.Remove(Native.Get<Listener>(listener))); }

  public static void IBrasatecScannerProxy_addScanStateListener(HandleRef self, HandleRef listener) { Native.Call(() => AddListener(Native.Get<SimulatedScanner>(self).StateListeners, listener)); }

  public static void IBrasatecScannerProxy_removeScanStateListener(HandleRef self, HandleRef listener) { Native.Call(() => Native.Get<SimulatedScanner>(self).StateListeners.Remove(Native.Get<Listener>(listener))); }

  private static void AddListener(System.Collections.Generic.List<Listener> listeners, HandleRef listener) {
    var added = Native.Get<Listener>(listener);
    if (!listeners.Contains(added)) listeners.Add(added);
  }

  public static IntPtr new_IScanDataListenerProxy() { return Native.Call(() => Native.HandleOf(new Listener())); }

  public static void delete_IScanDataListenerProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static void IScanDataListenerProxy_director_connect(HandleRef self, IScanDataListenerProxy.SwigDelegateIScanDataListenerProxy_0 delegate0) { Native.Call(() => Native.Get<Listener>(self).Callback = (listener, update) => delegate0(listener, update)); }

  public static void IScanDataListenerProxy_onScanDataUpdate(HandleRef self, HandleRef scanDataUpdate) { Native.Call(() => { Native.Get<Listener>(self); Native.Get<ScanDataUpdate>(scanDataUpdate); }); }

  public static IntPtr new_IScanProgressListenerProxy() { return Native.Call(() => Native.HandleOf(new Listener())); }

  public static void delete_IScanProgressListenerProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static void IScanProgressListenerProxy_director_connect(HandleRef self, IScanProgressListenerProxy.SwigDelegateIScanProgressListenerProxy_0 delegate0) { Native.Call(() => Native.Get<Listener>(self).Callback = (listener, update) => delegate0(listener, update)); }

  public static void IScanProgressListenerProxy_onScanProgress(HandleRef self, HandleRef scanProgressUpdate) { Native.Call(() => { Native.Get<Listener>(self); Native.Get<ScanProgressUpdate>(scanProgressUpdate); }); }

  public static IntPtr new_IScanStateListenerProxy() { return Native.Call(() => Native.HandleOf(new Listener())); }

  public static void delete_IScanStateListenerProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static void IScanStateListenerProxy_director_connect(HandleRef self, IScanStateListenerProxy.SwigDelegateIScanStateListenerProxy_0 delegate0) { Native.Call(() => Native.Get<Listener>(self).Callback = (listener, update) => delegate0(listener, update)); }

  public static void IScanStateListenerProxy_onScanStateChange(HandleRef self, HandleRef scanStateUpdate) { Native.Call(() => { Native.Get<Listener>(self); Native.Get<ScanStateUpdate>(scanStateUpdate); }); }

  // The updates that the listeners receive

  public static IntPtr new_ScanStateUpdateProxy(int scanState) { return Native.Call(() => Native.HandleOf(new ScanStateUpdate((ScanStateProxy)scanState))); }

  public static void delete_ScanStateUpdateProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static int ScanStateUpdateProxy_getScanState(HandleRef self) { return Native.Call(() => (int)Native.Get<ScanStateUpdate>(self).State); }

  public static IntPtr new_ScanProgressUpdateProxy(HandleRef scanEstimate, double percentageDone) { return Native.Call(() => Native.HandleOf(new ScanProgressUpdate(Native.Get<ScanEstimate>(scanEstimate).DeepCopy(), percentageDone))); }

  public static void delete_ScanProgressUpdateProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static IntPtr ScanProgressUpdateProxy_getEstimate(HandleRef self) { return Native.Call(() => Native.HandleOf(Native.Get<ScanProgressUpdate>(self).Estimate)); }

  public static double ScanProgressUpdateProxy_getPercentageDone(HandleRef self) { return Native.Call(() => Native.Get<ScanProgressUpdate>(self).PercentageDone); }

  public static IntPtr new_ScanDataUpdateProxy(HandleRef pointSet, int pointFormatType) { return Native.Call(() => Native.HandleOf(new ScanDataUpdate(Native.Get<PointVector>(pointSet).Points.Select(p => p.Copy<ScanPoint>()).ToList(), (PointFormatTypeProxy)pointFormatType))); }

  public static void delete_ScanDataUpdateProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static IntPtr ScanDataUpdateProxy_getPointSet(HandleRef self) { return Native.Call(() => Native.HandleOf(new PointVector(Native.Get<ScanDataUpdate>(self).Points))); }

  public static int ScanDataUpdateProxy_getPointFormatType(HandleRef self) { return Native.Call(() => (int)Native.Get<ScanDataUpdate>(self).PointFormat); }

  // Scan parameters

  public static void delete_IScanParameterProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static IntPtr IScanParameterProxy_getResolution(HandleRef self) { return Native.Call(() => Native.HandleOf(Native.Get<ScanParameterObject>(self).Resolution)); }

  public static void IScanParameterProxy_setResolution(HandleRef self, HandleRef resolution) { Native.Call(() => Native.Get<ScanParameterObject>(self).Resolution = Native.Get<ScanResolution>(resolution)); }

  public static IntPtr IScanParameterProxy_getFrame(HandleRef self) { return Native.Call(() => Native.HandleOf(Native.Get<ScanParameterObject>(self).Frame)); }

  public static void IScanParameterProxy_setFrame(HandleRef self, HandleRef frame) { Native.Call(() => Native.Get<ScanParameterObject>(self).Frame = Native.Get<ScanFrame>(frame)); }

  public static IntPtr IScanParameterProxy_getDefaultResolution(HandleRef self) { return Native.Call(() => Native.HandleOf(Native.Get<ScanParameterObject>(self).Scanner.DefaultResolution)); }

  public static IntPtr IScanParameterProxy_getDefaultFrame(HandleRef self) { return Native.Call(() => Native.HandleOf(Native.Get<ScanParameterObject>(self).Scanner.DefaultFrame)); }

  public static int IScanParameterProxy_getPointFormatType(HandleRef self) { return Native.Call(() => (int)Native.Get<ScanParameterObject>(self).PointFormat); }

  public static void IScanParameterProxy_setPointFormatType(HandleRef self, int pointFormatType) {
    Native.Call(() => Native.Get<ScanParameterObject>(self).PointFormat = (PointFormatTypeProxy)ScanResolution.InRange(pointFormatType, 0, 2, "point format"));
  }

  public static string IScanParameterProxy_getScanFilePath(HandleRef self) { return Native.Call(() => Native.Get<ScanParameterObject>(self).ScanFilePath); }

  public static void IScanParameterProxy_setScanFilePath(HandleRef self, string scanFilePath) { Native.Call(() => Native.Get<ScanParameterObject>(self).ScanFilePath = scanFilePath ?? ""); }

  public static double IScanParameterProxy_getScanLimitMinimumDistance(HandleRef self) { return Native.Call(() => Native.Get<ScanParameterObject>(self).MinimumDistance); }

  public static double IScanParameterProxy_getScanLimitMaximumDistance(HandleRef self) { return Native.Call(() => Native.Get<ScanParameterObject>(self).MaximumDistance); }

  public static void IScanParameterProxy_setScanLimit(HandleRef self, double minimumDistance, double maximumDistance) { Native.Call(() => Native.Get<ScanParameterObject>(self).SetScanLimit(minimumDistance, maximumDistance)); }

  public static IntPtr IScanParameterProxy_listAllScanResolutionTypes(HandleRef self) {
    return Native.Call(() => {
      Native.Get<ScanParameterObject>(self);
      return Native.HandleOf(new EnumVector(Enum.GetValues(typeof(ResolutionTypeProxy)).Cast<int>().Where(t => t != (int)ResolutionTypeProxy.ResolutionType_PresetSpatials).ToArray()));
    });
  }

  public static IntPtr IScanParameterProxy_createScanResolution(HandleRef self, int resolutionType) { return Native.Call(() => Native.HandleOf(Native.Get<ScanParameterObject>(self).CreateResolution((ResolutionTypeProxy)resolutionType))); }

  public static IntPtr IScanParameterProxy_listAllFrameTypes(HandleRef self) {
    return Native.Call(() => {
      Native.Get<ScanParameterObject>(self);
      return Native.HandleOf(new EnumVector((int)FrameTypeProxy.FrameType_FullDome, (int)FrameTypeProxy.FrameType_Rectangle));
    });
  }

  public static IntPtr IScanParameterProxy_createScanFrame(HandleRef self, int scanFrameType) { return Native.Call(() => { Native.Get<ScanParameterObject>(self); return Native.HandleOf(new ScanFrame((FrameTypeProxy)scanFrameType)); }); }

  public static IntPtr IScanParameterProxy_listAllPointFormatTypes(HandleRef self) {
    return Native.Call(() => {
      Native.Get<ScanParameterObject>(self);
      return Native.HandleOf(new EnumVector(Enum.GetValues(typeof(PointFormatTypeProxy)).Cast<int>().ToArray()));
    });
  }

  public static IntPtr IScanParameterProxy_estimateScan(HandleRef self) { return Native.Call(() => Native.HandleOf(Native.Get<ScanParameterObject>(self).Plan().EstimateAfter(0))); }

  public static void delete_IScanEstimateProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static IntPtr IScanEstimateProxy_getTimeEstimate(HandleRef self) { return Native.Call(() => Native.HandleOf(Native.Get<ScanEstimate>(self).Time)); }

  public static int IScanEstimateProxy_getPointsNumberScanned(HandleRef self) { return Native.Call(() => Native.Get<ScanEstimate>(self).Scanned); }

  public static int IScanEstimateProxy_getPointsNumberRemaining(HandleRef self) { return Native.Call(() => Native.Get<ScanEstimate>(self).Remaining); }

  public static int IScanEstimateProxy_getPointsNumberPredicted(HandleRef self) { return Native.Call(() => Native.Get<ScanEstimate>(self).Predicted); }

  // Resolutions

  public static void delete_IScanResolutionProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static int IScanResolutionProxy_getResolutionType(HandleRef self) { return Native.Call(() => (int)Native.Get<ScanResolution>(self).Type); }

  public static IntPtr IScanResolutionProxy_clone(HandleRef self) { return Native.Call(() => Native.HandleOf(Native.Get<ScanResolution>(self).Copy<ScanResolution>())); }

  public static IntPtr IScanResolutionProxy_getResolutionAngular(HandleRef iObj) { return Native.Call(() => Native.Cast<AngularResolution>(iObj)); }

  public static IntPtr IScanResolutionProxy_getResolutionPreset(HandleRef iObj) { return Native.Call(() => Native.Cast<IPresetResolution>(iObj)); }

  public static IntPtr IScanResolutionProxy_getResolutionSpatial(HandleRef iObj) { return Native.Call(() => Native.Cast<SpatialResolution>(iObj)); }

  public static IntPtr IScanResolutionProxy_getResolutionTimeBased(HandleRef iObj) { return Native.Call(() => Native.Cast<TimeBasedResolution>(iObj)); }

  public static IntPtr IScanResolutionProxy_getResolutionSpeed(HandleRef iObj) { return Native.Call(() => Native.Cast<SpeedResolution>(iObj)); }

  /// <summary>
  /// Like the other upcasts in this class, this one returns the handle unchanged because each
  /// simulated object answers for all of its base types. A real SWIG binding converts the pointer
  /// in native C++ code, which can change its address.
  /// </summary>
  public static IntPtr IResolutionAngularProxy_SWIGUpcast(IntPtr cPtr) { return cPtr; }

  public static void delete_IResolutionAngularProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static IntPtr IResolutionAngularProxy_getIntervalInRadian(HandleRef self) { return Native.Call(() => Native.HandleOf(Native.Get<AngularResolution>(self).Interval.Copy<Angles>())); }

  public static void IResolutionAngularProxy_setIntervalInRadian(HandleRef self, HandleRef intervalInRadian) { Native.Call(() => Native.Get<AngularResolution>(self).SetInterval(Native.Get<Angles>(intervalInRadian))); }

  public static IntPtr IResolutionAngularProxy_getResolutionMin(HandleRef self) { return Native.Call(() => { Native.Get<AngularResolution>(self); return Native.HandleOf(AngularResolution.Minimum.Copy<Angles>()); }); }

  public static IntPtr IResolutionAngularProxy_getResolutionMax(HandleRef self) { return Native.Call(() => { Native.Get<AngularResolution>(self); return Native.HandleOf(AngularResolution.Maximum.Copy<Angles>()); }); }

  public static IntPtr IResolutionPresetProxy_SWIGUpcast(IntPtr cPtr) { return cPtr; }

  public static void delete_IResolutionPresetProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static IntPtr IResolutionPresetProxy_listSupportedPresetTypes(HandleRef self) { return Native.Call(() => { Native.Get<IPresetResolution>(self); return Native.HandleOf(new EnumVector(Presets)); }); }

  public static int IResolutionPresetProxy_getPresetType(HandleRef self) { return Native.Call(() => (int)Native.Get<IPresetResolution>(self).Preset); }

  public static void IResolutionPresetProxy_setPresetType(HandleRef self, int presetType) { Native.Call(() => Native.Get<IPresetResolution>(self).Preset = (PresetTypeProxy)presetType); }

  public static IntPtr IResolutionSpatialProxy_SWIGUpcast(IntPtr cPtr) { return cPtr; }

  public static void delete_IResolutionSpatialProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static double IResolutionSpatialProxy_getIntervalInMeter(HandleRef self) { return Native.Call(() => Native.Get<SpatialResolution>(self).Interval); }

  public static void IResolutionSpatialProxy_setIntervalInMeter(HandleRef self, double intervalInMeter) { Native.Call(() => Native.Get<SpatialResolution>(self).Interval = intervalInMeter); }

  public static double IResolutionSpatialProxy_getResolutionMin(HandleRef self) { return Native.Call(() => { Native.Get<SpatialResolution>(self); return SpatialResolution.Minimum; }); }

  public static double IResolutionSpatialProxy_getResolutionMax(HandleRef self) { return Native.Call(() => { Native.Get<SpatialResolution>(self); return SpatialResolution.Maximum; }); }

  public static IntPtr IResolutionSpeedProxy_SWIGUpcast(IntPtr cPtr) { return cPtr; }

  public static void delete_IResolutionSpeedProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static double IResolutionSpeedProxy_getVerticalSpeed(HandleRef self) { return Native.Call(() => Native.Get<SpeedResolution>(self).VerticalSpeed); }

  public static void IResolutionSpeedProxy_setVerticalSpeed(HandleRef self, double speed) { Native.Call(() => Native.Get<SpeedResolution>(self).VerticalSpeed = speed); }

  public static double IResolutionSpeedProxy_getVerticalSpeedMin(HandleRef self) { return Native.Call(() => { Native.Get<SpeedResolution>(self); return SpeedResolution.VerticalSpeedMinimum; }); }

  public static double IResolutionSpeedProxy_getVerticalSpeedMax(HandleRef self) { return Native.Call(() => { Native.Get<SpeedResolution>(self); return SpeedResolution.VerticalSpeedMaximum; }); }

  public static double IResolutionSpeedProxy_getFrequency(HandleRef self) { return Native.Call(() => Native.Get<SpeedResolution>(self).Frequency); }

  public static void IResolutionSpeedProxy_setFrequency(HandleRef self, double frequency) { Native.Call(() => Native.Get<SpeedResolution>(self).Frequency = frequency); }

  public static double IResolutionSpeedProxy_getFrequencyMin(HandleRef self) { return Native.Call(() => { Native.Get<SpeedResolution>(self); return SpeedResolution.FrequencyMinimum; }); }

  public static double IResolutionSpeedProxy_getFrequencyMax(HandleRef self) { return Native.Call(() => { Native.Get<SpeedResolution>(self); return SpeedResolution.FrequencyMaximum; }); }

  public static IntPtr IResolutionTimeBasedProxy_SWIGUpcast(IntPtr cPtr) { return cPtr; }

  public static void delete_IResolutionTimeBasedProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static int IResolutionTimeBasedProxy_getTimeLimit(HandleRef self) { return Native.Call(() => Native.Get<TimeBasedResolution>(self).TimeLimit); }

  public static void IResolutionTimeBasedProxy_setTimeLimit(HandleRef self, int timeLimit) { Native.Call(() => Native.Get<TimeBasedResolution>(self).TimeLimit = timeLimit); }

  public static int IResolutionTimeBasedProxy_getTimeLimitMin(HandleRef self) { return Native.Call(() => { Native.Get<TimeBasedResolution>(self); return TimeBasedResolution.Minimum; }); }

  public static int IResolutionTimeBasedProxy_getTimeLimitMax(HandleRef self) { return Native.Call(() => { Native.Get<TimeBasedResolution>(self); return TimeBasedResolution.Maximum; }); }

  // Vectors

  public static IntPtr new_PresetTypeVector() { return Native.Call(() => Native.HandleOf(new EnumVector())); }

  public static void delete_PresetTypeVector(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static uint PresetTypeVector_size(HandleRef self) { return Native.Call(() => (uint)Native.Get<EnumVector>(self).Items.Length); }

  public static int PresetTypeVector_getitem(HandleRef self, int index) { return Native.Call(() => Native.At(Native.Get<EnumVector>(self).Items, index)); }

  public static IntPtr new_ResolutionTypeVector() { return Native.Call(() => Native.HandleOf(new EnumVector())); }

  public static void delete_ResolutionTypeVector(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static uint ResolutionTypeVector_size(HandleRef self) { return Native.Call(() => (uint)Native.Get<EnumVector>(self).Items.Length); }

  public static int ResolutionTypeVector_getitem(HandleRef self, int index) { return Native.Call(() => Native.At(Native.Get<EnumVector>(self).Items, index)); }

  public static IntPtr new_PointFormatTypeVector() { return Native.Call(() => Native.HandleOf(new EnumVector())); }

  public static void delete_PointFormatTypeVector(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static uint PointFormatTypeVector_size(HandleRef self) { return Native.Call(() => (uint)Native.Get<EnumVector>(self).Items.Length); }

  public static int PointFormatTypeVector_getitem(HandleRef self, int index) { return Native.Call(() => Native.At(Native.Get<EnumVector>(self).Items, index)); }

  public static IntPtr new_FrameTypeVectorScanner() { return Native.Call(() => Native.HandleOf(new EnumVector())); }

  public static void delete_FrameTypeVectorScanner(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static uint FrameTypeVectorScanner_size(HandleRef self) { return Native.Call(() => (uint)Native.Get<EnumVector>(self).Items.Length); }

  public static int FrameTypeVectorScanner_getitem(HandleRef self, int index) { return Native.Call(() => Native.At(Native.Get<EnumVector>(self).Items, index)); }

  public static IntPtr new_I3DPointVectorSCANNER() { return Native.Call(() => Native.HandleOf(new PointVector(new ScanPoint[0]))); }

  public static void delete_I3DPointVectorSCANNER(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static uint I3DPointVectorSCANNER_size(HandleRef self) { return Native.Call(() => (uint)Native.Get<PointVector>(self).Points.Count); }

  public static IntPtr I3DPointVectorSCANNER_getitem(HandleRef self, int index) { return Native.Call(() => Native.HandleOf(Native.At(Native.Get<PointVector>(self).Points, index))); }

  // Points with luminance, and with luminance and colour

  public static IntPtr new_Cartesian3DPointAndLuminanceProxy(double x, double y, double z, byte luminance) {
    return Native.Call(() => Native.HandleOf(new ScanPoint { X = x, Y = y, Z = z, HasLuminance = true, Luminance = luminance }));
  }

  public static IntPtr new_Cartesian3DPointLuminanceRgbProxy__SWIG_0(double x, double y, double z, byte luminance, byte red, byte green, byte blue) {
    return Native.Call(() => Native.HandleOf(new ScanPoint { X = x, Y = y, Z = z, HasLuminance = true, Luminance = luminance, HasColor = true, Red = red, Green = green, Blue = blue }));
  }

  public static IntPtr new_Cartesian3DPointLuminanceRgbProxy__SWIG_1(double x, double y, double z, byte luminance, HandleRef rgbColorModel) {
    return Native.Call(() => {
      var color = Native.Get<ScanPoint>(rgbColorModel);
      if (!color.HasColor) throw new InvalidCastException("The native object at this handle has no colour model");
      return Native.HandleOf(new ScanPoint { X = x, Y = y, Z = z, HasLuminance = true, Luminance = luminance, HasColor = true, Red = color.Red, Green = color.Green, Blue = color.Blue });
    });
  }

  public static IntPtr Cartesian3DPointAndLuminanceProxy_SWIGUpcast(IntPtr cPtr) { return cPtr; }

  public static IntPtr Cartesian3DPointLuminanceRgbProxy_SWIGUpcast(IntPtr cPtr) { return cPtr; }

  public static void delete_Cartesian3DPointAndLuminanceProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }

  public static void delete_Cartesian3DPointLuminanceRgbProxy(HandleRef self) { Native.Call(() => Native.Delete(self)); }
}

}
