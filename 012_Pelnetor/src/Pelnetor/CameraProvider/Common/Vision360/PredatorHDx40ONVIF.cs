/*
 * Describes the Predator x40 HD ONVIF model as an ONVIFIO camera, with the x40 zoom coefficients,
 * separate tilt limits for the driver and for its ONVIF PTZ configuration, and two commands.
 * CameraControlCommand casts CommandId back to Vision360Commands, sends the DoubleWipe preset when
 * a ControlTarget exists, and flips WhiteLightState through ToggleWhiteLight, which sends the On
 * or Off preset before the base records the state.
 */
namespace Pelnetor.CameraProvider.Common.Vision360
{
    using System;
    using System.Threading.Tasks;
    using Core.Common.Cameras;
    using ONVIF;
    using SDK.Core.Interfaces;
    using SDK.Messaging.Messages;

    public class PredatorHDx40ONVIF : ONVIFIO
    {
        public const string Model = "Predator x40 HD ONVIF";

        public override string Manufacturer => "360 Vision";
        public override string ModelName => Model;

        public PredatorHDx40ONVIF()
        {
            this.Name = Model;
            this.EntityTypeId = PredatorHDx40ONVIF.EntityType;
            
            this.ZoomCoefficentC = -0.0935643652;
            this.ZoomCoefficentB = 0.0042595587;
            this.ZoomCoefficentA = -4.00269395661872e-06;

            this.CameraCommands = new System.Collections.Generic.List<CameraCommandItem>
            {
                new CameraCommandItem
                {
                    Index = 1,
                    CommandId = (uint) Vision360Commands.DoubleWipe,
                    Key = Vision360Commands.DoubleWipe.ToString(),
                },
                new CameraCommandItem
                {
                    Index = 2,
                    CommandId = (uint) Vision360Commands.WhiteLights,
                    Key = Vision360Commands.WhiteLights.ToString(),
                },
            };

            // MinTilt and MaxTilt span -90 to 90, while the ONVIF configuration spans -1 to 1 for
            // tilt and 0 to 1 for zoom; each range is set independently here.
            this.MinTilt = -90.0;
            this.MaxTilt = 90.0;
            this.ONVIFPTZConfiguration = new OnvifPTZConfiguration
            {
                MinTilt = -1,
                MaxTilt = 1,
                MinZoom = 0,
                MaxZoom = 1,
            };
        }

        protected override async Task CameraControlCommand(CameraControlCommand command)
        {
            // Command IDs other than DoubleWipe and WhiteLights fall through without effect.
            switch ((Vision360Commands) command.CommandId)
            {
                case Vision360Commands.DoubleWipe:
                    if (ControlTarget != null)
                    {
                        await ControlTarget.SendPreset("DoubleWipe");
                    }

                    break;
                case Vision360Commands.WhiteLights:
                    // Passes the inverse of the current state, so repeated commands alternate
                    // between on and off.
                    this.ToggleWhiteLight(!this.WhiteLightState);
                    break;
            }
        }

        protected override void ToggleWhiteLight(bool whiteLightState)
        {
            // Not awaited; a null ControlTarget skips the preset but the base still records the
            // new state.
            ControlTarget?.SendPreset(whiteLightState ? "ForceWhiteLightsOn" : "ForceWhiteLightsOff");
            base.ToggleWhiteLight(whiteLightState);
        }

        public static Guid EntityType = new Guid("E5FB1F5A-4C28-430F-95F6-38DF5571C152");
    }

}
