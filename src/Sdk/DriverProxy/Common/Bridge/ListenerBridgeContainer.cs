/*
 * Bridges one managed event to a native listener. The first Add creates the listener, wires its
 * queue to the sensor and registers it. Later handlers are combined into that listener, and
 * removing the last one unregisters and drops it. Raises go through the sensor, so handlers run on
 * the thread pool rather than inside Enqueue.
 */
using System;
using Brimeto.Brasatec.DriverCommon;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
	/// <summary>
	/// Keeps one native listener registered while the event has handlers; the native side holds
	/// it only weakly, so this container holds it strongly.
	/// </summary>
	public class ListenerBridgeContainer<TEventArgs, TListener> where TListener : IListenerBridge<TEventArgs>, new()
	{
		private readonly object _lock = new object();

		private readonly SensorBase _sensor;

		private readonly Action<TListener> _add;

		private readonly Action<TListener> _remove;

		private TListener _listener;

		public ListenerBridgeContainer(SensorBase sensor, Action<TListener> add, Action<TListener> remove)
		{
			_sensor = sensor;
			_add = add;
			_remove = remove;
		}

		public void Add(EventHandler<TEventArgs> handler)
		{
			lock(_lock)
			{
				if(_listener == null)
				{
					var listener = new TListener();
					// The queue and handler are set before _add, and _listener only after _add
					// succeeds, so a failed registration leaves the container empty and the next
					// Add tries again.
					listener.EventInvokeQueue = new ListenerQueue(_sensor, listener);
					listener.EventHandler = handler;
					_add(listener);
					_listener = listener;
				}
				else
				{
					_listener.EventHandler = (EventHandler<TEventArgs>)Delegate.Combine(_listener.EventHandler, handler);
				}
			}
		}

		public void Remove(EventHandler<TEventArgs> handler)
		{
			lock(_lock)
			{
				if(_listener == null)
					return;

				// Delegate.Remove leaves the list unchanged for a handler that was never added;
				// only an empty result unregisters the listener.
				var remaining = (EventHandler<TEventArgs>)Delegate.Remove(_listener.EventHandler, handler);
				_listener.EventHandler = remaining;

				if(remaining == null)
				{
					_remove(_listener);
					_listener = default(TListener);
				}
			}
		}

		private class ListenerQueue : IEventInvokeQueue<TEventArgs>
		{
			private readonly SensorBase _sensor;

			private readonly TListener _listener;

			public ListenerQueue(SensorBase sensor, TListener listener)
			{
				_sensor = sensor;
				_listener = listener;
			}

			public void Enqueue(TEventArgs eventArgs)
			{
				// The handler is read when the raise runs, not when it is queued, so a handler
				// removed in between is skipped.
				_sensor.RaiseEvent(() => _listener.EventHandler, eventArgs);
			}
		}
	}
}
