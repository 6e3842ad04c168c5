/*
 * Adapts a native frame wrapper to the IFrame interface and holds the two-way mapping between
 * FrameType and the native frame kinds.
 */
using Brimeto.Brasatec.DriverCommon;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.Interfaces.Utilities.Frame;

namespace Brimeto.Brasatec.DriverProxy.Common.Bridge.Utilities.Frame
{
	public class Frame : IFrame, IProxyObjectHolder<IFrameProxy>
	{
		public Frame(IFrameProxy proxyObject)
		{
			ProxyObject = proxyObject;
		}

		public IFrameProxy ProxyObject { get; }

		/// <summary>
		/// The frame holds no values on this side, so there is nothing to refresh.
		/// </summary>
		public void UpdateFromProxy()
		{

		}

		/// <summary>
		/// Wraps any proxy, null included, without checks.
		/// </summary>
		public static IFrame MapFrame(IFrameProxy frameProxy)
		{
			return new Frame(frameProxy);
		}

		/// <summary>
		/// FullDome and Rectangle map one to one; any other FrameType makes MapKeyToValue throw
		/// ArgumentOutOfRangeException.
		/// </summary>
		public class FrameTypeMap : MappingTable<FrameTypeMap, FrameType, FrameTypeProxy>
		{
			protected override void Fill()
			{
				Add(FrameType.FullDome, FrameTypeProxy.FrameType_FullDome);
				Add(FrameType.Rectangle, FrameTypeProxy.FrameType_Rectangle);
			}
		}
	}
}
