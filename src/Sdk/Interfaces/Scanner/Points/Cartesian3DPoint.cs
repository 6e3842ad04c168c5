/*
 * Immutable point whose X, Y and Z are fixed by the constructor; it is the base of the luminance
 * and color point classes.
 */
using Brimeto.Brasatec.Interfaces.Utilities.Point;

namespace Brimeto.Brasatec.Interfaces.Scanner.Points
{
	public class Cartesian3DPoint : I3DPoint
	{
		public Cartesian3DPoint(double x, double y, double z)
		{
			X = x;
			Y = y;
			Z = z;
		}

		public double X { get; }

		public double Y { get; }

		public double Z { get; }
	}
}
