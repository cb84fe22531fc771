/*
 * A Panasonic ONVIF driver that keeps the ONVIFIO behaviour and uses the same zoom coefficients as
 * the WV-SUD638 x45 driver. It also changes several inherited motion settings.
 */
namespace Pelnetor.CameraProvider.Common.Panasonic
{
    using System;
    using Pelnetor.CameraProvider.Common.ONVIF;

    public class PanasonicWVSW598AONVIF : ONVIFIO
    {
        public static Guid EntityType = new Guid("{4E2F59E4-97B3-4E25-A22B-CD15BDCAB4CA}");

        public const string Model = "WV-SW598A";

        public override string Manufacturer => "Panasonic";

        public override string ModelName => Model;

        public PanasonicWVSW598AONVIF()
        {
            this.Name = Model;
            this.EntityTypeId = EntityType;
            this.ZoomCoefficentC = -0.00433329520814522;
            this.ZoomCoefficentB = 0.00328276732794125;
            this.ZoomCoefficentA = -0.00000312816374377176;

            // Of the two Panasonic drivers, only this one changes these base settings, starting by
            // turning off position queries; the other keeps the inherited values.
            this.CanQueryPosition = false;
            this.TiltOffset = 90;
            this.MinimumDelay = 500;
            this.MechanicalDelay = 800;
            this.PanSpeed = 60;
        }
    }
}
