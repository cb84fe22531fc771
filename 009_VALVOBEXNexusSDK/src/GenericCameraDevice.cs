/*
 * Abstract base for camera classes that adds nothing to the video stream device.
 */
namespace VALVOBEX.Nexus.SDK
{
    public abstract class GenericCameraDevice: GenericVideoStreamDevice
    {
		public GenericCameraDevice()
		{
		}
    }
}
