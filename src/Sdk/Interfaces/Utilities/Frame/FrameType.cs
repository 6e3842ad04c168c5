/*
 * Frame shapes a scan can use: a full dome or a rectangle.
 */
namespace Brimeto.Brasatec.Interfaces.Utilities.Frame
{
	public enum FrameType
	{
		FullDome,
		Rectangle
	}
}
