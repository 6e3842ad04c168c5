using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Scanner.Bridge.Features.Scan;
using Brimeto.Brasatec.DriverProxy.Stubs;
using Xunit;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Tests
{
	/// <summary>
	/// Builds the scanner as a host does: a sensor, a connected driver, and the scanner over both.
	/// </summary>
	public abstract class ScannerTest : IDisposable
	{
		protected readonly SensorBase Sensor = new SensorBase();

		protected readonly IBrasatecInterfaceProxy Driver = BrasatecDevice.Connect();

		protected readonly BrasatecScanner Scanner;

		protected ScannerTest()
		{
			Scanner = new BrasatecScanner(Sensor, Driver);
		}

		public void Dispose()
		{
			Driver.Dispose();
		}

		/// <summary>
		/// Takes the events as they come until one matches, and returns all taken.
		/// </summary>
		protected static List<T> WaitFor<T>(BlockingCollection<T> events, Func<T, bool> last)
		{
			var seen = new List<T>();
			T item;
			do
			{
				Assert.True(events.TryTake(out item, TimeSpan.FromSeconds(20)), "No event came; saw " + string.Join(", ", seen));
				seen.Add(item);
			}
			while(!last(item));
			return seen;
		}
	}
}
