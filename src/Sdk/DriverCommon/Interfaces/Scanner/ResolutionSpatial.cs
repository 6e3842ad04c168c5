/*
 * Base for spatial resolutions; two are equal when both report the spatial type and the same
 * interval in meters.
 */
using Brimeto.Brasatec.Interfaces.Scanner;

namespace Brimeto.Brasatec.DriverCommon.Interfaces.Scanner
{
	public abstract class ResolutionSpatial : IScanResolution
	{
		public virtual ResolutionType ResolutionType
		{
			get
			{
				return ResolutionType.Spatial;
			}
		}

		public virtual double IntervalInMeter { get; set; }

		public abstract double ResolutionMax { get; }

		public abstract double ResolutionMin { get; }

		public bool Equals(IScanResolution other)
		{
			var spatial = other as ResolutionSpatial;

			if(spatial == null || spatial.ResolutionType != ResolutionType)
				return false;

			// double.Equals is exact and, unlike ==, treats NaN as equal to NaN.
			return spatial.IntervalInMeter.Equals(IntervalInMeter);
		}
	}
}
