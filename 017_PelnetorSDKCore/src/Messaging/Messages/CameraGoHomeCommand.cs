using System;

namespace Pelnetor.SDK.Messaging.Messages
{
    /// <summary>
    /// Sends a camera to its home position.
    /// </summary>
    public class CameraGoHomeCommand
    {
        public Guid CameraId { get; set; }
    }
}
