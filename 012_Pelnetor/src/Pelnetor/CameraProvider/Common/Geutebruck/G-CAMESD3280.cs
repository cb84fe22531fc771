/*
 * Defines two PTZ camera models over ONVIFIO that differ only in their tuning values. Each
 * constructor sets the name and entity type, three zoom coefficients, tilt limits, pan speed 180,
 * mechanical delay 250, and an OnvifPTZConfiguration with a zoom range of 0 to 1. The first model
 * allows tilt from 0 to 90 and inverts tilt. The second allows tilt from -90 to 0 and does not
 * invert it.
 */
namespace Pelnetor.CameraProvider.Common.Geutebruck
{
    using System;

    using Pelnetor.CameraProvider.Common.ONVIF;

    public class GCAMESD3280 : ONVIFIO
    {
        public const string Model = "G-CAM/ESD-3280 30x";

        public static Guid EntityType = Guid.Parse("{B421E635-902D-453E-A2EB-2610CD206335}");

        public override string Manufacturer
        {
            get
            {
                return "Geutebruck";
            }
        }

        public override string ModelName
        {
            get
            {
                return Model;
            }
        }

        public GCAMESD3280()
        {
            Name = Model;
            EntityTypeId = EntityType;

            // These are the zoom coefficients for this model. Each model in this file sets its own
            // group of three, and the values belong together.
            ZoomCoefficentC = 1.833433087E-01;
            ZoomCoefficentB = 5.469474E-03;
            ZoomCoefficentA = -9.14455050085758E-06;

            MinTilt = 0;
            MaxTilt = 90;
            PanSpeed = 180;
            MechanicalDelay = 250;

            // Only this model sets InvertTilt, paired with its 0 to 90 tilt range.
            InvertTilt = true;

            // Zoom is limited to 0 to 1. Pan and tilt limits keep the configuration's defaults.
            ONVIFPTZConfiguration = new OnvifPTZConfiguration()
                                    {
                                        MinZoom = 0,
                                        MaxZoom = 1
                                    };
        }
    }

    public class GCAMESD4620 : ONVIFIO
    {
        public const string Model = "G-CAM/ESD-4620 40x";

        public static Guid EntityType = Guid.Parse("{D471129E-10FA-47BB-B7CA-1D54103432AE}");

        public override string Manufacturer
        {
            get
            {
                return "Geutebruck";
            }
        }

        public override string ModelName
        {
            get
            {
                return Model;
            }
        }

        public GCAMESD4620()
        {
            Name = Model;
            EntityTypeId = EntityType;

            ZoomCoefficentC = 2.010089538E-01;
            ZoomCoefficentB = 6.117371E-03;
            ZoomCoefficentA = -1.09886106736527E-05;

            // This tilt range mirrors the other model's 0 to 90, but InvertTilt is left unset.
            MinTilt = -90;
            MaxTilt = 0;
            PanSpeed = 180;
            MechanicalDelay = 250;

            ONVIFPTZConfiguration = new OnvifPTZConfiguration()
                                    {
                                        MinZoom = 0,
                                        MaxZoom = 1
                                    };
        }
    }
}
