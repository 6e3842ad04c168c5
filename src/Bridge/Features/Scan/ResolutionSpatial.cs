/*
 * Adapts a spatial resolution, measured as an interval in metres, to the shared driver model. It
 * forwards the interval and its max and min to the IResolutionSpatialProxy reached through the
 * held proxy object. The interval is also mirrored into the base class at construction, on
 * UpdateFromProxy and on every set.
 */
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Bridge.Features.Scan
{
    internal class ResolutionSpatial : DriverCommon.Interfaces.Scanner.ResolutionSpatial, IProxyObjectHolder<IScanResolutionProxy>
    {
        protected internal ResolutionSpatial(IScanResolutionProxy proxyObject)
        {
            // Assigned before UpdateFromProxy, which needs it to reach the spatial proxy.
            ProxyObject = proxyObject;
            UpdateFromProxy();
        }

        public override double IntervalInMeter
        {
            // Reads the proxy rather than the base copy, so it reflects changes made on the proxy
            // side.
            get => ResolutionSpatialProxy.getIntervalInMeter();

            set
            {
                base.IntervalInMeter = value;
                ResolutionSpatialProxy.setIntervalInMeter(value);
            }
        }

        public override double ResolutionMax => ResolutionSpatialProxy.getResolutionMax();

        public override double ResolutionMin => ResolutionSpatialProxy.getResolutionMin();

        public IScanResolutionProxy ProxyObject { get; }

        /// <summary>
        /// IScanResolution properties are not updated in this proxy because they are defined by its
        /// children
        /// </summary>
        public void UpdateFromProxy()
        {
            base.IntervalInMeter = ResolutionSpatialProxy.getIntervalInMeter();
        }

        private IResolutionSpatialProxy ResolutionSpatialProxy =>
            IScanResolutionProxy.getResolutionSpatial(ProxyObject);
    }
}
