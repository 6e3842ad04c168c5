/*
 * Frame kinds on the native side; Frame.FrameTypeMap pairs each one with a FrameType.
 */
namespace Brimeto.Brasatec.DriverProxy.Common.Wrapper {

public enum FrameTypeProxy {
  FrameType_FullDome = 0,
  FrameType_Rectangle = 1
}

}
