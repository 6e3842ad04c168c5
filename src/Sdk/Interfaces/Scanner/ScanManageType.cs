/*
 * Manager kinds for CreateScanManager; ExternalStorage is the only value.
 */
namespace Brimeto.Brasatec.Interfaces.Scanner
{
	public enum ScanManageType
	{
		ExternalStorage
	}
}
