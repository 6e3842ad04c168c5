/*
 * Creates scan parameters from the connected scanner and checks that each setting reads back,
 * refuses values out of range and moves the estimate the way the simulated driver computes it.
 * Each test starts from Scanner.CreateScanParameter, so changes stay in that parameter's own copy
 * until a fresh one reads the driver again. The predicted point count is the frame's columns times
 * rows on the resolution's grid, capped by the point rate times any time limit.
 */
using System;
using System.Linq;
using System.Threading;
using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Types;
using Xunit;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Tests
{
	public class ParameterTests : ScannerTest
	{
		[Fact]
		public void ScanningStateReadsTheDriverWhileConnected()
		{
			Assert.Equal(ScanState.Idle, Scanner.ScanningState);

			// Disposing the driver here makes the next read of the state throw instead of
			// returning a stale value.
			Driver.Dispose();
			Assert.Throws<InvalidOperationException>(() => Scanner.ScanningState);
		}

		[Fact]
		public void NewParametersCopyTheDefaultsAndWriteThemBack()
		{
			var parameter = Scanner.CreateScanParameter();
			var resolution = Assert.IsAssignableFrom<ResolutionAngular>(parameter.Resolution);
			Assert.NotNull(parameter.Frame);
			// Reading Frame twice must give the same wrapper, not a new one on each read.
			Assert.Same(parameter.Frame, parameter.Frame);
			Assert.Equal(PointFormatType.Cartesian3DPointAndLuminance, parameter.PointFormatType);
			var manager = Assert.IsAssignableFrom<IManagementExternalStorage>(parameter.Manager);
			Assert.Equal("", manager.ScanFileFolder);
			Assert.True(manager.ScanLimit.MinimumDistance < manager.ScanLimit.MaximumDistance);

			// The parameter's own copy drives its estimate; the driver's default stays as it was.
			var before = parameter.EstimateScan().PointsNumberPredicted;
			// Doubling both steps roughly halves both columns and rows. For example, a 0.05 step
			// on the full dome gives 126 by 53 = 6678 points, and 0.1 gives 63 by 27 = 1701, below
			// 2226.
			var interval = resolution.IntervalInRadian;
			resolution.IntervalInRadian = new SphericalAngles(interval.HorizontalAngle * 2, interval.VerticalAngle * 2);
			Assert.True(parameter.EstimateScan().PointsNumberPredicted < before / 3);
			// A fresh parameter still shows the old interval, so the change above stayed in this
			// parameter's copy.
			var other = (ResolutionAngular)Scanner.CreateScanParameter().Resolution;
			Assert.Equal(interval, other.IntervalInRadian);
		}

		[Fact]
		public void ListsWhatTheScannerSupports()
		{
			var parameter = Scanner.CreateScanParameter();
			// The frame types are compared in the order they are listed. The resolution types
			// below are sorted on both sides because only their set matters.
			Assert.Equal(new[] { FrameType.FullDome, FrameType.Rectangle }, parameter.ListAllFrameTypes());
			Assert.Equal(Enum.GetValues<PointFormatType>(), parameter.ListAllPointFormatTypes());
			Assert.Equal(Enum.GetValues<ResolutionType>().Where(t => t != ResolutionType.PresetSpatials).OrderBy(t => t), parameter.ListAllScanResolutionTypes().OrderBy(t => t));
			Assert.Equal(new[] { ScanManageType.ExternalStorage }, parameter.ListSupportedScanManageTypes());
		}

		[Fact]
		public void EachListedResolutionTypeIsCreatedAndSetWithItsOwnType()
		{
			var parameter = Scanner.CreateScanParameter();
			foreach(var type in parameter.ListAllScanResolutionTypes())
			{
				var resolution = parameter.CreateScanResolution(type);
				Assert.Equal(type, resolution.ResolutionType);
				parameter.Resolution = resolution;
				Assert.Same(resolution, parameter.Resolution);
			}
			// PresetSpatials is the one type not listed, so creating it is refused.
			Assert.Throws<NotSupportedException>(() => parameter.CreateScanResolution(ResolutionType.PresetSpatials));
			Assert.Throws<ArgumentException>(() => parameter.Resolution = null);
		}

		[Fact]
		public void AngularResolutionReadsBackAndRefusesValuesOutOfRange()
		{
			var parameter = Scanner.CreateScanParameter();
			var resolution = (ResolutionAngular)parameter.CreateScanResolution(ResolutionType.Angular);
			parameter.Resolution = resolution;
			var before = parameter.EstimateScan().PointsNumberPredicted;

			// Both values lie inside the simulated limits of 0.005 to 0.2 radians.
			resolution.IntervalInRadian = new SphericalAngles(0.1, 0.02);
			Assert.Equal(new SphericalAngles(0.1, 0.02), resolution.IntervalInRadian);
			Assert.True(resolution.ResolutionMin.HorizontalAngle <= 0.02 && 0.1 <= resolution.ResolutionMax.VerticalAngle);
			Assert.NotEqual(before, parameter.EstimateScan().PointsNumberPredicted);

			// Both angles are checked before the interval is replaced, so the refused value leaves
			// the earlier one in place, as the next line confirms.
			Assert.Throws<ArgumentOutOfRangeException>(() => resolution.IntervalInRadian = new SphericalAngles(resolution.ResolutionMax.HorizontalAngle * 2, 0.02));
			Assert.Equal(new SphericalAngles(0.1, 0.02), resolution.IntervalInRadian);
		}

		[Fact]
		public void SpatialSpeedAndTimeBasedResolutionsReadBackWithinTheirLimits()
		{
			var parameter = Scanner.CreateScanParameter();

			var spatial = (ResolutionSpatial)parameter.CreateScanResolution(ResolutionType.Spatial);
			spatial.IntervalInMeter = spatial.ResolutionMin;
			Assert.Equal(spatial.ResolutionMin, spatial.IntervalInMeter);
			// ResolutionMax + 1 is 3 metres, beyond the 2-metre limit.
			Assert.Throws<ArgumentOutOfRangeException>(() => spatial.IntervalInMeter = spatial.ResolutionMax + 1);

			var speed = (ResolutionSpeed)parameter.CreateScanResolution(ResolutionType.Speed);
			speed.Frequency = speed.FrequencyMax;
			speed.VerticalSpeed = speed.VerticalSpeedMin;
			Assert.Equal(speed.FrequencyMax, speed.Frequency);
			Assert.Equal(speed.VerticalSpeedMin, speed.VerticalSpeed);
			Assert.Throws<ArgumentOutOfRangeException>(() => speed.Frequency = speed.FrequencyMin - 1);
			Assert.Throws<ArgumentOutOfRangeException>(() => speed.VerticalSpeed = speed.VerticalSpeedMax + 1);

			var timeBased = (ResolutionTimeBased)parameter.CreateScanResolution(ResolutionType.TimeBased);
			// The limit is kept in whole milliseconds, so 2500.7 reads back as 2500, which lies
			// between the limits of 1000 and 3600000.
			timeBased.TimeLimit = TimeSpan.FromMilliseconds(2500.7);
			Assert.Equal(TimeSpan.FromMilliseconds(2500), timeBased.TimeLimit);
			Assert.True(timeBased.TimeLimitMin < timeBased.TimeLimit && timeBased.TimeLimit < timeBased.TimeLimitMax);
			// One millisecond below the minimum is 999 ms and is refused.
			Assert.Throws<ArgumentOutOfRangeException>(() => timeBased.TimeLimit = timeBased.TimeLimitMin - TimeSpan.FromMilliseconds(1));
		}

		[Fact]
		public void PresetsChangeTheValuesTheyStandForAndCompareByTypeAndPreset()
		{
			var parameter = Scanner.CreateScanParameter();
			var angles = parameter.CreateScanResolution(ResolutionType.PresetAngles);
			var anglesPreset = (IResolutionPreset)angles;
			Assert.Equal(Enum.GetValues<PresetType>(), anglesPreset.ListSupportedPresetTypes.OrderBy(p => p));
			// Each preset sets the interval to 0.1 / 2^level, so SuperFine, the highest level,
			// gives the smallest step.
			anglesPreset.PresetType = PresetType.Coarse;
			var coarse = ((ResolutionAngular)angles).IntervalInRadian;
			anglesPreset.PresetType = PresetType.SuperFine;
			Assert.Equal(PresetType.SuperFine, anglesPreset.PresetType);
			Assert.True(((ResolutionAngular)angles).IntervalInRadian.HorizontalAngle < coarse.HorizontalAngle);

			var speed = (ResolutionSpeed)parameter.CreateScanResolution(ResolutionType.PresetSpeed);
			var speedPreset = (IResolutionPreset)speed;
			// Frequency is 500 * (level + 1), so Coarse and Fine give different rates.
			speedPreset.PresetType = PresetType.Coarse;
			var coarseFrequency = speed.Frequency;
			speedPreset.PresetType = PresetType.Fine;
			Assert.NotEqual(coarseFrequency, speed.Frequency);

			// Two resolutions of the same type with the same preset compare equal. A different
			// preset, or a different resolution type with the same preset, does not.
			var sameAngles = (IResolutionPreset)parameter.CreateScanResolution(ResolutionType.PresetAngles);
			sameAngles.PresetType = PresetType.SuperFine;
			Assert.True(angles.Equals(sameAngles));
			sameAngles.PresetType = PresetType.Fine;
			Assert.False(angles.Equals(sameAngles));
			speedPreset.PresetType = PresetType.SuperFine;
			Assert.False(angles.Equals(speedPreset));
		}

		[Fact]
		public void FrameIsSetFromTheScannerAndRefusedOtherwise()
		{
			var parameter = Scanner.CreateScanParameter();
			var fullDome = parameter.EstimateScan().PointsNumberPredicted;
			var frame = parameter.CreateScanFrame(FrameType.Rectangle);
			parameter.Frame = frame;
			Assert.Same(frame, parameter.Frame);
			// The rectangle spans 90 by 60 degrees against the full dome's 360 by 150, so it gives
			// fewer points on the same grid.
			Assert.True(parameter.EstimateScan().PointsNumberPredicted < fullDome);

			Assert.Throws<ArgumentNullException>(() => parameter.Frame = null);
			// A frame that the scanner did not create is refused with ArgumentException, not with
			// the null case's ArgumentNullException.
			Assert.Throws<ArgumentException>(() => parameter.Frame = new ForeignFrame());
		}

		[Fact]
		public void PointFormatReadsBack()
		{
			var parameter = Scanner.CreateScanParameter();
			parameter.PointFormatType = PointFormatType.Cartesian3DPointLuminanceRgb;
			Assert.Equal(PointFormatType.Cartesian3DPointLuminanceRgb, parameter.PointFormatType);
		}

		[Fact]
		public void ManagerSendsFolderAndLimitsToTheDriver()
		{
			var parameter = Scanner.CreateScanParameter();
			var manager = (IManagementExternalStorage)parameter.CreateScanManager(ScanManageType.ExternalStorage);
			manager.ScanFileFolder = "/tmp/scans";
			manager.ScanLimit = new ScanLimit(2, 8);
			parameter.Manager = manager;

			var readBack = (IManagementExternalStorage)parameter.CreateScanManager(ScanManageType.ExternalStorage);
			Assert.Equal("/tmp/scans", readBack.ScanFileFolder);
			Assert.Equal(2, readBack.ScanLimit.MinimumDistance);
			Assert.Equal(8, readBack.ScanLimit.MaximumDistance);
			// ExternalStorage is the only supported manage type, so any other value is refused.
			Assert.Throws<ArgumentException>(() => parameter.CreateScanManager((ScanManageType)1));
			// A limit whose minimum distance of 8 exceeds its maximum of 2 is refused when the
			// manager is set.
			Assert.Throws<ArgumentOutOfRangeException>(() => parameter.Manager = new ManagementExternalStorage("", new ScanLimit(8, 2)));
		}

		[Fact]
		public void EstimateComesFromFrameAndResolutionAlsoAsynchronously()
		{
			var parameter = Scanner.CreateScanParameter();
			// Before a scan, nothing is scanned yet, so the elapsed time is zero and the remaining
			// time and points equal the predicted ones.
			var estimate = parameter.EstimateScan();
			Assert.Equal(0, estimate.PointsNumberScanned);
			Assert.Equal(estimate.PointsNumberPredicted, estimate.PointsNumberRemaining);
			Assert.Equal(TimeSpan.Zero, estimate.TimeEstimate.TimeElapsed);
			Assert.Equal(estimate.TimeEstimate.PredictedDuration, estimate.TimeEstimate.TimeRemaining);
			Assert.True(estimate.TimeEstimate.PredictedDuration > TimeSpan.Zero);

			var timeBased = (ResolutionTimeBased)parameter.CreateScanResolution(ResolutionType.TimeBased);
			// With the one-second minimum, the count is capped at the floor of the rate times 1 s,
			// for example 2000 points at the device rate of 2000. The predicted duration, points
			// divided by rate, then stays within one second.
			timeBased.TimeLimit = timeBased.TimeLimitMin;
			parameter.Resolution = timeBased;
			var called = new ManualResetEventSlim();
			var result = parameter.BeginEstimateScan(r => called.Set(), "state");
			// EndEstimateScan may return before the callback has run, so the test waits for it
			// below.
			var bounded = parameter.EndEstimateScan(result);
			Assert.Equal("state", result.AsyncState);
			Assert.True(called.Wait(TimeSpan.FromSeconds(10)));
			Assert.True(bounded.TimeEstimate.PredictedDuration <= timeBased.TimeLimitMin);
			Assert.True(bounded.PointsNumberPredicted < estimate.PointsNumberPredicted);
		}

		/// <summary>
		/// Implements IFrame without coming from the scanner, so the parameter must refuse it.
		/// </summary>
		private class ForeignFrame : IFrame
		{
		}
	}
}
