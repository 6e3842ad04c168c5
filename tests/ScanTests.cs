/*
 * These tests drive the scanner built by the ScannerTest base class through whole scans and check
 * what it reports through its events: the order of its states, its progress, the type of point
 * delivered for each format, distance limits with points written to a folder, rejected calls, and
 * removed handlers. The constructor's state handler fills one queue that each test drains with
 * WaitFor. WaitFor takes states only up to the one that matches, so each later wait sees just the
 * states that follow.
 */
using System;
using System.Collections.Concurrent;
using System.Globalization;
using System.IO;
using System.Linq;
using Brimeto.Brasatec.DriverCommon.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Point;
using Xunit;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Tests
{
	public class ScanTests : ScannerTest
	{
		/// <summary>
		/// Each WaitFor call takes states out of this queue, so a wait never sees a state that an
		/// earlier wait already took.
		/// </summary>
		private readonly BlockingCollection<ScanState> _states = new BlockingCollection<ScanState>();

		public ScanTests()
		{
			// This handler is added once per test instance. It checks that every state event comes
			// from the sensor, not from the scanner object.
			Scanner.ScanStateChanged += (sender, e) =>
			{
				Assert.Same(Sensor, sender);
				_states.Add(e.ScanState);
			};
		}

		/// <summary>
		/// Sets only a rectangle frame and the point format. Every other setting stays as
		/// CreateScanParameter returns it.
		/// </summary>
		private IScanParameter SmallScan(PointFormatType format)
		{
			var parameter = Scanner.CreateScanParameter();
			parameter.Frame = parameter.CreateScanFrame(FrameType.Rectangle);
			parameter.PointFormatType = format;
			return parameter;
		}

		[Fact]
		public void ScanReportsStatesProgressAndLuminancePoints()
		{
			var progress = new ConcurrentQueue<ScanProgressEventArgs>();
			var points = new ConcurrentQueue<I3DPoint>();
			Scanner.ScanProgress += (sender, e) => progress.Enqueue(e);
			Scanner.ScanData += (sender, e) =>
			{
				Assert.Equal(PointFormatType.Cartesian3DPointAndLuminance, e.PointFormatType);
				foreach(var point in e.Points)
					points.Enqueue(point);
			};
			var parameter = SmallScan(PointFormatType.Cartesian3DPointAndLuminance);
			// The estimate is taken before the scan starts so that the final progress report can
			// be checked against it.
			var predicted = parameter.EstimateScan().PointsNumberPredicted;

			Scanner.StartScan(parameter);

			// WaitFor returns every state up to Idle, so this checks the exact sequence, with
			// nothing else in between.
			Assert.Equal(new[] { ScanState.Starting, ScanState.Running, ScanState.Idle }, WaitFor(_states, s => s == ScanState.Idle));
			var percentages = progress.Select(p => p.PercentageDone).ToList();
			// Comparing the list with a sorted copy of itself shows that the percentages never go
			// down.
			Assert.Equal(percentages.OrderBy(p => p), percentages);
			Assert.Equal(100, percentages.Last());
			// The last progress report must count exactly the predicted points as scanned, with
			// none remaining.
			Assert.Equal(predicted, progress.Last().Estimate.PointsNumberScanned);
			Assert.Equal(0, progress.Last().Estimate.PointsNumberRemaining);
			Assert.NotEmpty(points);
			Assert.All(points, p => Assert.IsType<Cartesian3DPointAndLuminance>(p));
			Assert.Contains(points, p => ((Cartesian3DPointAndLuminance)p).Luminance > 0);
		}

		[Fact]
		public void PlainCartesianScanDeliversItsPoints()
		{
			var points = new ConcurrentQueue<I3DPoint>();
			Scanner.ScanData += (sender, e) =>
			{
				foreach(var point in e.Points)
					points.Enqueue(point);
			};

			Scanner.StartScan(SmallScan(PointFormatType.Cartesian3DPoint));
			// The points are checked only after the state handler has seen Idle.
			WaitFor(_states, s => s == ScanState.Idle);

			Assert.NotEmpty(points);
			Assert.All(points, p => Assert.IsType<Cartesian3DPoint>(p));
		}

		[Fact]
		public void ScanKeepsToTheLimitsAndStoresRgbPointsInTheFolder()
		{
			var points = new ConcurrentQueue<Cartesian3DPointLuminanceRgb>();
			Scanner.ScanData += (sender, e) =>
			{
				foreach(var point in e.Points)
					points.Enqueue(Assert.IsType<Cartesian3DPointLuminanceRgb>(point));
			};
			var folder = Path.Combine(Path.GetTempPath(), "brasatec-test-" + Guid.NewGuid());
			var parameter = SmallScan(PointFormatType.Cartesian3DPointLuminanceRgb);
			parameter.Manager = new ManagementExternalStorage(folder, new ScanLimit(3, 10));

			Scanner.StartScan(parameter);
			WaitFor(_states, s => s == ScanState.Idle);

			Assert.NotEmpty(points);
			// The distance from the origin is sqrt(x²+y²+z²), and InRange includes both ends. A
			// point at (0, 6, 8) has distance 10 and passes; one at (1, 1, 1) has about 1.73 and
			// fails.
			Assert.All(points, p => Assert.InRange(Math.Sqrt(p.X * p.X + p.Y * p.Y + p.Z * p.Z), 3, 10));
			Assert.Contains(points, p => p.Red != p.Blue);
			// Exactly one file must be in the folder. Its lines must match the points in the order
			// they were received: X, Y and Z in round-trip invariant form, then luminance, red,
			// green and blue. For example, the values 1.5, 2, 0.25, 7, 255, 0, 10 give the line
			// "1.5 2 0.25 7 255 0 10".
			var lines = File.ReadAllLines(Assert.Single(Directory.GetFiles(folder)));
			Assert.Equal(points.Select(p => string.Join(" ", new[] { p.X, p.Y, p.Z }.Select(v => v.ToString("R", CultureInfo.InvariantCulture)).Concat(new[] { p.Luminance, p.Red, p.Green, p.Blue }.Select(v => v.ToString(CultureInfo.InvariantCulture))))), lines);
			Directory.Delete(folder, true);
		}

		[Fact]
		public void StartIsRefusedWithoutADriverParameterOrWhenBusy()
		{
			// A null parameter gives ArgumentNullException. A parameter the scanner did not create
			// gives ArgumentException.
			Assert.Throws<ArgumentNullException>(() => Scanner.StartScan(null));
			Assert.Throws<ArgumentException>(() => Scanner.StartScan(new ForeignParameter()));

			// A second start while the first scan runs is refused. The scan is then stopped and
			// drained to Idle, so the scanner ends the test idle.
			Scanner.StartScan(Scanner.CreateScanParameter());
			Assert.Throws<InvalidOperationException>(() => Scanner.StartScan(Scanner.CreateScanParameter()));
			Scanner.StopScan();
			WaitFor(_states, s => s == ScanState.Idle);
		}

		[Fact]
		public void SuspendResumeAndStopPassThroughTheirStates()
		{
			// Before any scan, both suspend and stop are refused. Once the scan is running, resume
			// is refused.
			Assert.Throws<InvalidOperationException>(() => Scanner.SuspendScan());
			Assert.Throws<InvalidOperationException>(() => Scanner.StopScan());
			Scanner.StartScan(Scanner.CreateScanParameter());
			// This wait takes Starting and Running, so each sequence below holds only the states
			// that its own call caused.
			WaitFor(_states, s => s == ScanState.Running);
			Assert.Throws<InvalidOperationException>(() => Scanner.ResumeScan());

			Scanner.SuspendScan();
			Assert.Equal(new[] { ScanState.Suspending, ScanState.Suspended }, WaitFor(_states, s => s == ScanState.Suspended));
			Assert.Equal(ScanState.Suspended, Scanner.ScanningState);
			Assert.Throws<InvalidOperationException>(() => Scanner.SuspendScan());

			Scanner.ResumeScan();
			Assert.Equal(new[] { ScanState.Resuming, ScanState.Running }, WaitFor(_states, s => s == ScanState.Running));

			Scanner.StopScan();
			Assert.Equal(new[] { ScanState.Stopping, ScanState.Idle }, WaitFor(_states, s => s == ScanState.Idle));
			Assert.Equal(ScanState.Idle, Scanner.ScanningState);
		}

		[Fact]
		public void RemovedHandlerGetsNoMoreEvents()
		{
			// The handler in the constructor stays subscribed, so the handler under test needs its
			// own collection.
			var removed = new BlockingCollection<ScanState>();
			EventHandler<ScanStateChangeEventArgs> handler = (sender, e) => removed.Add(e.ScanState);
			var dataEvents = 0;
			EventHandler<ScanDataEventArgs> dataHandler = (sender, e) => dataEvents++;
			Scanner.ScanStateChanged += handler;
			Scanner.ScanData += dataHandler;
			Scanner.StartScan(SmallScan(PointFormatType.Cartesian3DPointAndLuminance));
			WaitFor(removed, s => s == ScanState.Idle);
			// Both collections are drained to Idle, so states left over from the first scan cannot
			// show up in removed later.
			WaitFor(_states, s => s == ScanState.Idle);

			Scanner.ScanStateChanged -= handler;
			Scanner.ScanData -= dataHandler;
			// before > 0 shows that the data handler did fire during the first scan. An unchanged
			// count after the second scan shows that removing it worked.
			var before = dataEvents;
			Scanner.StartScan(SmallScan(PointFormatType.Cartesian3DPointAndLuminance));
			WaitFor(_states, s => s == ScanState.Idle);

			Assert.Empty(removed);
			Assert.True(before > 0);
			Assert.Equal(before, dataEvents);
		}

		/// <summary>
		/// Implements the parameter interface without coming from the scanner, so StartScan can be
		/// shown to reject it. Its properties hold values, SaveParameter returns false, and every
		/// other member throws NotImplementedException.
		/// </summary>
		private class ForeignParameter : IScanParameter
		{
			public IFrame Frame { get; set; }
			public PointFormatType PointFormatType { get; set; }
			public IScanManagement Manager { get; set; }
			public IScanResolution Resolution { get; set; }
			public IAsyncResult BeginEstimateScan(AsyncCallback callback, object state) => throw new NotImplementedException();
			public IFrame CreateScanFrame(FrameType scanFrameType) => throw new NotImplementedException();
			public System.Collections.Generic.IEnumerable<ScanManageType> ListSupportedScanManageTypes() => throw new NotImplementedException();
			public IScanResolution CreateScanResolution(ResolutionType resolutionType) => throw new NotImplementedException();
			public IScanEstimate EndEstimateScan(IAsyncResult asyncResult) => throw new NotImplementedException();
			public IScanEstimate EstimateScan() => throw new NotImplementedException();
			public bool SaveParameter() => false;
			public System.Collections.Generic.IEnumerable<FrameType> ListAllFrameTypes() => throw new NotImplementedException();
			public System.Collections.Generic.IEnumerable<PointFormatType> ListAllPointFormatTypes() => throw new NotImplementedException();
			public System.Collections.Generic.IEnumerable<ResolutionType> ListAllScanResolutionTypes() => throw new NotImplementedException();
			public IScanManagement CreateScanManager(ScanManageType manageType) => throw new NotImplementedException();
		}
	}
}
