/*
 * Pairs a managed object with its native wrapper; UpdateFromProxy refreshes managed values from
 * that wrapper.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Bridge
{
	public interface IProxyObjectHolder<T>
	{
		T ProxyObject { get; }

		void UpdateFromProxy();
	}
}
