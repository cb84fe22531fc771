/*
 * Defines one ONVIFIO camera model. The constructor sets its identity, three auxiliary commands
 * and fixed tilt, pan and zoom values. CameraControlCommand turns an incoming command id into an
 * aux string and sends it through ControlTarget. The wiper and IR lamp states are held in two
 * local flags, while the white light state lives in the base class and changes through the
 * ToggleWhiteLight override.
 */
using System;
using System.Threading.Tasks;
using Pelnetor.SDK.Messaging.Messages;
using Pelnetor.CameraProvider.Common.ONVIF;
using Pelnetor.Core.Common.Cameras;

namespace Pelnetor.CameraProvider.Common.Pelco
{
    public class ES6230ONVIF : ONVIFIO
    {
        public const string Model = "ES6230";

        public static Guid EntityType = new Guid("{B773BC97-25DF-4ED9-A277-CBE7756BA25E}");

        public override string Manufacturer => "Pelco";
        public override string ModelName => Model;

        /// <summary>
        /// Each flag flips on every matching command, and the aux string sent is chosen from the
        /// new value, so a flag only matches the device if every toggle reaches it.
        /// </summary>
        private bool _wiperOn;
        private bool _irLampOn;

        public ES6230ONVIF() : base()
        {
            Name = Model;
            EntityTypeId = EntityType;
            // CameraControlCommand casts each item's CommandId to PelcoCameraCommands, so an id
            // only reaches a case when it equals that enum member's value; Key holds the member's
            // name.
            CameraCommands = new System.Collections.Generic.List<CameraCommandItem>
            {
                new CameraCommandItem()
                {
                    Index = 1,
                    CommandId = 1,
                    Key = PelcoCameraCommands.Wiper.ToString()
                },
                new CameraCommandItem()
                {
                    Index = 2,
                    CommandId = 2,
                    Key = PelcoCameraCommands.WhiteLights.ToString()
                },
                new CameraCommandItem()
                {
                    Index = 3,
                    CommandId = 3,
                    Key = PelcoCameraCommands.IRLamp.ToString()
                }
            };
            SecurityMode = OnvifSecurity.UsernameToken;
            MaxTilt = 40;
            PanSpeed = 80;
            ZoomCoefficentA = -0.0000128860431473144;
            ZoomCoefficentB = 0.0076037389;
            ZoomCoefficentC = -0.0929787715;
            MaxZoomRange = 200;
        }

        protected override async Task CameraControlCommand(CameraControlCommand command)
        {
            switch ((PelcoCameraCommands)command.CommandId)
            {
                case PelcoCameraCommands.Wiper:
                    // The flag flips before the null check, so with no ControlTarget it still
                    // changes even though nothing is sent; the IR lamp branch works the same way.
                    _wiperOn = !_wiperOn;
                    if (ControlTarget != null)
                        await ControlTarget.SendAux(_wiperOn ? "tt:Wiper|On" : "tt:Wiper|Off");
                    break;
                case PelcoCameraCommands.WhiteLights:
                    // Requests the inverse of the base class's current WhiteLightState.
                    ToggleWhiteLight(!WhiteLightState);
                    break;
                case PelcoCameraCommands.IRLamp:
                    _irLampOn = !_irLampOn;
                    if (ControlTarget != null)
                        await ControlTarget.SendAux(_irLampOn ? "tt:IRLamp|On" : "tt:IRLamp|Off");
                    break;
                default:
                    break;
            }
        }

        protected override void ToggleWhiteLight(bool whiteLightState)
        {
            // The send is started without being awaited and is skipped when ControlTarget is null;
            // the base call runs in both cases.
            ControlTarget?.SendAux(whiteLightState ? "tt:WhiteLight|On" : "tt:WhiteLight|Off");
            base.ToggleWhiteLight(whiteLightState);
        }
    }
}
