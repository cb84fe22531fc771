/*
 * Defines a camera model over ONVIFIO with its own zoom coefficients, tilt limits of -10 to 90, a
 * maximum field of view of 61.2 and position queries turned off. It overrides AdjustTarget to
 * reverse the pan direction before the target is used.
 */
namespace Pelnetor.CameraProvider.Common.Honeywell
{
    using System;

    using Pelnetor.CameraProvider.Common.ONVIF;
    using Pelnetor.Core.Common.Cameras;
    using Pelnetor.SDK.Common.Core;

    public class HDZ302LIKONVIF : ONVIFIO
    {
        public const string Model = "HDZ302LIK";

        public static Guid EntityType = Guid.Parse("{AADDF059-E019-4035-8CB3-1F3CFF5C9EF6}");

        public override string Manufacturer
        {
            get
            {
                return "Honeywell";
            }
        }

        public override string ModelName
        {
            get
            {
                return Model;
            }
        }



        /// <summary>
        /// Casts a Clone of the input back to SphericalCoordinate and negates Pan on that object
        /// before returning it. For example, a pan of 30 becomes -30, and the other fields keep
        /// whatever the clone carries.
        /// </summary>
        protected override SphericalCoordinate AdjustTarget(SphericalCoordinate adjustedTarget)
        {
            var s = (SphericalCoordinate) adjustedTarget.Clone();
            s.Pan = s.Pan * -1;
            return s;
        }

        public HDZ302LIKONVIF()
        {
            Name = Model;
            EntityTypeId = EntityType;

            ZoomCoefficentC = -8.03184919478851E-02;
            ZoomCoefficentB = 4.76194270634058E-03;
            ZoomCoefficentA = -4.58511882620074E-06;

            CanQueryPosition = false;
            MaxFieldOfView = 61.2;

            MinTilt = -10;
            MaxTilt = 90;
        }
    }
}
