/*
 * Base for resolutions bounded by a time limit; subclasses supply the limit's allowed range.
 */
using System;
using Brimeto.Brasatec.Interfaces.Scanner;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner
{
	public abstract class ResolutionTimeBased : IScanResolution
	{
		public virtual ResolutionType ResolutionType
		{
			get
			{
				return ResolutionType.TimeBased;
			}
		}

		public virtual TimeSpan TimeLimit { get; set; }

		public abstract TimeSpan TimeLimitMax { get; }

		public abstract TimeSpan TimeLimitMin { get; }

		public bool Equals(IScanResolution other)
		{
			var timeBased = other as ResolutionTimeBased;

			if(timeBased == null || timeBased.ResolutionType != ResolutionType)
				return false;

			// TimeSpan equality compares ticks, so 1.5 seconds and 1500 milliseconds count as the
			// same limit.
			return timeBased.TimeLimit == TimeLimit;
		}
	}
}
