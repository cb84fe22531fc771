/*
 * Defines a PTZ camera model over ONVIFIO with four extra wiper and lamp commands. The constructor
 * sets the identity, the zoom coefficients, tilt limits of -90 to 20, timing values, a normalised
 * PTZ configuration and no ONVIF security. It also lists CameraCommands whose keys name
 * HuaweiDayNightCommands members. CameraControlCommand turns an incoming command id into that enum
 * and sends the matching aux string through ControlTarget.
 */
namespace Pelnetor.CameraProvider.Common.Huawei
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Pelnetor.CameraProvider.Common.ONVIF;
    using Pelnetor.CameraProvider.Plugin.Huawei;
    using Pelnetor.Core.Common.Cameras;
    using Pelnetor.Core.Common.Interfaces;
    using Pelnetor.SDK.Messaging.Messages;

    public class IPC6681Z20ONVIF : ONVIFIO
    {
        public const string Model = "IPC6681-Z20";

        public static Guid EntityType = Guid.Parse( "{EE2AE7CC-0D69-44E3-87AF-C6E0D39D8002}" );

        public override string Manufacturer
        {
            get
            {
                return "Huawei";
            }
        }

        public override string ModelName
        {
            get
            {
                return Model;
            }
        }

        public IPC6681Z20ONVIF()
        {
            Name = Model;
            EntityTypeId = EntityType;

            ZoomCoefficentC = -4.5614305253727e-02;
            ZoomCoefficentB = 6.42811206489509e-03;
            ZoomCoefficentA = -8.92915072454388e-06;

            MaxTilt = 20;
            MinTilt = -90;

            // Both delays are passed to the base class as given. This is the only model in these
            // files that also sets MinimumDelay.
            MinimumDelay = 800;
            MechanicalDelay = 400;
            CanQueryPosition = false;
            // Pan and tilt are given here as -1 to 1 and zoom as 0 to 1. These sit on the
            // configuration object and are separate from the camera's own MinTilt and MaxTilt of
            // -90 to 20 set above.
            ONVIFPTZConfiguration = new OnvifPTZConfiguration
                                    {
                                        MinTilt = -1,
                                        MaxTilt = 1,
                                        MinPan = -1,
                                        MaxPan = 1,
                                        MinZoom = 0,
                                        MaxZoom = 1
                                    };
            // Each CommandId must equal the numeric value of the HuaweiDayNightCommands member
            // named in its Key, because the dispatch casts the id to that enum.
            CameraCommands = new List<CameraCommandItem>
                             {
                                 new CameraCommandItem
                                 {
                                     Index = 1, CommandId = 1, Key = nameof(HuaweiDayNightCommands.WiperOn)
                                 },

                                 new CameraCommandItem
                                 {
                                     Index = 2, CommandId = 2, Key = nameof(HuaweiDayNightCommands.WiperOff)
                                 },
                                 new CameraCommandItem
                                 {
                                     Index = 3, CommandId = 3, Key = nameof(HuaweiDayNightCommands.LightOn)
                                 },

                                 new CameraCommandItem
                                 {
                                     Index = 4, CommandId = 4, Key = nameof(HuaweiDayNightCommands.LightOff)
                                 }
                             };
            SecurityMode = OnvifSecurity.None;
        }

        /// <summary>
        /// Returns at once if no control target is bound. Otherwise it sends one aux string per
        /// command, awaits it and ignores the bool result. An id with no matching case sends
        /// nothing.
        /// </summary>
        protected override async Task CameraControlCommand( CameraControlCommand command )
        {
            if ( ControlTarget == null )
            {
                return;
            }

            switch ( (HuaweiDayNightCommands)command.CommandId )
            {
                case HuaweiDayNightCommands.WiperOn:
                    await ControlTarget.SendAux( "openwiper" );
                    break;
                case HuaweiDayNightCommands.WiperOff:
                    await ControlTarget.SendAux( "closewiper" );
                    break;
                case HuaweiDayNightCommands.LightOn:
                    await ControlTarget.SendAux( "openlamp" );
                    break;
                case HuaweiDayNightCommands.LightOff:
                    await ControlTarget.SendAux( "closelamp" );
                    break;
            }
        }
    }
}
