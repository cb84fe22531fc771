/*
 * A PTZ profile whose configuration starts as a new default OnvifPTZConfiguration.
 */
namespace Pelnetor.CameraProvider.Common.ONVIF
{
    public class OnvifPTZProfile : OnvifProfile
    {
        public OnvifPTZConfiguration PTZConfiguration { get; set; }

        public OnvifPTZProfile()
        {
            PTZConfiguration = new OnvifPTZConfiguration();
        }
    }
}
