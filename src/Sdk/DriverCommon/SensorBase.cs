using System;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Brasatec.DriverCommon
{
	public class SensorBase
	{
		private readonly object _eventLock = new object();

		private Task _lastEvent = Task.CompletedTask;

		/// <summary>
		/// Queues the raise; queued raises run one at a time, in order, on the thread pool.
		/// </summary>
		internal void RaiseEvent<TEventArgs>(Func<EventHandler<TEventArgs>> handler, TEventArgs args)
		{
			lock(_eventLock)
			{
				_lastEvent = _lastEvent.ContinueWith(previous =>
				{
					var eventHandler = handler();

					if(eventHandler != null)
						eventHandler(this, args);
				}, CancellationToken.None, TaskContinuationOptions.None, TaskScheduler.Default);
			}
		}
	}
}
