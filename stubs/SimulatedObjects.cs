// Stand-in for the native Brasatec driver (a device, not rebuilt): the objects that its entry points
// hand out — frames, resolutions, estimates, points, vectors, updates and listeners — with the
// simulated scanner's values, limits and refusals.
using System;
using System.Collections.Generic;
using System.Linq;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Stubs
{
	internal sealed class ScanFrame : NativeObject
	{
		internal ScanFrame(FrameTypeProxy type)
		{
			switch(type)
			{
				case FrameTypeProxy.FrameType_FullDome:
					// All around, from 60 degrees below the horizon up to the zenith.
					HorizontalStart = 0;
					HorizontalSpan = 2 * Math.PI;
					VerticalStart = -Math.PI / 3;
					VerticalSpan = 5 * Math.PI / 6;
					break;
				case FrameTypeProxy.FrameType_Rectangle:
					// A window of 90 by 60 degrees straight ahead.
					HorizontalStart = -Math.PI / 4;
					HorizontalSpan = Math.PI / 2;
					VerticalStart = -Math.PI / 6;
					VerticalSpan = Math.PI / 3;
					break;
				default:
					throw new ArgumentOutOfRangeException("type", type, "Unknown frame type");
			}
		}

		internal double HorizontalStart { get; }

		internal double HorizontalSpan { get; }

		internal double VerticalStart { get; }

		internal double VerticalSpan { get; }
	}

	internal sealed class Angles : NativeObject
	{
		internal Angles(double horizontal, double vertical)
		{
			Horizontal = horizontal;
			Vertical = vertical;
		}

		internal double Horizontal { get; }

		internal double Vertical { get; }
	}

	/// <summary>
	/// A resolution gives the angular steps of the scan grid, the rate at which points are measured
	/// and, for a time-based one, the longest a scan may take.
	/// </summary>
	internal abstract class ScanResolution : NativeObject
	{
		internal const double DevicePointRate = 2000;

		internal const double DefaultStep = 0.05;

		internal abstract ResolutionTypeProxy Type { get; }

		internal abstract double HorizontalStep { get; }

		internal abstract double VerticalStep { get; }

		internal virtual double PointRate
		{
			get { return DevicePointRate; }
		}

		internal virtual double TimeLimitSeconds
		{
			get { return double.PositiveInfinity; }
		}

		internal static int PresetLevel(PresetTypeProxy preset)
		{
			return (int)InRange((int)preset, (int)PresetTypeProxy.PresetType_Coarse, (int)PresetTypeProxy.PresetType_SuperFine, "preset");
		}

		internal static double InRange(double value, double minimum, double maximum, string name)
		{
			if(!(value >= minimum && value <= maximum))
				throw new ArgumentOutOfRangeException(name, value, name + " must lie between " + minimum + " and " + maximum);
			return value;
		}
	}

	internal interface IPresetResolution
	{
		PresetTypeProxy Preset { get; set; }
	}

	internal class AngularResolution : ScanResolution
	{
		internal static readonly Angles Minimum = new Angles(0.005, 0.005);

		internal static readonly Angles Maximum = new Angles(0.2, 0.2);

		internal Angles Interval = new Angles(DefaultStep, DefaultStep);

		internal override ResolutionTypeProxy Type
		{
			get { return ResolutionTypeProxy.ResolutionType_Angular; }
		}

		internal override double HorizontalStep
		{
			get { return Interval.Horizontal; }
		}

		internal override double VerticalStep
		{
			get { return Interval.Vertical; }
		}

		internal void SetInterval(Angles interval)
		{
			Interval = new Angles(InRange(interval.Horizontal, Minimum.Horizontal, Maximum.Horizontal, "horizontal interval"), InRange(interval.Vertical, Minimum.Vertical, Maximum.Vertical, "vertical interval"));
		}
	}

	internal sealed class PresetAngularResolution : AngularResolution, IPresetResolution
	{
		private PresetTypeProxy _preset;

		internal PresetAngularResolution()
		{
			Preset = PresetTypeProxy.PresetType_Standard;
		}

		internal override ResolutionTypeProxy Type
		{
			get { return ResolutionTypeProxy.ResolutionType_PresetAngles; }
		}

		/// <summary>
		/// Each preset halves the interval of the one before it.
		/// </summary>
		public PresetTypeProxy Preset
		{
			get { return _preset; }
			set
			{
				var interval = 0.1 / Math.Pow(2, PresetLevel(value));
				SetInterval(new Angles(interval, interval));
				_preset = value;
			}
		}
	}

	/// <summary>
	/// The spacing of points, in metres, at the reference distance.
	/// </summary>
	internal sealed class SpatialResolution : ScanResolution
	{
		internal const double ReferenceDistance = 10;

		internal const double Minimum = 0.05;

		internal const double Maximum = 2;

		private double _interval = 0.5;

		internal override ResolutionTypeProxy Type
		{
			get { return ResolutionTypeProxy.ResolutionType_Spatial; }
		}

		internal double Interval
		{
			get { return _interval; }
			set { _interval = InRange(value, Minimum, Maximum, "interval"); }
		}

		internal override double HorizontalStep
		{
			get { return Interval / ReferenceDistance; }
		}

		internal override double VerticalStep
		{
			get { return HorizontalStep; }
		}
	}

	/// <summary>
	/// The mirror turns VerticalSpeed times a second while the laser fires Frequency times a second,
	/// so one measurement lies 2 pi VerticalSpeed / Frequency radians from the next.
	/// </summary>
	internal class SpeedResolution : ScanResolution
	{
		internal const double VerticalSpeedMinimum = 1;

		internal const double VerticalSpeedMaximum = 50;

		internal const double FrequencyMinimum = 250;

		internal const double FrequencyMaximum = 20000;

		private double _verticalSpeed = 10;

		private double _frequency = 1000;

		internal override ResolutionTypeProxy Type
		{
			get { return ResolutionTypeProxy.ResolutionType_Speed; }
		}

		internal double VerticalSpeed
		{
			get { return _verticalSpeed; }
			set { _verticalSpeed = InRange(value, VerticalSpeedMinimum, VerticalSpeedMaximum, "vertical speed"); }
		}

		internal double Frequency
		{
			get { return _frequency; }
			set { _frequency = InRange(value, FrequencyMinimum, FrequencyMaximum, "frequency"); }
		}

		internal override double HorizontalStep
		{
			get { return 2 * Math.PI * VerticalSpeed / Frequency; }
		}

		internal override double VerticalStep
		{
			get { return HorizontalStep; }
		}

		internal override double PointRate
		{
			get { return Frequency; }
		}
	}

	internal sealed class PresetSpeedResolution : SpeedResolution, IPresetResolution
	{
		private PresetTypeProxy _preset;

		internal PresetSpeedResolution()
		{
			Preset = PresetTypeProxy.PresetType_Standard;
		}

		internal override ResolutionTypeProxy Type
		{
			get { return ResolutionTypeProxy.ResolutionType_PresetSpeed; }
		}

		/// <summary>
		/// Each finer preset fires faster and turns the mirror slower.
		/// </summary>
		public PresetTypeProxy Preset
		{
			get { return _preset; }
			set
			{
				var level = PresetLevel(value);
				Frequency = 500 * (level + 1);
				VerticalSpeed = 20.0 / (level + 1);
				_preset = value;
			}
		}
	}

	/// <summary>
	/// Measures on the default angular grid, for no longer than the time limit (in milliseconds).
	/// </summary>
	internal sealed class TimeBasedResolution : ScanResolution
	{
		internal const int Minimum = 1000;

		internal const int Maximum = 3600000;

		private int _timeLimit = 60000;

		internal override ResolutionTypeProxy Type
		{
			get { return ResolutionTypeProxy.ResolutionType_TimeBased; }
		}

		internal int TimeLimit
		{
			get { return _timeLimit; }
			set { _timeLimit = (int)InRange(value, Minimum, Maximum, "time limit"); }
		}

		internal override double HorizontalStep
		{
			get { return DefaultStep; }
		}

		internal override double VerticalStep
		{
			get { return DefaultStep; }
		}

		internal override double TimeLimitSeconds
		{
			get { return TimeLimit / 1000.0; }
		}
	}

	internal sealed class TimeEstimate : NativeObject
	{
		internal TimeEstimate(double elapsed, double remaining, double predicted)
		{
			Elapsed = elapsed;
			Remaining = remaining;
			Predicted = predicted;
		}

		internal double Elapsed { get; }

		internal double Remaining { get; }

		internal double Predicted { get; }
	}

	internal sealed class ScanEstimate : NativeObject
	{
		internal ScanEstimate(TimeEstimate time, int scanned, int remaining, int predicted)
		{
			Time = time;
			Scanned = scanned;
			Remaining = remaining;
			Predicted = predicted;
		}

		internal TimeEstimate Time { get; private set; }

		internal int Scanned { get; }

		internal int Remaining { get; }

		internal int Predicted { get; }

		internal override IEnumerable<NativeObject> Parts
		{
			get { return new NativeObject[] { Time }; }
		}

		internal ScanEstimate DeepCopy()
		{
			var copy = Copy<ScanEstimate>();
			copy.Time = Time.Copy<TimeEstimate>();
			return copy;
		}
	}

	/// <summary>
	/// The measurements of a scan: the frame's extent on the resolution's grid, at its point rate.
	/// </summary>
	internal sealed class ScanPlan
	{
		internal ScanPlan(ScanFrame frame, ScanResolution resolution)
		{
			Frame = frame;
			HorizontalStep = resolution.HorizontalStep;
			VerticalStep = resolution.VerticalStep;
			Columns = (int)(frame.HorizontalSpan / HorizontalStep) + 1;
			Rows = (int)(frame.VerticalSpan / VerticalStep) + 1;
			Rate = resolution.PointRate;
			Predicted = (int)Math.Min((double)Columns * Rows, Math.Floor(Rate * resolution.TimeLimitSeconds));
		}

		internal ScanFrame Frame { get; }

		internal double HorizontalStep { get; }

		internal double VerticalStep { get; }

		internal int Columns { get; }

		internal int Rows { get; }

		internal double Rate { get; }

		internal int Predicted { get; }

		internal ScanEstimate EstimateAfter(int scanned)
		{
			return new ScanEstimate(new TimeEstimate(scanned / Rate, (Predicted - scanned) / Rate, Predicted / Rate), scanned, Predicted - scanned, Predicted);
		}
	}

	/// <summary>
	/// One measured point; it is also its own luminance and, when it has one, its own colour model.
	/// </summary>
	internal sealed class ScanPoint : NativeObject
	{
		internal double X, Y, Z;

		internal bool HasLuminance;

		internal byte Luminance;

		internal bool HasColor;

		internal byte Red, Green, Blue;
	}

	internal sealed class PointVector : NativeObject
	{
		internal PointVector(IEnumerable<ScanPoint> points)
		{
			Points = points.Select(p => p.Copy<ScanPoint>()).ToList();
		}

		internal List<ScanPoint> Points { get; }

		internal override IEnumerable<NativeObject> Parts
		{
			get { return Points; }
		}
	}

	internal sealed class EnumVector : NativeObject
	{
		internal EnumVector(params int[] items)
		{
			Items = items;
		}

		internal int[] Items { get; }
	}

	internal sealed class ScanStateUpdate : NativeObject
	{
		internal ScanStateUpdate(ScanStateProxy state)
		{
			State = state;
		}

		internal ScanStateProxy State { get; }
	}

	internal sealed class ScanProgressUpdate : NativeObject
	{
		internal ScanProgressUpdate(ScanEstimate estimate, double percentageDone)
		{
			Estimate = estimate;
			PercentageDone = percentageDone;
		}

		internal ScanEstimate Estimate { get; }

		internal double PercentageDone { get; }

		internal override IEnumerable<NativeObject> Parts
		{
			get { return new NativeObject[] { Estimate }; }
		}
	}

	internal sealed class ScanDataUpdate : NativeObject
	{
		internal ScanDataUpdate(List<ScanPoint> points, PointFormatTypeProxy pointFormat)
		{
			Points = points;
			PointFormat = pointFormat;
		}

		internal List<ScanPoint> Points { get; }

		internal PointFormatTypeProxy PointFormat { get; }
	}

	/// <summary>
	/// A native listener; its callback is the director that the managed listener connected.
	/// </summary>
	internal sealed class Listener : NativeObject
	{
		internal Action<IntPtr, IntPtr> Callback;
	}
}
