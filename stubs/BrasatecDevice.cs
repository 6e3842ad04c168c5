// Stand-in for the native Brasatec driver and its scanner (a device, not rebuilt): a simulated
// scanner that measures a simulated scene, in-process, and reports through the driver's listeners.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;
using System.Threading;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Stubs
{
	/// <summary>
	/// The host's part: connects the one simulated device.
	/// </summary>
	public static class BrasatecDevice
	{
		/// <summary>
		/// A new connected device, owned by the caller; it is also the scanner.
		/// </summary>
		public static IBrasatecInterfaceProxy Connect()
		{
			return new IBrasatecInterfaceProxy(Native.HandleOf(new SimulatedScanner()), true);
		}
	}

	internal sealed class ScanParameterObject : NativeObject
	{
		internal ScanParameterObject(SimulatedScanner scanner)
		{
			Scanner = scanner;
		}

		internal SimulatedScanner Scanner { get; }

		internal ScanFrame Frame;

		internal ScanResolution Resolution;

		internal PointFormatTypeProxy PointFormat = PointFormatTypeProxy.PointFormat_CartesianCoordinatesAndLuminance;

		internal string ScanFilePath = "";

		internal double MinimumDistance = 0.6;

		internal double MaximumDistance = 120;

		internal void SetScanLimit(double minimumDistance, double maximumDistance)
		{
			if(!(minimumDistance >= 0 && minimumDistance < maximumDistance))
				throw new ArgumentOutOfRangeException("minimumDistance", minimumDistance, "The scan limits need 0 <= minimum < maximum");
			MinimumDistance = minimumDistance;
			MaximumDistance = maximumDistance;
		}

		internal ScanResolution CreateResolution(ResolutionTypeProxy type)
		{
			switch(type)
			{
				case ResolutionTypeProxy.ResolutionType_Angular:
					return new AngularResolution();
				case ResolutionTypeProxy.ResolutionType_Spatial:
					return new SpatialResolution();
				case ResolutionTypeProxy.ResolutionType_PresetAngles:
					return new PresetAngularResolution();
				case ResolutionTypeProxy.ResolutionType_TimeBased:
					return new TimeBasedResolution();
				case ResolutionTypeProxy.ResolutionType_Speed:
					return new SpeedResolution();
				case ResolutionTypeProxy.ResolutionType_PresetSpeed:
					return new PresetSpeedResolution();
				case ResolutionTypeProxy.ResolutionType_PresetSpatials:
					throw new NotSupportedException("The scanner has no preset spatial resolution");
				default:
					throw new ArgumentOutOfRangeException("type", type, "Unknown resolution type");
			}
		}

		internal ScanPlan Plan()
		{
			return new ScanPlan(Frame ?? Scanner.DefaultFrame, Resolution ?? Scanner.DefaultResolution);
		}
	}

	internal sealed class SimulatedScanner : NativeObject
	{
		internal readonly ScanFrame DefaultFrame = new ScanFrame(FrameTypeProxy.FrameType_FullDome);

		internal readonly ScanResolution DefaultResolution = new AngularResolution();

		internal readonly List<Listener> StateListeners = new List<Listener>();

		internal readonly List<Listener> ProgressListeners = new List<Listener>();

		internal readonly List<Listener> DataListeners = new List<Listener>();

		internal ScanStateProxy State { get; private set; }

		internal void StartScan(ScanParameterObject parameter)
		{
			if(State != ScanStateProxy.ScanState_Idle)
				throw new InvalidOperationException("A scan can start only when the scanner is idle, not " + State);

			// The scan works on a copy of the parameter's settings, taken now.
			var plan = parameter.Plan();
			var format = parameter.PointFormat;
			var minimum = parameter.MinimumDistance;
			var maximum = parameter.MaximumDistance;
			StreamWriter file = null;
			if(!string.IsNullOrEmpty(parameter.ScanFilePath))
			{
				Directory.CreateDirectory(parameter.ScanFilePath);
				file = new StreamWriter(Path.Combine(parameter.ScanFilePath, "scan_" + DateTime.Now.ToString("yyyyMMdd_HHmmss_fff", CultureInfo.InvariantCulture) + ".xyz"));
			}

			State = ScanStateProxy.ScanState_Starting;
			new Thread(() => Run(plan, format, minimum, maximum, file)) { IsBackground = true, Name = "Simulated scan" }.Start();
		}

		internal void SuspendScan()
		{
			Change(ScanStateProxy.ScanState_Suspending, ScanStateProxy.ScanState_Running);
		}

		internal void ResumeScan()
		{
			Change(ScanStateProxy.ScanState_Resuming, ScanStateProxy.ScanState_Suspended);
		}

		internal void StopScan()
		{
			Change(ScanStateProxy.ScanState_Stopping, ScanStateProxy.ScanState_Starting, ScanStateProxy.ScanState_Running, ScanStateProxy.ScanState_Suspending, ScanStateProxy.ScanState_Suspended, ScanStateProxy.ScanState_Resuming);
		}

		private void Change(ScanStateProxy state, params ScanStateProxy[] allowedFrom)
		{
			if(!allowedFrom.Contains(State))
				throw new InvalidOperationException("The scanner cannot go to " + state + " when " + State);
			State = state;
			Monitor.PulseAll(Native.Sync);
		}

		/// <summary>
		/// The scan thread: one column of the grid per batch, paced at the point rate. It holds the
		/// driver's lock except while it waits, and it alone reports the states it passes through.
		/// </summary>
		private void Run(ScanPlan plan, PointFormatTypeProxy format, double minimum, double maximum, StreamWriter file)
		{
			lock(Native.Sync)
			{
				Report(ScanStateProxy.ScanState_Starting);
				if(State == ScanStateProxy.ScanState_Starting)
				{
					State = ScanStateProxy.ScanState_Running;
					Report(State);
				}

				var scanned = 0;
				for(var column = 0; column < plan.Columns && scanned < plan.Predicted && AwaitRunning(); column++)
				{
					var rows = Math.Min(plan.Rows, plan.Predicted - scanned);
					var points = new List<ScanPoint>();
					for(var row = 0; row < rows; row++)
					{
						var point = Scene.Measure(plan.Frame.HorizontalStart + column * plan.HorizontalStep, plan.Frame.VerticalStart + row * plan.VerticalStep, format, minimum, maximum);
						if(point != null)
							points.Add(point);
					}
					scanned += rows;

					if(file != null)
						Write(file, points);
					if(points.Count > 0)
						Send(DataListeners, new ScanDataUpdate(points, format));
					Send(ProgressListeners, new ScanProgressUpdate(plan.EstimateAfter(scanned), 100.0 * scanned / plan.Predicted));

					var due = DateTime.UtcNow.AddSeconds(rows / plan.Rate);
					TimeSpan left;
					while(State == ScanStateProxy.ScanState_Running && (left = due - DateTime.UtcNow) > TimeSpan.Zero)
						Monitor.Wait(Native.Sync, left);
				}

				file?.Dispose();
				if(State == ScanStateProxy.ScanState_Stopping)
					Report(State);
				State = ScanStateProxy.ScanState_Idle;
				Report(State);
			}
		}

		/// <summary>
		/// Passes through a suspension; false when the scan is being stopped.
		/// </summary>
		private bool AwaitRunning()
		{
			while(true)
			{
				switch(State)
				{
					case ScanStateProxy.ScanState_Suspending:
						Report(State);
						State = ScanStateProxy.ScanState_Suspended;
						Report(State);
						break;
					case ScanStateProxy.ScanState_Suspended:
						Monitor.Wait(Native.Sync);
						break;
					case ScanStateProxy.ScanState_Resuming:
						Report(State);
						State = ScanStateProxy.ScanState_Running;
						Report(State);
						break;
					case ScanStateProxy.ScanState_Running:
						return true;
					default:
						return false;
				}
			}
		}

		private void Report(ScanStateProxy state)
		{
			Send(StateListeners, new ScanStateUpdate(state));
		}

		private static void Send(List<Listener> listeners, NativeObject update)
		{
			var handle = Native.HandleOf(update);
			foreach(var listener in listeners.ToArray())
			{
				if(listener.Handle == IntPtr.Zero || listener.Callback == null)
					continue;
				try
				{
					listener.Callback(listener.Handle, handle);
				}
				catch(Exception)
				{
					// A failing listener is the host's fault; the scan and the other listeners go on.
				}
			}
			Native.Release(update);
		}

		private static void Write(StreamWriter file, List<ScanPoint> points)
		{
			foreach(var p in points)
			{
				var values = new List<string> { p.X.ToString("R", CultureInfo.InvariantCulture), p.Y.ToString("R", CultureInfo.InvariantCulture), p.Z.ToString("R", CultureInfo.InvariantCulture) };
				if(p.HasLuminance)
					values.Add(p.Luminance.ToString(CultureInfo.InvariantCulture));
				if(p.HasColor)
					values.AddRange(new[] { p.Red, p.Green, p.Blue }.Select(c => c.ToString(CultureInfo.InvariantCulture)));
				file.WriteLine(string.Join(" ", values));
			}
		}
	}

	/// <summary>
	/// The simulated scene around the scanner: a walled yard open to the sky, with a floor 1.5 m below
	/// the scanner and one round pillar. Distances run from 1.5 m to about 17 m.
	/// </summary>
	internal static class Scene
	{
		private const double Floor = -1.5, WallTop = 3.5, WestWall = -6, EastWall = 14, SouthWall = -4, NorthWall = 9;

		private const double PillarX = 3, PillarY = 2, PillarRadius = 0.4;

		/// <summary>
		/// The point that a ray at these angles hits, within the distance limits; null where it hits
		/// nothing (the sky) or lies outside them.
		/// </summary>
		internal static ScanPoint Measure(double horizontalAngle, double verticalAngle, PointFormatTypeProxy format, double minimumDistance, double maximumDistance)
		{
			var dx = Math.Cos(verticalAngle) * Math.Cos(horizontalAngle);
			var dy = Math.Cos(verticalAngle) * Math.Sin(horizontalAngle);
			var dz = Math.Sin(verticalAngle);

			// The nearest surface: a wall (its normal along x or y), the floor or the pillar.
			var tx = dx > 0 ? EastWall / dx : dx < 0 ? WestWall / dx : double.PositiveInfinity;
			var ty = dy > 0 ? NorthWall / dy : dy < 0 ? SouthWall / dy : double.PositiveInfinity;
			var tz = dz < 0 ? Floor / dz : double.PositiveInfinity;
			var distance = Math.Min(tx, Math.Min(ty, tz));
			double nx = 0, ny = 0, nz = 1, reflectance = 0.35;
			byte red = 120, green = 110, blue = 100;
			if(distance == tx)
			{
				nx = 1;
				nz = 0;
				reflectance = 0.7;
				red = 220;
				green = 200;
				blue = 160;
			}
			else if(distance == ty)
			{
				ny = 1;
				nz = 0;
				reflectance = 0.6;
				red = 170;
				green = 190;
				blue = 220;
			}

			var pillar = PillarDistance(dx, dy);
			if(pillar < distance && Floor <= pillar * dz && pillar * dz <= WallTop)
			{
				distance = pillar;
				nx = distance * dx - PillarX;
				ny = distance * dy - PillarY;
				nz = 0;
				reflectance = 0.9;
				red = 200;
				green = 60;
				blue = 50;
			}
			else if(nz == 0 && distance * dz > WallTop)
			{
				return null;
			}

			if(double.IsInfinity(distance) || distance < minimumDistance || distance > maximumDistance)
				return null;

			// Light comes back strongest from a surface met head on.
			var incidence = Math.Abs(dx * nx + dy * ny + dz * nz) / Math.Sqrt(nx * nx + ny * ny + nz * nz);
			var shade = 0.3 + 0.7 * incidence;
			var point = new ScanPoint { X = distance * dx, Y = distance * dy, Z = distance * dz };
			if(format != PointFormatTypeProxy.PointFormat_CartesianCoordinates)
			{
				point.HasLuminance = true;
				point.Luminance = (byte)Math.Round(255 * reflectance * shade);
			}
			if(format == PointFormatTypeProxy.PointFormat_CartesianCoordinatesLuminanceRGB)
			{
				point.HasColor = true;
				point.Red = (byte)Math.Round(red * shade);
				point.Green = (byte)Math.Round(green * shade);
				point.Blue = (byte)Math.Round(blue * shade);
			}
			return point;
		}

		/// <summary>
		/// How far along the ray's horizontal direction the pillar's side lies, measured along the ray.
		/// </summary>
		private static double PillarDistance(double dx, double dy)
		{
			var a = dx * dx + dy * dy;
			var b = -2 * (dx * PillarX + dy * PillarY);
			var c = PillarX * PillarX + PillarY * PillarY - PillarRadius * PillarRadius;
			var discriminant = b * b - 4 * a * c;
			if(a == 0 || discriminant < 0)
				return double.PositiveInfinity;
			var t = (-b - Math.Sqrt(discriminant)) / (2 * a);
			return t > 0 ? t : double.PositiveInfinity;
		}
	}
}
