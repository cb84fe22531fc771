/*
 * Numeric helpers that convert speeds to and from metres per second and measure the angular gap
 * between two headings in degrees.
 */
using System;
using Pelnetor.SDK.Common.Enums;

namespace Pelnetor.SDK.Common.Extensions
{
    public static class DoubleExtensions
    {
        /// <summary>
        /// Multiplies by the factor for the target unit, so 10 m/s becomes 36 km/h; MetresPerSecond
        /// and any unlisted unit return the input unchanged.
        /// </summary>
        public static double FromMetresPerSecondToSpeedUnit(this double speedMetresPerSecond, SpeedUnits speedUnit)
        {
            switch (speedUnit)
            {
                case SpeedUnits.KilometresPerHour:
                    return speedMetresPerSecond * 3.6;
                case SpeedUnits.MilesPerHour:
                    return speedMetresPerSecond * 2.2369362920544;
                case SpeedUnits.Knots:
                    return speedMetresPerSecond * 1.9438444924574;
                case SpeedUnits.MetresPerSecond:
                    return speedMetresPerSecond;
                default:
                    return speedMetresPerSecond;
            }
        }

        public static double ToMetresPerSecondFromSpeedUnit(this double  speedInSpeedUnits, SpeedUnits speedUnit)
        {
            switch (speedUnit)
            {
                case SpeedUnits.KilometresPerHour:
                    // These factors are the reciprocals of the ones in
                    // FromMetresPerSecondToSpeedUnit, so a round trip returns roughly the original
                    // value.
                    return speedInSpeedUnits * 0.27777777777778;
                case SpeedUnits.MilesPerHour:
                    return speedInSpeedUnits * 0.44704;
                case SpeedUnits.Knots:
                    return speedInSpeedUnits * 0.51444444444;
                case SpeedUnits.MetresPerSecond:
                    return speedInSpeedUnits;
                default:
                    return speedInSpeedUnits;
            }
        }

        public static double AngleBetweenInDegrees(this double startAngle, double endAngle)
        {
            // Folds the difference so that headings within 0 to 360 give a result from 0 to 180:
            // 350 and 10 differ by 340, which is reported as 20.
            var angle = Math.Abs(startAngle - endAngle);
            if (angle > 180)
            {
                angle = 360 - angle;
            }
            return angle;
        }
    }
}
