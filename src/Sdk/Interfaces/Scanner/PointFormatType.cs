/*
 * Point layouts a scan can deliver; each name matches a class under Scanner.Points.
 */
namespace Brimeto.Brasatec.Interfaces.Scanner
{
	public enum PointFormatType
	{
		Cartesian3DPoint,
		Cartesian3DPointAndLuminance,
		Cartesian3DPointLuminanceRgb
	}
}
