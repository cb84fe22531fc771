using System;
using Pelnetor.SDK.Common.Core;

namespace Pelnetor.SDK.Messaging.Messages
{
    /// <summary>
    /// Moves a camera by hand to a pan and tilt (degrees) and zoom.
    /// </summary>
    public class CameraAbsoluteUIManualCommand
    {
        public Guid CameraId { get; set; }

        public SphericalCoordinate Position { get; set; }
    }
}
