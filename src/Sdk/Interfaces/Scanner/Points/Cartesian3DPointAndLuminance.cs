using Brimeto.Brasatec.Interfaces.Utilities.Point;

namespace Brimeto.Brasatec.Interfaces.Scanner.Points
{
	public class Cartesian3DPointAndLuminance : I3DPoint
	{
		public Cartesian3DPointAndLuminance(double x, double y, double z, byte luminance)
		{
			X = x;
			Y = y;
			Z = z;
			Luminance = luminance;
		}

		public double X { get; }

		public double Y { get; }

		public double Z { get; }

		public byte Luminance { get; }
	}
}
