/*
 * Four preset levels, Coarse to SuperFine, numbered 0 to 3 in declaration order.
 */
namespace Brimeto.Brasatec.Interfaces.Scanner
{
	public enum PresetType
	{
		Coarse,
		Standard,
		Fine,
		SuperFine
	}
}
