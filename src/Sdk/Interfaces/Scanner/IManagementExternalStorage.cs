/*
 * Scan management settings that name the folder for scan files and a scan limit.
 */
namespace Brimeto.Brasatec.Interfaces.Scanner
{
	public interface IManagementExternalStorage : IScanManagement
	{
		string ScanFileFolder { get; set; }

		ScanLimit ScanLimit { get; set; }
	}
}
