/*
 * Adapts a time-limited resolution to the shared driver model. It converts between TimeSpan and
 * the whole milliseconds that the IResolutionTimeBasedProxy uses for the limit and for its max and
 * min.
 */
using System;
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Bridge.Features.Scan
{
    internal class ResolutionTimeBased : DriverCommon.Interfaces.Scanner.ResolutionTimeBased, IProxyObjectHolder<IScanResolutionProxy>
    {
        public ResolutionTimeBased(IScanResolutionProxy proxyObject)
        {
            ProxyObject = proxyObject;
        }

        public override TimeSpan TimeLimit
        {
            get => TimeSpan.FromMilliseconds(ResolutionTimeBasedProxy.getTimeLimit());
            // The cast keeps whole milliseconds only, so 1234.7 ms becomes 1234. The proxy takes
            // an int, so limits above int.MaxValue ms, about 24.8 days, do not fit.
            set => ResolutionTimeBasedProxy.setTimeLimit((int)value.TotalMilliseconds);
        }

        public override TimeSpan TimeLimitMax =>
            TimeSpan.FromMilliseconds(ResolutionTimeBasedProxy.getTimeLimitMax());

        public override TimeSpan TimeLimitMin =>
            TimeSpan.FromMilliseconds(ResolutionTimeBasedProxy.getTimeLimitMin());

        public IScanResolutionProxy ProxyObject { get; }

        /// <summary>
        /// IScanResolution properties are not updated in this proxy because they are defined by its
        /// children
        /// </summary>
        public void UpdateFromProxy()
        {
            // The constructor does not call this, and the setter leaves base.TimeLimit untouched,
            // so the base copy changes only here.
            base.TimeLimit = TimeSpan.FromMilliseconds(ResolutionTimeBasedProxy.getTimeLimit());
        }
        private IResolutionTimeBasedProxy ResolutionTimeBasedProxy =>
            IScanResolutionProxy.getResolutionTimeBased(ProxyObject);
    }
}
