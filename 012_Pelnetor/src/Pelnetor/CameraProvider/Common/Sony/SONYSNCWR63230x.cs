/*
 * Describes the Sony SNC-WR632 30x as a plain ONVIF camera: the class adds nothing to the ONVIF
 * driver but the model name, a fixed entity type id and three zoom coefficients for this model.
 */
using System;

namespace Pelnetor.CameraProvider.Common.Sony
{
    public class SONYSNCWR63230x : ONVIF.ONVIFIO
    {
        public const string Model = "SNC-WR632 30x";

        public static Guid EntityType = new Guid("{81475498-7D98-4BD7-AC1A-1C26AA85F80C}");

        public override string Manufacturer => "Sony";

        public override string ModelName => Model;

        public SONYSNCWR63230x()
        {
            Name = Model;

            EntityTypeId = EntityType;
            ZoomCoefficentC = 0.00132450078623012;
            ZoomCoefficentB = 0.00250085691699808;
            ZoomCoefficentA = -3.62828075796658E-06;
        }
    }
}
