/*
 * Describes the Predator x30 HD ONVIF model as an ONVIFIO camera and turns its two commands into
 * preset requests. CameraControlCommand casts the incoming CommandId back to Vision360Commands;
 * DoubleWipe goes straight to a preset, while WhiteLights flips the stored WhiteLightState through
 * ToggleWhiteLight, which sends the matching preset and then lets the base record the new state.
 */
namespace Pelnetor.CameraProvider.Common.Vision360
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;
    using Core.Common.Cameras;
    using ONVIF;
    using SDK.Core.Interfaces;
    using SDK.Messaging.Messages;

    public class PredatorHDONVIF : ONVIFIO
    {
        public const string Model = "Predator x30 HD ONVIF";

        public override string Manufacturer => "360 Vision";
        public override string ModelName => Model;

        public PredatorHDONVIF()
        {
            this.Name = Model;
            this.EntityTypeId = PredatorHDONVIF.EntityType;

            // Only the B coefficient is non-zero for this model.
            this.ZoomCoefficentC = 0.0;
            this.ZoomCoefficentB = 0.004;
            this.ZoomCoefficentA = 0.0;

            this.CameraCommands = new List<CameraCommandItem>
            { 
                new CameraCommandItem
                {
                    Index = 1,
                    CommandId = (uint)Vision360Commands.DoubleWipe,
                    Key = Vision360Commands.DoubleWipe.ToString(),
                },
                new CameraCommandItem
                {
                    Index = 2,
                    CommandId = (uint)Vision360Commands.WhiteLights,
                    Key = Vision360Commands.WhiteLights.ToString(),
                },
            };
        }

        protected override async Task CameraControlCommand(CameraControlCommand command)
        {
            // Command IDs other than the two listed fall through without effect.
            switch ((Vision360Commands)command.CommandId)
            {
                case Vision360Commands.DoubleWipe:
                    // With no ControlTarget the wipe is skipped without error.
                    if (ControlTarget != null)
                    {
                        await ControlTarget.SendPreset("DoubleWipe");
                    }
                    break;
                case Vision360Commands.WhiteLights:
                    this.ToggleWhiteLight(!this.WhiteLightState);
                    break;
            }
        }

        protected override void ToggleWhiteLight(bool whiteLightState)
        {
            // The preset call is not awaited, so the base update runs without waiting for the
            // camera to answer; a null ControlTarget skips the preset but still updates the state.
            ControlTarget?.SendPreset(whiteLightState ? "ForceWhiteLightsOn" : "ForceWhiteLightsOff");
            base.ToggleWhiteLight(whiteLightState);
        }

        public static Guid EntityType = new Guid("0597AF8E-B7FB-4F67-AF15-0DF154BDA248");
    }
}
