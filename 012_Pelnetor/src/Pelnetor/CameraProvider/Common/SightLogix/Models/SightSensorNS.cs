/*
 * Defines a SightLogix driver model that sets its identity, zeroes all three zoom coefficients,
 * and gives the base a Range of 595 and a FieldOfView of 12.4.
 */
using System;
using Pelnetor.SDK.Messaging.Messages;

namespace Pelnetor.CameraProvider.Common.SightLogix.Models
{
    public class SightSensorNS : SightLogixCameraDriver
    {
        public const string Model = "SightSensor NS";

        public static Guid EntityType = new Guid("{EB5EB301-F279-462F-B859-AF1E4C1CCEC2}");

        public override string Manufacturer => "SightLogix";
        public override string ModelName => Model;

        public SightSensorNS() : base()
        {
            Name = Model;
            EntityTypeId = EntityType;
            ZoomCoefficentC = 0;
            ZoomCoefficentB = 0;
            ZoomCoefficentA = 0;
            Range = 595;
            FieldOfView = 12.4;
            // Of the three SightLogix models here, this is the only one without a slave media
            // profile.
            HasSlaveMediaProfile = false;
        }
    }
}
