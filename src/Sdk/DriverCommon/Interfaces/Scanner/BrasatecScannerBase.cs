using System;
using Brimeto.Brasatec.Interfaces.Scanner;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner
{
	public abstract class BrasatecScannerBase
	{
		/// <summary>
		/// The sensor raises this feature's events; the feature hands it to its listener containers itself.
		/// </summary>
		protected BrasatecScannerBase(SensorBase sensor)
		{

		}

		public abstract event EventHandler<ScanDataEventArgs> ScanData;

		public abstract event EventHandler<ScanProgressEventArgs> ScanProgress;

		public abstract event EventHandler<ScanStateChangeEventArgs> ScanStateChanged;

		public abstract void StartScan(IScanParameter scanParameter);

		public abstract void StopScan();

		public abstract void SuspendScan();

		public abstract void ResumeScan();

		public abstract ScanState ScanningState { get; protected set; }

		public abstract IScanParameter CreateScanParameter();
	}
}
