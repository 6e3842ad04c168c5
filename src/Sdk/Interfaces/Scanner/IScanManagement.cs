/*
 * Memberless interface used as the scan-manager type that IScanParameter creates and holds.
 */
namespace Brimeto.Brasatec.Interfaces.Scanner
{
	public interface IScanManagement
	{
	}
}
