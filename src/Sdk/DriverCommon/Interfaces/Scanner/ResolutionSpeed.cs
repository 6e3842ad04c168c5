/*
 * Base for speed resolutions, set by a frequency and a vertical speed whose limits subclasses
 * supply.
 */
using Brimeto.Brasatec.Interfaces.Scanner;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner
{
	public abstract class ResolutionSpeed : IScanResolution
	{
		public virtual ResolutionType ResolutionType
		{
			get
			{
				return ResolutionType.Speed;
			}
		}

		public abstract double Frequency { get; set; }

		public abstract double FrequencyMax { get; }

		public abstract double FrequencyMin { get; }

		public abstract double VerticalSpeed { get; set; }

		public abstract double VerticalSpeedMax { get; }

		public abstract double VerticalSpeedMin { get; }

		public bool Equals(IScanResolution other)
		{
			var speed = other as ResolutionSpeed;

			if(speed == null || speed.ResolutionType != ResolutionType)
				return false;

			// Both values must match exactly. The Max and Min limits take no part, so two speeds
			// with equal settings but different ranges compare equal.
			return speed.Frequency.Equals(Frequency) && speed.VerticalSpeed.Equals(VerticalSpeed);
		}
	}
}
