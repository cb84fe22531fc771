/*
 * Describes the Aeron Ranger LR from Silent Sentinel: it reuses the Pelco-D driver of its base
 * class and only fills in the model name, a fixed entity type id and this model's three zoom
 * coefficients.
 */
using System;

namespace Pelnetor.CameraProvider.Common.SilentSentinel
{
    public class AERONRangerLRPelcoD : SilentSentinelPelcoDIO
    {
        public const string Model = "Aeron Ranger LR";

        public static Guid EntityType = new Guid("{61A54F8F-37DB-4733-B384-912276BBE253}");

        public override string Manufacturer => "Silent Sentinel";
        public override string ModelName => Model;

        public AERONRangerLRPelcoD()
        {
            Name = Model;

            EntityTypeId = EntityType;
            ZoomCoefficentC = 0.1043437254;
            ZoomCoefficentB = 0.0072829261;
            ZoomCoefficentA = -1.34822562716333E-05;
        }
    }
}
