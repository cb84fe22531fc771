using System;

namespace Pelnetor.CameraProvider.Common.ONVIF
{
    /// <summary>
    /// Defines what could blocking ONVIF PTZ 
    /// </summary>
    [Flags]
    public enum PTZOverride
    {
        /// <summary>None</summary>
        None = 0,

        /// <summary>Pan</summary>
        Pan = 1,

        /// <summary>Tilt</summary>
        Tilt = 2,

        /// <summary>Zoom</summary>
        Zoom = 4,

        /// <summary>All</summary>
        All = Pan + Tilt + Zoom
    }
}
