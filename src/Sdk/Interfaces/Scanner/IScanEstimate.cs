/*
 * Read-only snapshot of a scan's timing and its scanned, remaining and predicted point counts.
 */
using Brimeto.Brasatec.Interfaces.Utilities.Time;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
	public interface IScanEstimate
	{
		TimeEstimate TimeEstimate { get; }

		int PointsNumberScanned { get; }

		int PointsNumberRemaining { get; }

		int PointsNumberPredicted { get; }
	}
}
