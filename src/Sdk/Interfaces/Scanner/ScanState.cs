/*
 * Scan lifecycle states, covering idle, starting, running, suspending, suspended, resuming and
 * stopping.
 */
namespace Brimeto.Brasatec.Interfaces.Scanner
{
	public enum ScanState
	{
		Idle,
		Starting,
		Running,
		Suspending,
		Suspended,
		Resuming,
		Stopping
	}
}
