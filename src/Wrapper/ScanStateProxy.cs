/*
 * Names the scan states as integer-backed values.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {
	public enum ScanStateProxy {
		ScanState_Idle = 0,
		/// <summary>
		/// Implicitly numbered onward from Idle: Starting is 1, Stopping is 6.
		/// </summary>
		ScanState_Starting,
		ScanState_Running,
		ScanState_Suspending,
		ScanState_Suspended,
		ScanState_Resuming,
		ScanState_Stopping
	}
}
