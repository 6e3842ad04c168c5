/*
 * Takes event arguments from a listener for raising; the container's queue forwards them to the
 * sensor.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
	public interface IEventInvokeQueue<TEventArgs>
	{
		void Enqueue(TEventArgs eventArgs);
	}
}
