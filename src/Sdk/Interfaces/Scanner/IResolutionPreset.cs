/*
 * A preset resolution selects a preset and a sub-level; the two List properties report which
 * values are supported.
 */
using System.Collections.Generic;

namespace Brimeto.Brasatec.Interfaces.Scanner
{
	public interface IResolutionPreset : IScanResolution
	{
		IEnumerable<PresetType> ListSupportedPresetTypes { get; }

		IEnumerable<int> ListSupportedSubLevel { get; }

		int SubLevel { get; set; }

		PresetType PresetType { get; set; }
	}
}
