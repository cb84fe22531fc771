/*
 * A Panasonic ONVIF camera driver that keeps all behaviour of the ONVIFIO base. Its constructor
 * only sets the name, the entity type and three zoom coefficients.
 */
namespace Pelnetor.CameraProvider.Common.Panasonic
{
    using System;
    using Pelnetor.CameraProvider.Common.ONVIF;

    // ReSharper disable once InconsistentNaming
    public class PanasonicWVSUD638x45ONVIF : ONVIFIO
    {
        public static Guid EntityType = new Guid("{DAF675D7-6538-4DAE-B022-E2B0E364A1A5}");

        public const string Model = "WV-SUD638 x45";

        public override string Manufacturer => "Panasonic";

        public override string ModelName => Model;

        public PanasonicWVSUD638x45ONVIF()
        {
            this.Name = Model;
            this.EntityTypeId = EntityType;
            // These three coefficients are the same as those set for the WV-SW598A driver.
            this.ZoomCoefficentC = -0.00433329520814522;
            this.ZoomCoefficentB = 0.00328276732794125;
            this.ZoomCoefficentA = -0.00000312816374377176;
        }
    }
}
