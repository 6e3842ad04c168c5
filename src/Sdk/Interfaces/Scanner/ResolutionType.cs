/*
 * Kinds of scan resolution, numbered 0 to 6 in declaration order.
 */
namespace Brimeto.Brasatec.Interfaces.Scanner
{
	public enum ResolutionType
	{
		Angular,
		Spatial,
		PresetAngles,
		PresetSpatials,
		TimeBased,
		Speed,
		PresetSpeed
	}
}
