/*
 * A listener carries the queue it reports into and the handlers that queue raises.
 */
using System;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
	public interface IListenerBridge<TEventArgs>
	{
		IEventInvokeQueue<TEventArgs> EventInvokeQueue { get; set; }

		EventHandler<TEventArgs> EventHandler { get; set; }
	}
}
