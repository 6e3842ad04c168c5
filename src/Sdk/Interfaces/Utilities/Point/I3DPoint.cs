/*
 * Read-only X, Y and Z coordinates that the Cartesian point classes implement.
 */
namespace Brimeto.Brasatec.Interfaces.Utilities.Point
{
	public interface I3DPoint
	{
		double X { get; }

		double Y { get; }

		double Z { get; }
	}
}
