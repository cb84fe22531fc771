using System;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Messaging.Messages
{
    /// <summary>
    /// Moves a camera at the given speeds (-1..1) until a stop command; HasChanged is set when the speeds differ from the last command.
    /// </summary>
    public class CameraRelativeCommand
    {
        public Guid CameraId { get; set; }

        public bool IsStopCommand { get; set; }

        public bool HasChanged { get; set; }

        public double PanSpeed { get; set; }

        public double TiltSpeed { get; set; }

        public double ZoomSpeed { get; set; }

        public CoreMessageTypes MessageType { get; set; } = CoreMessageTypes.CameraRelativeCommand;
    }
}
