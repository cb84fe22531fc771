/*
 * Defines a PTZ camera model over ONVIFIO that adds five extra commands. The constructor sets the
 * identity, the zoom coefficients and tilt limits of -90 to 20. It also lists CameraCommands whose
 * Index and CommandId run from 1 to 5 and whose Key is the name of a HIKVisionDayNightCommands
 * member. When a CameraControlCommand arrives, the override casts its CommandId to that enum and
 * sends either an aux string or a preset token through ControlTarget.
 */
namespace Pelnetor.CameraProvider.Common.HIKVision
{
    using System;
    using System.Collections.Generic;
    using System.Threading.Tasks;

    using Pelnetor.CameraProvider.Common.ONVIF;
    using Pelnetor.Core.Common.Cameras;
    using Pelnetor.Core.Common.Interfaces;
    using Pelnetor.SDK.Common.Core;
    using Pelnetor.SDK.Messaging.Messages;

    public class HIKDS2DF883615XAELWONVIF : ONVIFIO
    {
        public const string Model = "DS-2DF883615X-AELW";

        public static Guid EntityType = Guid.Parse( "{16146561-DCFD-4D1F-8564-B0C889FD672B}" );

        public override string Manufacturer
        {
            get
            {
                return "HIKVision";
            }
        }

        public override string ModelName
        {
            get
            {
                return Model;
            }
        }

        public HIKDS2DF883615XAELWONVIF()
        {
            Name = Model;
            EntityTypeId = EntityType;

            ZoomCoefficentC = -0.1002098711;
            ZoomCoefficentB = 0.0047946852;
            ZoomCoefficentA = -0.0000050371843879;

            MaxTilt = 20;
            MinTilt = -90;

            // CameraControlCommand casts CommandId straight to HIKVisionDayNightCommands. Each
            // CommandId here must therefore equal the numeric value of the member named in its
            // Key, or the wrong action runs.
            CameraCommands = new List<CameraCommandItem>
                             {
                                 new CameraCommandItem
                                 {
                                     Index = 1, CommandId = 1, Key = nameof(HIKVisionDayNightCommands.WiperOn)
                                 },

                                 new CameraCommandItem
                                 {
                                     Index = 2, CommandId = 2, Key = nameof(HIKVisionDayNightCommands.WiperOff)
                                 },
                                 new CameraCommandItem
                                 {
                                     Index = 3, CommandId = 3, Key = nameof(HIKVisionDayNightCommands.Day)
                                 },

                                 new CameraCommandItem
                                 {
                                     Index = 4, CommandId = 4, Key = nameof(HIKVisionDayNightCommands.Night)
                                 },

                                 new CameraCommandItem
                                 {
                                     Index = 5, CommandId = 5, Key = nameof(HIKVisionDayNightCommands.DayNightAuto)
                                 }
                             };
        }

        /// <summary>
        /// Does nothing when no control target is bound. Otherwise each command awaits one call on
        /// ControlTarget and ignores its bool result. An id that matches no case falls through the
        /// switch and sends nothing.
        /// </summary>
        protected override async Task CameraControlCommand( CameraControlCommand command )
        {
            if ( ControlTarget == null )
            {
                return;
            }

            switch ( (HIKVisionDayNightCommands)command.CommandId )
            {
                case HIKVisionDayNightCommands.WiperOn:
                    // The wiper is driven through aux strings, while the three day and night modes
                    // below are sent as preset tokens.
                    await ControlTarget.SendAux( "tt:Wiper|On" );
                    break;
                case HIKVisionDayNightCommands.WiperOff:
                    await ControlTarget.SendAux( "tt:Wiper|Off" );
                    break;
                case HIKVisionDayNightCommands.Day:
                    await ControlTarget.SendPreset( "39" );
                    break;
                case HIKVisionDayNightCommands.Night:
                    await ControlTarget.SendPreset( "40" );
                    break;
                case HIKVisionDayNightCommands.DayNightAuto:
                    await ControlTarget.SendPreset( "46" );
                    break;
            }
        }
    }
}
