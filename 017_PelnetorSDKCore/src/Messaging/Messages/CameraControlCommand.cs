using System;

namespace Pelnetor.SDK.Messaging.Messages
{
    /// <summary>
    /// Runs one of a camera's extra commands (its CameraCommands), with an optional payload.
    /// </summary>
    public class CameraControlCommand
    {
        public Guid CameraId { get; set; }

        public uint CommandId { get; set; }

        public string Payload { get; set; }
    }
}
