/*
 * An immutable snapshot of a scan estimate: time figures plus the scanned, remaining and predicted
 * point counts.
 */
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Utilities.Time;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner
{
	public class ScanEstimate : IScanEstimate
	{
		/// <summary>
		/// The counts are stored as passed; nothing checks that scanned plus remaining equals
		/// predicted.
		/// </summary>
		public ScanEstimate(TimeEstimate timeEstimate, int pointsScanned, int pointsRemaining, int pointsPredicted)
		{
			TimeEstimate = timeEstimate;
			PointsNumberScanned = pointsScanned;
			PointsNumberRemaining = pointsRemaining;
			PointsNumberPredicted = pointsPredicted;
		}

		public TimeEstimate TimeEstimate { get; }

		public int PointsNumberScanned { get; }

		public int PointsNumberRemaining { get; }

		public int PointsNumberPredicted { get; }
	}
}
