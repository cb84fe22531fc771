/*
 * Describes one GANZ camera model on top of the shared ONVIF base: the constructor sets its
 * identity, zoom coefficients, tilt limits and mechanical delay, and registers a single wiper
 * command. When that command arrives, the handler flips a local on/off flag and sends the matching
 * auxiliary token to the control target.
 */
using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Pelnetor.CameraProvider.Common.ONVIF;
using Pelnetor.Core.Common.Cameras;

namespace Pelnetor.CameraProvider.Common.GANZ
{
    public class GANZLZNNDNC30X : ONVIFIO
    {
        public static Guid EntityType = new Guid("{AB1749D8-D2F6-4BDA-8C9D-C6593B9250C8}");


        public override string Manufacturer => "GANZ";
        public override string ModelName => Model;

        private bool _wiperOn;
        public const string Model = "ZN-NDNC30X Nautilus";

        public GANZLZNNDNC30X()
        {
            Name = Model;
            EntityTypeId = EntityType;
            ZoomCoefficentC = 0.2605107167;
            ZoomCoefficentB = 0.0069618524;
            ZoomCoefficentA = -0.0000145860201458771;
            _wiperOn = false;
            MechanicalDelay = 600;
            MinTilt = -45;
            MaxTilt = 45;

            CameraCommands = new List<CameraCommandItem>()
            {
                new() { Index=1, CommandId = 1, Key=GANZCameraCommands.Wiper.ToString()},
            };
        }

        protected override async Task CameraControlCommand(SDK.Messaging.Messages.CameraControlCommand command)
        {
            // Id 1 is the only entry registered in CameraCommands; any other id is ignored.
            if (command.CommandId == 1)
            {
                // The flag flips even when ControlTarget is null, so the next successful press
                // sends the state after both toggles.
                _wiperOn = !_wiperOn;
                if (ControlTarget != null)
                    await ControlTarget.SendAux(_wiperOn ? "tt:Wiper|On" : "tt:Wiper|Off");
            }
        }
    }
}
