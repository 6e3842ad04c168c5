/*
 * Holds scan settings on top of a scanner parameter proxy object. The proxy object keeps the point
 * format, file path and scan limits itself. Frame and resolution are also cached as bridge
 * objects. The constructor runs UpdateFromProxy, whose reads of Frame and Resolution make sure the
 * proxy has both set before anything else uses it. Enumerations cross between public and proxy
 * types through mapping tables, and setters accept only bridge objects that expose their own proxy
 * object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Bridge.Utilities.Frame;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Time;
using Brimeto.Brasatec.Interfaces.Utilities.Types;
using TimeEstimate = Brimeto.Brasatec.Interfaces.Utilities.Time.TimeEstimate;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Bridge.Features.Scan
{
	internal class ScanParameter : IScanParameter, IProxyObjectHolder<IScanParameterProxy>
	{
		/// <summary>
		/// The frame and resolution caches are filled on first read or by their setters; _manager
		/// is filled only by the Manager setter.
		/// </summary>
		private IFrame _frame;
		private IScanResolution _scanResolution;
		private IScanManagement _manager;

		public ScanParameter(IScanParameterProxy proxyObject)
		{
			ProxyObject = proxyObject;

			UpdateFromProxy();
		}

		public IFrame Frame
		{
			get
			{
				// If the proxy has no frame, a clone of its default frame is used. Either way the
				// frame is set back on the proxy, so the cached bridge and the proxy refer to the
				// same frame object.
				if (_frame == null)
				{
					var frameProxy = ProxyObject.getFrame() ?? ProxyObject.getDefaultFrame().clone();
					_frame = Brimeto.Brasatec.DriverProxy.Common.Bridge.Utilities.Frame.Frame.MapFrame(frameProxy);
					ProxyObject.setFrame(frameProxy);
				}
				return _frame;
			}

			set
			{
				if(value == null)
					throw new ArgumentNullException("value", "Null frame");

				// The frame must expose its proxy object, since only a proxy frame can be stored
				// on the proxy.
				var frameBridge = value as IProxyObjectHolder<IFrameProxy>;

				if(frameBridge == null)
					throw new ArgumentException("Unknown IFrame subclass", "value");

				_frame = value;
				ProxyObject.setFrame(frameBridge.ProxyObject);
			}
		}

		public PointFormatType PointFormatType
		{
			get
			{
				// Not cached: each access reads or writes the proxy. For example, setting
				// Cartesian3DPointAndLuminance stores
				// PointFormat_CartesianCoordinatesAndLuminance.
				return MappingTable<PointFormatTypeMap, PointFormatType, PointFormatTypeProxy>.Map.MapValueToKey(ProxyObject.getPointFormatType());
			}

			set
			{
				ProxyObject.setPointFormatType(MappingTable<PointFormatTypeMap, PointFormatType, PointFormatTypeProxy>.Map.MapKeyToValue(value));
			}
		}

		public IScanManagement Manager
		{
			get
			{
				// When no manager has been set, each read builds a new ManagementExternalStorage
				// from the proxy's current file path and minimum and maximum distances. That
				// object is not stored in _manager.
				var manager = _manager;
				if (manager == null)
				{
					manager = new ManagementExternalStorage(ProxyObject.getScanFilePath(), new ScanLimit(ProxyObject.getScanLimitMinimumDistance(), ProxyObject.getScanLimitMaximumDistance()));
				}
				return manager;
			}

			set
			{
				// Only IManagementExternalStorage values are taken; any other value, null
				// included, leaves both _manager and the proxy unchanged.
				var externalStorage = value as IManagementExternalStorage;
				if (externalStorage != null)
				{
					_manager = externalStorage;
					ProxyObject.setScanFilePath(externalStorage.ScanFileFolder);
					ProxyObject.setScanLimit(externalStorage.ScanLimit.MinimumDistance, externalStorage.ScanLimit.MaximumDistance);
				}
			}
		}

		public IScanResolution Resolution
		{
			get
			{
				// Same lazy pattern as Frame: a missing proxy resolution is replaced by a clone of
				// the default one, wrapped by Map and set on the proxy.
				if(_scanResolution == null)
				{
					var resolutionProxy = ProxyObject.getResolution() ?? ProxyObject.getDefaultResolution().clone();
					_scanResolution = Map(resolutionProxy);
					ProxyObject.setResolution(resolutionProxy);
				}
				return _scanResolution;
			}
			set
			{
				// Null also fails this cast, so it throws ArgumentException rather than
				// ArgumentNullException.
				var resolutionProxyBridge = value as IProxyObjectHolder<IScanResolutionProxy>;

				if(resolutionProxyBridge == null)
				{
					throw new ArgumentException("Unknown subclass of IScanResolution", "value");
				}

				_scanResolution = value;
				ProxyObject.setResolution(resolutionProxyBridge.ProxyObject);
			}
		}

		/// <summary>
		/// Begin/End pair over EstimateScan through AsyncHelper. Pass the IAsyncResult from
		/// BeginEstimateScan to EndEstimateScan to get the IScanEstimate.
		/// </summary>
		public IAsyncResult BeginEstimateScan(AsyncCallback callback, object state)
		{
			return AsyncHelper.BeginMethod(EstimateScan, callback, state);
		}		

		/// <summary>
		/// The new frame is only returned; it becomes the scan frame once it is assigned to Frame.
		/// </summary>
		public IFrame CreateScanFrame(FrameType scanFrameType)
		{
			return Brimeto.Brasatec.DriverProxy.Common.Bridge.Utilities.Frame.Frame.MapFrame(ProxyObject.createScanFrame(MappingTable<Brimeto.Brasatec.DriverProxy.Common.Bridge.Utilities.Frame.Frame.FrameTypeMap, FrameType, FrameTypeProxy>.Map.MapKeyToValue(scanFrameType)));
		}

		public IEnumerable<ScanManageType> ListSupportedScanManageTypes()
		{
			yield return ScanManageType.ExternalStorage;
		}

		public IScanResolution CreateScanResolution(ResolutionType resolutionType)
		{
			return Map(ProxyObject.createScanResolution(MappingTable<ResolutionTypeMap, ResolutionType, ResolutionTypeProxy>.Map.MapKeyToValue(resolutionType)));
		}

		/// <summary>
		/// Picks the bridge class from the proxy's resolution type; a type with no case here throws
		/// ArgumentOutOfRangeException.
		/// </summary>
		private IScanResolution Map(IScanResolutionProxy scanResolution)
		{
			switch(scanResolution.getResolutionType())
			{
				case ResolutionTypeProxy.ResolutionType_Angular:
					return new ResolutionAngular(scanResolution);
				case ResolutionTypeProxy.ResolutionType_Spatial:
					return new ResolutionSpatial(scanResolution);
				case ResolutionTypeProxy.ResolutionType_PresetAngles:
					return new ResolutionPresetAngular(scanResolution);
				case ResolutionTypeProxy.ResolutionType_Speed:
					return new ResolutionSpeed(scanResolution);
				case ResolutionTypeProxy.ResolutionType_PresetSpeed:
					return new ResolutionPresetSpeed(scanResolution);
				case ResolutionTypeProxy.ResolutionType_TimeBased:
					return new ResolutionTimeBased(scanResolution);
				default:
					throw new ArgumentOutOfRangeException();
			}
		}

		public IScanEstimate EndEstimateScan(IAsyncResult asyncResult)
		{
			return AsyncHelper.EndMethod<IScanEstimate>(asyncResult);
		}

		public IScanEstimate EstimateScan()
		{
			return Map(ProxyObject.estimateScan());
		}

		public bool SaveParameter()
		{
			return false;
		}

		/// <summary>
		/// Internal so that the scanner's progress listener can reuse it. Times arrive in seconds,
		/// e.g. a predicted duration of 90 becomes 00:01:30; point counts pass through unchanged.
		/// </summary>
		internal static IScanEstimate Map(IScanEstimateProxy scanEstimateProxy)
		{
			var proxyTimeEstimate = scanEstimateProxy.getTimeEstimate();
			return new ScanEstimate(new TimeEstimate(TimeSpan.FromSeconds(proxyTimeEstimate.getTimeElapsed()), TimeSpan.FromSeconds(proxyTimeEstimate.getTimeRemaining()), TimeSpan.FromSeconds(proxyTimeEstimate.getPredictedDuration())), scanEstimateProxy.getPointsNumberScanned(), scanEstimateProxy.getPointsNumberRemaining(), scanEstimateProxy.getPointsNumberPredicted());
		}

		/// <summary>
		/// Copies the proxy's list into a new List and maps each proxy value to its public enum;
		/// the two methods below work the same way.
		/// </summary>
		public IEnumerable<FrameType> ListAllFrameTypes()
		{
			var result = new List<FrameType>();

			foreach (FrameTypeProxy frameTypeProxy in ProxyObject.listAllFrameTypes())
			{
				result.Add(MappingTable<Brimeto.Brasatec.DriverProxy.Common.Bridge.Utilities.Frame.Frame.FrameTypeMap, FrameType, FrameTypeProxy>.Map.MapValueToKey(frameTypeProxy));
			}
			return result;
		}

		public IEnumerable<PointFormatType> ListAllPointFormatTypes()
		{
			var result = new List<PointFormatType>();

			foreach (PointFormatTypeProxy formatTypeProxy in ProxyObject.listAllPointFormatTypes())
			{
				result.Add(MappingTable<PointFormatTypeMap, PointFormatType, PointFormatTypeProxy>.Map.MapValueToKey(formatTypeProxy));
			}

			return result;
		}

		public IEnumerable<ResolutionType> ListAllScanResolutionTypes()
		{
			var result = new List<ResolutionType>();

			foreach (ResolutionTypeProxy resolutionTypeProxy in ProxyObject.listAllScanResolutionTypes())
			{
				result.Add(MappingTable<ResolutionTypeMap, ResolutionType, ResolutionTypeProxy>.Map.MapValueToKey(resolutionTypeProxy));
			}

			return result;
		}

		/// <summary>
		/// Only ExternalStorage is supported. The manager is built from the proxy's current values
		/// but is not assigned to Manager.
		/// </summary>
		public IScanManagement CreateScanManager(ScanManageType manageType)
		{
			if (!ListSupportedScanManageTypes().Contains(manageType))
			{
				throw new ArgumentException("Not supported ScanManageType");
			}
				
			return new ManagementExternalStorage(ProxyObject.getScanFilePath(), 
				new ScanLimit(ProxyObject.getScanLimitMinimumDistance(), ProxyObject.getScanLimitMaximumDistance()));			
		}

		public IScanParameterProxy ProxyObject { get; }

		/// <summary>
		/// Reading the two properties forces their lazy set-up; once the caches hold objects, later
		/// calls do not read the proxy again.
		/// </summary>
		public void UpdateFromProxy()
		{
			_ = Frame;
			_ = Resolution;
		}

		/// <summary>
		/// Internal rather than private because BrasatecScanner's data listener uses it to tag point
		/// events with their format.
		/// </summary>
		internal class PointFormatTypeMap : MappingTable<PointFormatTypeMap, PointFormatType, PointFormatTypeProxy>
		{
			protected override void Fill()
			{
				Add(PointFormatType.Cartesian3DPoint, PointFormatTypeProxy.PointFormat_CartesianCoordinates);
				Add(PointFormatType.Cartesian3DPointAndLuminance, PointFormatTypeProxy.PointFormat_CartesianCoordinatesAndLuminance);
				Add(PointFormatType.Cartesian3DPointLuminanceRgb, PointFormatTypeProxy.PointFormat_CartesianCoordinatesLuminanceRGB);
			}
		}

		#region ResolutionTypeMap

		/// <summary>
		/// Pairs public resolution types with proxy ones for CreateScanResolution and
		/// ListAllScanResolutionTypes.
		/// </summary>
		private class ResolutionTypeMap : MappingTable<ResolutionTypeMap, ResolutionType, ResolutionTypeProxy>
		{
			protected override void Fill()
			{
				Add(ResolutionType.Angular, ResolutionTypeProxy.ResolutionType_Angular);
				Add(ResolutionType.PresetAngles, ResolutionTypeProxy.ResolutionType_PresetAngles);
				Add(ResolutionType.PresetSpatials, ResolutionTypeProxy.ResolutionType_PresetSpatials);
				Add(ResolutionType.Spatial, ResolutionTypeProxy.ResolutionType_Spatial);
				Add(ResolutionType.TimeBased, ResolutionTypeProxy.ResolutionType_TimeBased);
                Add(ResolutionType.Speed, ResolutionTypeProxy.ResolutionType_Speed);
                Add(ResolutionType.PresetSpeed, ResolutionTypeProxy.ResolutionType_PresetSpeed);
			}
		}
		#endregion
	}
}
