/*
 * Holds the scan file folder and the scan limit as plain settable properties, first filled from
 * the constructor.
 */
using Brimeto.Brasatec.Interfaces.Scanner;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner
{
	public class ManagementExternalStorage : IManagementExternalStorage
	{
		public ManagementExternalStorage(string scanFileFolder, ScanLimit scanLimit)
		{
			ScanFileFolder = scanFileFolder;
			ScanLimit = scanLimit;
		}

		public string ScanFileFolder { get; set; }

		public ScanLimit ScanLimit { get; set; }
	}
}
