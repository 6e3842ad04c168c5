/*
 * Immutable pair of minimum and maximum scan distances, stored exactly as they are passed.
 */
namespace Brimeto.Brasatec.Interfaces.Scanner
{
	public class ScanLimit
	{
		public ScanLimit(double minimumDistance, double maximumDistance)
		{
			MinimumDistance = minimumDistance;
			MaximumDistance = maximumDistance;
		}

		public double MinimumDistance { get; }

		public double MaximumDistance { get; }
	}
}
