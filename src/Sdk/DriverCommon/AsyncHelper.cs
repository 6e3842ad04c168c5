/*
 * Adapts a synchronous function to the Begin/End pattern by running it as a thread-pool task that
 * doubles as the IAsyncResult.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Brimeto.Brasatec.DriverCommon
{
	public static class AsyncHelper
	{
		public static IAsyncResult BeginMethod<T>(Func<T> method, AsyncCallback callback, object state)
		{
			var task = Task.Factory.StartNew(s => method(), state, CancellationToken.None, TaskCreationOptions.None, TaskScheduler.Default);

			if(callback != null)
				task.ContinueWith(t => callback(t), TaskScheduler.Default);

			return task;
		}

		public static T EndMethod<T>(IAsyncResult asyncResult)
		{
			// Blocks until the task is done and rethrows the method's own exception rather than an
			// AggregateException.
			return ((Task<T>)asyncResult).GetAwaiter().GetResult();
		}
	}
}
