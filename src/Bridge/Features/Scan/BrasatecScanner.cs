/*
 * Connects the public scanner API to a scanner proxy taken from the interface proxy. Scan commands
 * go straight to the proxy. Parameters must be ScanParameter objects so that their proxy object
 * can be handed over. Each public event is backed by a ListenerBridgeContainer that holds the
 * proxy's add and remove methods for one listener kind. The nested listener classes take proxy
 * callbacks, convert proxy types into public event args and enqueue them.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;
using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner.Points;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Bridge.Features.Scan
{
	public class BrasatecScanner : BrasatecScannerBase
	{
		/// <summary>
		/// Scanner proxy obtained in the constructor; every command and listener method below goes
		/// through it.
		/// </summary>
		private readonly IBrasatecScannerProxy _interface;

		private readonly ListenerBridgeContainer<ScanProgressEventArgs, ScanProgressListener> _scanProgressListenerBridgeContainer;

		private readonly ListenerBridgeContainer<ScanStateChangeEventArgs, ScanStateListener> _scanStateListenerBridgeContainer;

		private readonly ListenerBridgeContainer<ScanDataEventArgs, ScanDataListener> _scanDataListenerBridgeContainer;

		public BrasatecScanner(SensorBase sensor, IBrasatecInterfaceProxy proxy):base(sensor)
		{
			_interface = IBrasatecScannerProxy.getBrasatecScanner(proxy);

			// Each container gets the sensor plus the proxy's add and remove methods for its
			// listener kind. Subscriptions made through the events below reach the proxy only
			// through the container.
			_scanProgressListenerBridgeContainer = new ListenerBridgeContainer<ScanProgressEventArgs, ScanProgressListener>(sensor, _interface.addScanProgressListener, _interface.removeScanProgressListener);

			_scanStateListenerBridgeContainer = new ListenerBridgeContainer<ScanStateChangeEventArgs, ScanStateListener>(sensor, _interface.addScanStateListener, _interface.removeScanStateListener);

			_scanDataListenerBridgeContainer = new ListenerBridgeContainer<ScanDataEventArgs, ScanDataListener>(sensor, _interface.addScanDataListener, _interface.removeScanDataListener);
		}

		/// <summary>
		/// Adding and removing handlers is forwarded to the matching container; this class keeps no
		/// delegate list of its own.
		/// </summary>
		public override event EventHandler<ScanDataEventArgs> ScanData
		{
			add
			{
				_scanDataListenerBridgeContainer.Add(value);
			}

			remove
			{
				_scanDataListenerBridgeContainer.Remove(value);
			}
		}

		public override event EventHandler<ScanProgressEventArgs> ScanProgress
		{
			add
			{
				_scanProgressListenerBridgeContainer.Add(value);
			}

			remove
			{
				_scanProgressListenerBridgeContainer.Remove(value);
			}
		}

		public override event EventHandler<ScanStateChangeEventArgs> ScanStateChanged
		{
			add
			{
				_scanStateListenerBridgeContainer.Add(value);
			}

			remove
			{
				_scanStateListenerBridgeContainer.Remove(value);
			}
		}

		/// <summary>
		/// Only parameters made by CreateScanParameter are accepted, because the proxy needs the
		/// proxy object they wrap. Null gives ArgumentNullException, and any other IScanParameter
		/// implementation gives ArgumentException.
		/// </summary>
		public override void StartScan(IScanParameter scanParameter)
		{
			if(scanParameter == null)
			{
				throw new ArgumentNullException("scanParameter", "ScanParameter is null");
			}

			var scanParameterBridge = scanParameter as ScanParameter;

			if(scanParameterBridge == null)
			{
				throw new ArgumentException("Unknown subclass of IScanParameter", "scanParameter");
			}

			_interface.startScan(scanParameterBridge.ProxyObject);
		}

		public override void StopScan()
		{
			_interface.stopScan();
		}

		public override void SuspendScan()
		{
			_interface.suspendScan();
		}

		public override void ResumeScan()
		{
			_interface.resumeScan();
		}

		/// <summary>
		/// Read from the proxy on every access and translated through ScanStateMap, e.g.
		/// ScanState_Suspending becomes ScanState.Suspending.
		/// </summary>
		public override ScanState ScanningState
		{
			get
			{
				return MappingTable<ScanStateMap, ScanState, ScanStateProxy>.Map.MapValueToKey(_interface.getScanningState());
			}

			protected set
			{

			}
		}

		/// <summary>
		/// The ScanParameter constructor makes sure a frame and a resolution are set on the new
		/// proxy object, so the result can go straight to StartScan.
		/// </summary>
		public override IScanParameter CreateScanParameter()
		{
			return new ScanParameter(_interface.createScanParameter());
		}

		/// <summary>
		/// Pairs each public ScanState with its proxy value; ScanningState and ScanStateListener
		/// both translate with MapValueToKey.
		/// </summary>
		private class ScanStateMap : MappingTable<ScanStateMap, ScanState, ScanStateProxy>
		{
			protected override void Fill()
			{
				Add(ScanState.Idle, ScanStateProxy.ScanState_Idle);
				Add(ScanState.Resuming, ScanStateProxy.ScanState_Resuming);
				Add(ScanState.Running, ScanStateProxy.ScanState_Running);
				Add(ScanState.Starting, ScanStateProxy.ScanState_Starting);
				Add(ScanState.Stopping, ScanStateProxy.ScanState_Stopping);
				Add(ScanState.Suspended, ScanStateProxy.ScanState_Suspended);
				Add(ScanState.Suspending, ScanStateProxy.ScanState_Suspending);
			}
		}

		/// <summary>
		/// Turns proxy progress callbacks into ScanProgressEventArgs; the update is dropped when
		/// EventInvokeQueue has not been set.
		/// </summary>
		private class ScanProgressListener : IScanProgressListenerProxy, IListenerBridge<ScanProgressEventArgs>
		{
			/// <summary>
			/// ScanParameter.Map converts the estimate's second counts into TimeSpans, e.g. 90
			/// seconds remaining becomes 00:01:30.
			/// </summary>
			public override void onScanProgress(ScanProgressUpdateProxy scanProgressUpdate)
			{
				if(EventInvokeQueue != null)
					EventInvokeQueue.Enqueue(new ScanProgressEventArgs(ScanParameter.Map(scanProgressUpdate.getEstimate()), scanProgressUpdate.getPercentageDone()));
			}

			public IEventInvokeQueue<ScanProgressEventArgs> EventInvokeQueue { get; set; }

			public EventHandler<ScanProgressEventArgs> EventHandler { get; set; }           
		}

		/// <summary>
		/// Same pattern for state changes: the proxy state is mapped to ScanState and enqueued, or
		/// dropped when no queue is set.
		/// </summary>
		private class ScanStateListener : IScanStateListenerProxy, IListenerBridge<ScanStateChangeEventArgs>
		{
			public override void onScanStateChange(ScanStateUpdateProxy scanStateUpdate)
			{
				if(EventInvokeQueue != null)
					EventInvokeQueue.Enqueue(new ScanStateChangeEventArgs(MappingTable<ScanStateMap, ScanState, ScanStateProxy>.Map.MapValueToKey(scanStateUpdate.getScanState())));
			}

			public IEventInvokeQueue<ScanStateChangeEventArgs> EventInvokeQueue { get; set; }

			public EventHandler<ScanStateChangeEventArgs> EventHandler { get; set; }
		}

		/// <summary>
		/// Point events are tagged with the public format, mapped through
		/// ScanParameter.PointFormatTypeMap from the same proxy format used to convert the points.
		/// </summary>
		private class ScanDataListener : IScanDataListenerProxy, IListenerBridge<ScanDataEventArgs>
		{
			public override void onScanDataUpdate(ScanDataUpdateProxy scanDataUpdate)
			{
				if(EventInvokeQueue != null)
					EventInvokeQueue.Enqueue(new ScanDataEventArgs(Map3dPoint(scanDataUpdate.getPointSet(), scanDataUpdate.getPointFormatType()), MappingTable<ScanParameter.PointFormatTypeMap, PointFormatType, PointFormatTypeProxy>.Map.MapValueToKey(scanDataUpdate.getPointFormatType())));
			}

			/// <summary>
			/// Iterator: no point is converted until the sequence is enumerated. One format applies
			/// to the whole set. For example, with the luminance format each point becomes a
			/// Cartesian3DPointAndLuminance built from its x, y and z and its one-byte luminance.
			/// </summary>
			private IEnumerable<Interfaces.Utilities.Point.I3DPoint> Map3dPoint(I3DPointVectorSCANNER pointSet, PointFormatTypeProxy pointFormatType)
			{
				foreach(I3DPointProxy p in pointSet)
				{
					// Each point is converted for its format; points of any other format are skipped.
					switch(pointFormatType)
					{
						case PointFormatTypeProxy.PointFormat_CartesianCoordinates:
							var cartesian3DPointProxy0 = I3DPointProxy.getCartesian3DPoint(p);
							yield return new Cartesian3DPoint(cartesian3DPointProxy0.getX(), cartesian3DPointProxy0.getY(), cartesian3DPointProxy0.getZ());
							break;
						case PointFormatTypeProxy.PointFormat_CartesianCoordinatesAndLuminance:
							var cartesian3DPointProxy = I3DPointProxy.getCartesian3DPoint(p);
							var luminanceProxy = I2DPointProxy.getLuminance(p);
							yield return new Cartesian3DPointAndLuminance(cartesian3DPointProxy.getX(), cartesian3DPointProxy.getY(), cartesian3DPointProxy.getZ(), ILuminanceProxy.getOneByteLuminance(luminanceProxy).getLuminance());
							break;
						case PointFormatTypeProxy.PointFormat_CartesianCoordinatesLuminanceRGB:
							var cartesian3DPointProxy2 = I3DPointProxy.getCartesian3DPoint(p);
							var luminanceProxy2 = I2DPointProxy.getLuminance(p);
							var rgbColorModelProxy = IColorProxy.getRGBColorModel(I2DPointProxy.getColor(p));
							yield return new Cartesian3DPointLuminanceRgb(cartesian3DPointProxy2.getX(), cartesian3DPointProxy2.getY(), cartesian3DPointProxy2.getZ(), ILuminanceProxy.getOneByteLuminance(luminanceProxy2).getLuminance(), rgbColorModelProxy.getRed(), rgbColorModelProxy.getGreen(), rgbColorModelProxy.getBlue());
							break;
					}
				}
			}

			public IEventInvokeQueue<ScanDataEventArgs> EventInvokeQueue { get; set; }

			public EventHandler<ScanDataEventArgs> EventHandler { get; set; }
		}
	}
}
