/*
 * Adapts a speed-based resolution, made of a frequency and a vertical speed each with a max and
 * min, to the shared driver model. Every property reads or writes the IResolutionSpeedProxy
 * reached through the held proxy object, and nothing is copied into the base class.
 */
using Brimeto.Brasatec.DriverProxy.Common.Bridge;
using Brimeto.Brasatec.DriverProxy.Scanner.Wrapper;

namespace Brimeto.Brasatec.DriverProxy.Scanner.Bridge.Features.Scan
{
    internal class ResolutionSpeed : DriverCommon.Interfaces.Scanner.ResolutionSpeed, IProxyObjectHolder<IScanResolutionProxy>
    {
        public ResolutionSpeed(IScanResolutionProxy proxyObject)
        {
            ProxyObject = proxyObject;
        }

        public IScanResolutionProxy ProxyObject { get; }

        /// <summary>
        /// Has an empty body because no value is held in the base; the constructor does not call
        /// it.
        /// </summary>
        public void UpdateFromProxy()
        {

        }

        public override double Frequency
        {
            get => ResolutionSpeedProxy.getFrequency();
            set => ResolutionSpeedProxy.setFrequency(value);
        }

        public override double FrequencyMax => ResolutionSpeedProxy.getFrequencyMax();

        public override double FrequencyMin => ResolutionSpeedProxy.getFrequencyMin();

        public override double VerticalSpeed
        {
            get => ResolutionSpeedProxy.getVerticalSpeed();

            set => ResolutionSpeedProxy.setVerticalSpeed(value);
        }

        public override double VerticalSpeedMax => ResolutionSpeedProxy.getVerticalSpeedMax();

        public override double VerticalSpeedMin => ResolutionSpeedProxy.getVerticalSpeedMin();

        /// <summary>
        /// Fetched anew from ProxyObject on every access.
        /// </summary>
        private IResolutionSpeedProxy ResolutionSpeedProxy => IScanResolutionProxy.getResolutionSpeed(ProxyObject);
    }
}
