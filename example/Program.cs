/*
 * Runs one scan from start to finish. It lists what the scan parameter offers, configures the
 * parameter and prints the estimate, then starts, suspends and resumes the scan while handlers
 * collect the state changes, the latest progress and the delivered points. Once the scan reports
 * Idle, it prints what was gathered and the newest file in the scan folder.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Scanner.Bridge.Features.Scan;
using Brimeto.Brasatec.DriverProxy.Stubs;
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Scanner.Points;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;
using Brimeto.Brasatec.Interfaces.Utilities.Point;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Example
{
	/// <summary>
	/// Does the host's part, then runs one scan with a preset resolution, a frame, RGB points and
	/// a folder for the scan file, suspending and resuming it once.
	/// </summary>
	public static class Program
	{
		public static void Main()
		{
			var sensor = new SensorBase();
			using(var driver = BrasatecDevice.Connect())
			{
				var scanner = new BrasatecScanner(sensor, driver);
				var parameter = scanner.CreateScanParameter();
				Console.WriteLine("Frames: " + string.Join(", ", parameter.ListAllFrameTypes()));
				Console.WriteLine("Point formats: " + string.Join(", ", parameter.ListAllPointFormatTypes()));
				Console.WriteLine("Resolutions: " + string.Join(", ", parameter.ListAllScanResolutionTypes()));
				Console.WriteLine("Scan management: " + string.Join(", ", parameter.ListSupportedScanManageTypes()));

				// The cast on the next line assumes CreateScanResolution returns an
				// IResolutionPreset for PresetAngles; if it does not, the cast throws
				// InvalidCastException.
				var resolution = parameter.CreateScanResolution(ResolutionType.PresetAngles);
				((IResolutionPreset)resolution).PresetType = PresetType.Fine;
				parameter.Resolution = resolution;
				parameter.Frame = parameter.CreateScanFrame(FrameType.Rectangle);
				parameter.PointFormatType = PointFormatType.Cartesian3DPointLuminanceRgb;
				var manager = (IManagementExternalStorage)parameter.CreateScanManager(ScanManageType.ExternalStorage);
				manager.ScanFileFolder = Path.Combine(Path.GetTempPath(), "brasatec-example");
				parameter.Manager = manager;

				var estimate = parameter.EstimateScan();
				Console.WriteLine("Estimate: " + estimate.PointsNumberPredicted + " points in " + estimate.TimeEstimate.PredictedDuration);

				var states = new List<ScanState>();
				var idle = new ManualResetEventSlim();
				ScanProgressEventArgs lastProgress = null;
				var points = new List<I3DPoint>();
				// The handlers are attached before StartScan so the first state changes and data
				// are not missed. The idle event is set by the Idle report, which ends the final
				// wait below.
				scanner.ScanStateChanged += (sender, e) =>
				{
					states.Add(e.ScanState);
					if(e.ScanState == ScanState.Idle)
						idle.Set();
				};
				scanner.ScanProgress += (sender, e) => lastProgress = e;
				scanner.ScanData += (sender, e) => points.AddRange(e.Points);

				scanner.StartScan(parameter);
				WaitUntil(scanner, ScanState.Running);
				scanner.SuspendScan();
				WaitUntil(scanner, ScanState.Suspended);
				scanner.ResumeScan();
				idle.Wait();

				Console.WriteLine("States: " + string.Join(", ", states));
				// lastProgress stays null until the first ScanProgress event arrives, so this line
				// needs at least one to have arrived.
				Console.WriteLine("Last progress: " + lastProgress.PercentageDone + " %, " + lastProgress.Estimate.PointsNumberScanned + " of " + lastProgress.Estimate.PointsNumberPredicted + " measured");
				Console.WriteLine("Points: " + points.Count);
				// The foreach casts each point, which relies on the Cartesian3DPointLuminanceRgb
				// format chosen above; Take prints at most three.
				foreach(Cartesian3DPointLuminanceRgb p in points.Take(3))
					Console.WriteLine("  x " + p.X.ToString("F3") + ", y " + p.Y.ToString("F3") + ", z " + p.Z.ToString("F3") + ", luminance " + p.Luminance + ", rgb " + p.Red + " " + p.Green + " " + p.Blue);
				// Picks the most recently written file; Last throws if the folder holds no files.
				var file = Directory.GetFiles(manager.ScanFileFolder).OrderBy(File.GetLastWriteTimeUtc).Last();
				// Reports the file's line count as its number of points.
				Console.WriteLine("File: " + file + " (" + File.ReadLines(file).Count() + " points)");
			}
		}

		/// <summary>
		/// Polls ScanningState every 10 ms with no timeout, so it returns only once the scanner
		/// reports exactly that state.
		/// </summary>
		private static void WaitUntil(BrasatecScanner scanner, ScanState state)
		{
			while(scanner.ScanningState != state)
				Thread.Sleep(10);
		}
	}
}
