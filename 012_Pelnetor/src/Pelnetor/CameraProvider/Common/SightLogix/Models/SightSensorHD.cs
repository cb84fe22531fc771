/*
 * Defines a SightLogix driver model that sets its identity, zeroes all three zoom coefficients,
 * and gives the base a Range of 100, a FieldOfView of 24 and a slave media profile.
 */
using System;
using Pelnetor.SDK.Messaging.Messages;

namespace Pelnetor.CameraProvider.Common.SightLogix.Models
{
    public class SightSensorHD : SightLogixCameraDriver
    {
        public const string Model = "SightSensor HD";

        public static Guid EntityType = new Guid("{FB1B9F5C-5321-4FA1-8782-9264F7FE77F7}");

        public override string Manufacturer => "SightLogix";
        public override string ModelName => Model;

        public SightSensorHD() : base()
        {
            Name = Model;
            EntityTypeId = EntityType;
            // The NS and TC models also set all three coefficients to zero.
            ZoomCoefficentC = 0;
            ZoomCoefficentB = 0;
            ZoomCoefficentA = 0;
            Range = 100;
            FieldOfView = 24;
            HasSlaveMediaProfile = true;
        }
    }
}
