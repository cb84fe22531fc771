using System;

namespace Pelnetor.SDK.Messaging.Messages
{
    /// <summary>
    /// Sets a camera's zoom (0..1).
    /// </summary>
    public class CameraAbsoluteZoomCommand
    {
        public Guid CameraId { get; set; }

        public float Zoom { get; set; }
    }
}
