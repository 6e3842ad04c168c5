/*
 * Extends the luminance point with red, green and blue bytes, each ranging from 0 to 255; all
 * seven values are fixed at construction.
 */
namespace Brimeto.Brasatec.Interfaces.Scanner.Points
{
	public class Cartesian3DPointLuminanceRgb : Cartesian3DPointAndLuminance
	{
		public Cartesian3DPointLuminanceRgb(double x, double y, double z, byte luminance, byte red, byte green, byte blue)
			: base(x, y, z, luminance)
		{
			Red = red;
			Green = green;
			Blue = blue;
		}

		public byte Red { get; }

		public byte Green { get; }

		public byte Blue { get; }
	}
}
