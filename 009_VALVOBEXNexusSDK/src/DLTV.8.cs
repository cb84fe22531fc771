using System;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    ///     This class represents a DLTV Video Stream
    /// </summary>
    public class DLTV : GenericVideoStreamDevice
    {
        /// <summary>
        /// Runs the base video-stream constructor first, then sets the DLTV stream type.
        /// </summary>
        public DLTV()
            : base()
        {
            Type = SDKProperty.TypeIdValues.DLTV_VIDEO_STREAM;
        }
    }
}
