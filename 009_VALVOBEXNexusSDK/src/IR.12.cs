using System;
using System.Timers;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    ///     This class represents a IR Video Stream
    /// </summary>
    public class IR : GenericCameraDevice
    {

        #region _::Constructors:_

        /// <summary>
        /// Sets the device type so the server can tell infrared camera video streams apart.
        /// </summary>
        public IR()
        {
            Type = SDKProperty.TypeIdValues.IR_VIDEO_STREAM;
        }

        #endregion _::Constructors:_
    }
}
