/*
 * Defines another ONVIFIO camera model with inverted pan, a 0 to 1 zoom range in its PTZ
 * configuration and position queries turned off. It also sets tilt limits from -75 to 90 and a
 * field of view from 2.3 to 59.8. CameraControlCommand maps two command ids to aux strings sent
 * through ControlTarget.
 */
using System;
using System.Threading.Tasks;
using Pelnetor.SDK.Messaging.Messages;
using Pelnetor.CameraProvider.Common.ONVIF;
using Pelnetor.Core.Common.Cameras;

namespace Pelnetor.CameraProvider.Common.Redvision
{
    public class RVX2IRWLONVIF : ONVIFIO
    {
        public const string Model = "RVX2";

        private bool _wiperOn = false;

        public static Guid EntityType = new Guid("{E93CCE10-0DEA-4179-985C-BF778853253C}");

        public override string Manufacturer => "Redvision";
        public override string ModelName => Model;

        public RVX2IRWLONVIF() : base()
        {
            Name = Model;
            EntityTypeId = EntityType;
            ZoomCoefficentC = -0.0988966854;
            ZoomCoefficentB = 0.0048210298;
            ZoomCoefficentA = -0.00000508387776326665;
            InvertPan = true;
            CameraCommands = new System.Collections.Generic.List<CameraCommandItem>
            {
                new CameraCommandItem()
                {
                    Index = 1,
                    CommandId = 1,
                    Key = RedvisionCommands.Wiper.ToString()
                },
                new CameraCommandItem()
                {
                    Index = 2,
                    CommandId = 2,
                    Key = RedvisionCommands.WhiteLights.ToString()
                }
            };
            ONVIFPTZConfiguration = new OnvifPTZConfiguration()
            {
                MinZoom = 0.0f,
                MaxZoom = 1.0f
            };
            CanQueryPosition = false;
            MinimumDelay = 250;
            MaxTilt = 90;
            MinTilt = -75;
            MaxFieldOfView = 59.8;
            MinFieldOfView = 2.3;
        }

        protected override async Task CameraControlCommand(CameraControlCommand command)
        {
            // Returning before the switch means that, with no ControlTarget, the wiper flag stays
            // unchanged and so still matches the last string actually sent.
            if (ControlTarget == null)
                return;
            switch ((RedvisionCommands)command.CommandId)
            {
                case RedvisionCommands.Wiper:
                    _wiperOn = !_wiperOn;
                    await ControlTarget.SendAux(_wiperOn ? "tt:Wiper|On" : "tt:Wiper|Off");
                    break;
                case RedvisionCommands.WhiteLights:
                    // The white lights get a single fixed string and no state is kept here, unlike
                    // the wiper's On and Off pair.
                    await ControlTarget.SendAux("tt:WhiteLamp");
                    break;
                default:
                    break;
            }
        }
    }
}
