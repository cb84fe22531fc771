/*
 * Plain data holders for ONVIF profiles: each profile gets a new random Id when it is built, and a
 * media profile starts out with a PTZ profile that holds a default configuration.
 */
using System;

namespace Pelnetor.CameraProvider.Common.ONVIF
{
    public class OnvifMediaProfile : OnvifProfile
    {
        public OnvifPTZProfile PTZProfile { get; set; }
        public string RTSPUrl { get; set; }

        public OnvifMediaProfile()
        {
            PTZProfile = new OnvifPTZProfile();
        }
    }

    public abstract class OnvifProfile
    {
        public Guid Id { get; private set; }
        public string Name { get; set; }
        public string Token { get; set; }

        protected OnvifProfile()
        {
            Id = Guid.NewGuid();
        }
    }
}
