/*
 * Gives the current time as UTC and converts between DateTime and a double count of seconds since
 * the Unix epoch, in UTC.
 */
using System;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    public class GalvazaClock : IClock
    {
        public DateTime Now => DateTime.UtcNow;

        public static DateTime FromSystemEpoch(double milliseconds)
        {
            // The argument is added as seconds, so 90 gives one and a half minutes past the epoch.
            return new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc).AddSeconds(milliseconds);
        }

        public static double ToSystemEpoch(DateTime value)
        {
            return (value - new DateTime(1970, 1, 1, 0, 0, 0, DateTimeKind.Utc)).TotalSeconds;
        }
    }
}
