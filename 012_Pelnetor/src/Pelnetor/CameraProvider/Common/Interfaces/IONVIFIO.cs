using Pelnetor.Core.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.CameraProvider.Common.Interfaces
{
    /// <summary>
    /// machine definition for fields required by the ONVIF IO driver
    /// </summary>
    public interface IONVIFIO : ICameraDriver
    {
        /// <summary>
        /// Together with Port and UseTls, this forms the device endpoint.
        /// </summary>
        string IPAddress { get; set; }

        ushort Port { get; set; }

        bool UseTls { get; set; }

        /// <summary>
        /// Caps concurrent connections to a single device.
        /// </summary>
        int ConnectionLimit { get; set; }

        string UserName { get; set; }

        string Password { get; set; }

        /// <summary>
        /// Token of the media profile that PTZ and stream requests target.
        /// </summary>
        string MediaProfileToken { get; set; }

        /// <summary>
        /// Marks the camera as exposing a second, slaved profile.
        /// </summary>
        bool HasSlaveMediaProfile { get; set; }
    }
}
