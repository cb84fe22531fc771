/*
 * Describes the Dome VR HD ONVIF model as an ONVIFIO camera, setting only its name, entity type
 * and zoom coefficients, with no commands or overrides of its own.
 */
namespace Pelnetor.CameraProvider.Common.Vision360
{
    using System;
    using ONVIF;

    public class Vision360DomeVRHD : ONVIFIO
    {
        public const string Model = "Dome VR HD ONVIF";
        public override string Manufacturer => "360 Vision";
        public override string ModelName => Model;

        public Vision360DomeVRHD()
        {
            this.Name = Model;
            this.EntityTypeId = Vision360DomeVRHD.EntityType;

            this.ZoomCoefficentC = -7.50302276523751;
            this.ZoomCoefficentB = 0.423184659846041;
            this.ZoomCoefficentA = -0.000263509486950519;
        }

        public static Guid EntityType = new Guid("F828FFD9-C8DB-4A13-98BD-BDC448B87059");
    }
}
