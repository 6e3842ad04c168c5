/*
 * Three event-argument classes for scan notifications. The first carries a batch of points
 * together with the format they use, the second pairs an estimate with a percentage done, and the
 * third holds the new scan state. Each class stores its constructor arguments as given in get-only
 * properties.
 */
using System;
using System.Collections.Generic;
using Brimeto.Brasatec.Interfaces.Utilities.Point;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
	public class ScanDataEventArgs : EventArgs
	{
		public ScanDataEventArgs(IEnumerable<I3DPoint> points, PointFormatType pointFormatType)
		{
			Points = points;
			PointFormatType = pointFormatType;
		}

		public IEnumerable<I3DPoint> Points { get; }

		public PointFormatType PointFormatType { get; }
	}

	public class ScanProgressEventArgs : EventArgs
	{
		public ScanProgressEventArgs(IScanEstimate estimate, double percentageDone)
		{
			Estimate = estimate;
			PercentageDone = percentageDone;
		}

		public IScanEstimate Estimate { get; }

		public double PercentageDone { get; }
	}

	public class ScanStateChangeEventArgs : EventArgs
	{
		public ScanStateChangeEventArgs(ScanState scanState)
		{
			ScanState = scanState;
		}

		public ScanState ScanState { get; }
	}
}
