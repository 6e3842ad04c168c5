/*
 * Base for angular resolutions; subclasses supply the allowed range, and equality compares only
 * the interval.
 */
using Brimeto.Brasatec.Interfaces.Scanner;
using Brimeto.Brasatec.Interfaces.Utilities.Types;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner
{
	public abstract class ResolutionAngular : IScanResolution
	{
		public virtual ResolutionType ResolutionType
		{
			get
			{
				return ResolutionType.Angular;
			}
		}

		public virtual SphericalAngles IntervalInRadian { get; set; }

		public abstract SphericalAngles ResolutionMax { get; }

		public abstract SphericalAngles ResolutionMin { get; }

		public bool Equals(IScanResolution other)
		{
			var angular = other as ResolutionAngular;

			if(angular == null || angular.ResolutionType != ResolutionType)
				return false;

			// Uses object.Equals, so two null intervals match; the type check above still
			// separates subclasses that override ResolutionType.
			return Equals(angular.IntervalInRadian, IntervalInRadian);
		}
	}
}
