/*
 * Defines an ONVIFIO camera model with two aux commands and a PTZ configuration that limits tilt
 * to -0.5 to 0.5 and zoom to -1 to 1. CameraControlCommand keeps no state of its own. Each
 * recognised command id sends one fixed aux string through ControlTarget. Nothing is sent when
 * ControlTarget is null or when the id matches no case.
 */
using System;
using System.Threading.Tasks;
using Pelnetor.SDK.Messaging.Messages;
using Pelnetor.CameraProvider.Common.ONVIF;

namespace Pelnetor.CameraProvider.Common.Redvision
{
    public class RVXIP30IRWLWONVIF : ONVIFIO
    {
        public const string Model = "RVX IP30";

        public static Guid EntityType = new Guid("{3A51A39E-30E0-4E41-A78F-01A927246E86}");

        public override string Manufacturer => "Redvision";
        public override string ModelName => Model;

        public RVXIP30IRWLWONVIF() : base()
        {
            Name = Model;
            EntityTypeId = EntityType;
            ZoomCoefficentC = 0.0018665776263498;
            ZoomCoefficentB = 0.00675458754174745;
            ZoomCoefficentA = -0.0000133254728155433;
            CameraCommands = new System.Collections.Generic.List<Core.Common.Cameras.CameraCommandItem>
            {
                new Core.Common.Cameras.CameraCommandItem()
                {
                    Index = 1,
                    CommandId = 1,
                    Key = RedvisionCommands.Wiper.ToString()
                },
                new Core.Common.Cameras.CameraCommandItem()
                {
                    Index = 2,
                    CommandId = 2,
                    Key = RedvisionCommands.WhiteLights.ToString()
                }
            };
            // Only these four limits are set here; any other members of OnvifPTZConfiguration keep
            // the values their own initialisers give them.
            ONVIFPTZConfiguration = new OnvifPTZConfiguration()
            {
                MinTilt = -0.5f,
                MaxTilt = 0.5f,
                MinZoom = -1.0f,
                MaxZoom = 1.0f
            };
        }

        protected override async Task CameraControlCommand(CameraControlCommand command)
        {
            if (ControlTarget == null)
                return;
            switch ((RedvisionCommands)command.CommandId)
            {
                case RedvisionCommands.Wiper:
                    // Both the wiper and the white lamp are sent as bare strings with no On or Off
                    // suffix, so repeating a command sends the same text each time.
                    await ControlTarget.SendAux("tt:Wiper");
                    break;
                case RedvisionCommands.WhiteLights:
                    await ControlTarget.SendAux("tt:WhiteLamp");
                    break;
                default:
                    break;
            }
        }
    }
}
