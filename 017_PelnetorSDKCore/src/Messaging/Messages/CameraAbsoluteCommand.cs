using System;
using Pelnetor.SDK.Common.Core;

namespace Pelnetor.SDK.Messaging.Messages
{
    /// <summary>
    /// Aims a camera at a target; the camera works out pan, tilt and zoom from the target's position.
    /// </summary>
    public class CameraAbsoluteCommand
    {
        public Guid CameraId { get; set; }

        public CameraTarget CameraTarget { get; set; }
    }
}
