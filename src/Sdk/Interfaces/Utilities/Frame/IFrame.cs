/*
 * Memberless interface for a scan frame, which CreateScanFrame builds from a FrameType.
 */
namespace Brimeto.Brasatec.Interfaces.Utilities.Frame
{
	public interface IFrame
	{
	}
}
