/*
 * Defines a SightLogix driver model that sets its identity, zeroes all three zoom coefficients,
 * and gives the base a Range of 195, a FieldOfView of 37.5 and a slave media profile.
 */
using System;

namespace Pelnetor.CameraProvider.Common.SightLogix.Models
{
    public class SightSensorTC : SightLogixCameraDriver
    {
        public const string Model = "SightSensor TC";

        public static Guid EntityType = new Guid("{598DE531-D471-48E1-BA97-61EB5D04E406}");

        public override string Manufacturer => "SightLogix";
        public override string ModelName => Model;

        public SightSensorTC() : base()
        {
            Name = Model;
            EntityTypeId = EntityType;
            ZoomCoefficentC = 0;
            ZoomCoefficentB = 0;
            ZoomCoefficentA = 0;
            Range = 195;
            FieldOfView = 37.5;
            HasSlaveMediaProfile = true;
        }
    }
}
