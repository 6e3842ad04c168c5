/*
 * Resolution setting tagged by its ResolutionType and comparable with other resolutions for
 * equality.
 */
using System;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
	public interface IScanResolution : IEquatable<IScanResolution>
	{
		ResolutionType ResolutionType { get; }
	}
}
