/*
 * Adapts a scanner angular resolution to the shared driver ResolutionAngular model by forwarding
 * to the IResolutionAngularProxy reached through the held IScanResolutionProxy. Reads of the
 * interval, max and min go to the proxy each time. The constructor and UpdateFromProxy also copy
 * the current interval into the base class, and the setter writes both that base copy and the
 * proxy.
 */
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Common.Wrapper;
using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;
using Brimeto.Brasatec.Interfaces.Utilities.Types;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Bridge.Features.Scan
{
    internal class ResolutionAngular : DriverCommon.Interfaces.Scanner.ResolutionAngular, IProxyObjectHolder<IScanResolutionProxy>
    {
        public ResolutionAngular(IScanResolutionProxy proxyObject)
        {
            // ProxyObject must be assigned before UpdateFromProxy runs, because
            // ResolutionAngularProxy is reached through it.
            ProxyObject = proxyObject;
            UpdateFromProxy();
        }
        public IScanResolutionProxy ProxyObject { get; }

        public override SphericalAngles IntervalInRadian
        {
            get
            {
                // Builds a fresh SphericalAngles from the proxy's current horizontal and vertical
                // values rather than the base copy, so changes made on the proxy side show up at
                // once.
                var interval = ResolutionAngularProxy.getIntervalInRadian();
                return new SphericalAngles(
                    interval.getHorizontalAngle(),
                    interval.getVerticalAngle());
            }

            set
            {
                // Storing in the base first keeps the base's copy in step with the value sent to
                // the proxy.
                base.IntervalInRadian = value;
                ResolutionAngularProxy.setIntervalInRadian(new SphericalAnglesProxy(
                    value.HorizontalAngle,
                    value.VerticalAngle));
            }
        }

        public override SphericalAngles ResolutionMax
        {
            get
            {
                var max = ResolutionAngularProxy.getResolutionMax();
                return new SphericalAngles(max.getHorizontalAngle(), max.getVerticalAngle());
            }
        }

        public override SphericalAngles ResolutionMin
        {
            get
            {
                var min = ResolutionAngularProxy.getResolutionMin();
                return new SphericalAngles(min.getHorizontalAngle(), min.getVerticalAngle());
            }
        }

        /// <summary>
        /// Looked up through getResolutionAngular on every access; no proxy reference is kept here.
        /// </summary>
        private IResolutionAngularProxy ResolutionAngularProxy => IScanResolutionProxy.getResolutionAngular(ProxyObject);

        /// <summary>
        /// IScanResolution properties are not updated in this proxy because they are defined by its
        /// children
        /// </summary>
        public void UpdateFromProxy()
        {
            var interval = ResolutionAngularProxy.getIntervalInRadian();
            base.IntervalInRadian = new SphericalAngles(
                interval.getHorizontalAngle(),
                interval.getVerticalAngle());
        }
    }
}
