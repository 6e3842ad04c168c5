/*
 * Adds one byte of luminance, ranging from 0 to 255, to an immutable Cartesian point.
 */
namespace Brimeto.Brasatec.Interfaces.Scanner.Points
{
	public class Cartesian3DPointAndLuminance : Cartesian3DPoint
	{
		public Cartesian3DPointAndLuminance(double x, double y, double z, byte luminance)
			: base(x, y, z)
		{
			Luminance = luminance;
		}

		public byte Luminance { get; }
	}
}
