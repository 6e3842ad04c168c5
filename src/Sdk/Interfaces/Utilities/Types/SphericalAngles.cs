/*
 * Immutable pair of horizontal and vertical angles with value equality, which compares both
 * doubles with Double.Equals and hashes both of them.
 */
namespace Brimeto.Brasatec.Interfaces.Utilities.Types
{
	public class SphericalAngles
	{
		public SphericalAngles(double horizontalAngle, double verticalAngle)
		{
			HorizontalAngle = horizontalAngle;
			VerticalAngle = verticalAngle;
		}

		public double HorizontalAngle { get; }

		public double VerticalAngle { get; }

		public override bool Equals(object obj)
		{
			// The as cast yields null for a null argument or another type, so Equals returns false
			// in both cases; Double.Equals treats NaN as equal to NaN.
			var other = obj as SphericalAngles;

			return other != null && HorizontalAngle.Equals(other.HorizontalAngle) && VerticalAngle.Equals(other.VerticalAngle);
		}

		public override int GetHashCode()
		{
			// Multiplying by 397 before the XOR keeps swapped pairs such as (1, 2) and (2, 1) from
			// hashing alike in general.
			return (HorizontalAngle.GetHashCode() * 397) ^ VerticalAngle.GetHashCode();
		}
	}
}
