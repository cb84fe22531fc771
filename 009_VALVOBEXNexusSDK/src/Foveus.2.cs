using System;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    ///     This class represents a Foveus Video Stream
    /// </summary>
    public class Foveus : GenericVideoStreamDevice
    {
        /// <summary>
        /// Sets the device type so the server can tell Foveus video streams apart.
        /// </summary>
        public Foveus()
        {
            Type = SDKProperty.TypeIdValues.FOVEUS_VIDEO_STREAM;
        }
    }
}
