/*
 * Wrapper enums for point formats, preset levels and resolution kinds, with fixed integer values.
 * The bridge's mapping tables translate the public enums to and from these.
 */
namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {
public enum PointFormatTypeProxy {
  PointFormat_CartesianCoordinates = 0,
  PointFormat_CartesianCoordinatesAndLuminance = 1,
  PointFormat_CartesianCoordinatesLuminanceRGB = 2
}

}

namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

public enum PresetTypeProxy {
  PresetType_Coarse = 0,
  PresetType_Standard = 1,
  PresetType_Fine = 2,
  PresetType_SuperFine = 3
}

}

namespace Brimeto.Brasatec.DriverProxy.Scanner.Wrapper {

public enum ResolutionTypeProxy {
  ResolutionType_Angular = 0,
  ResolutionType_Spatial = 1,
  ResolutionType_PresetAngles = 2,
  ResolutionType_PresetSpatials = 3,
  ResolutionType_TimeBased = 4,
  ResolutionType_Speed = 5,

  ResolutionType_PresetSpeed = 6
}

}
