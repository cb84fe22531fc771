/*
 * Computes the sunrise and sunset instants for one calendar day at one coordinate, using solar
 * position series in Julian centuries. ForDate turns the date into a Julian day and asks
 * CalcSunriseSet once for sunrise and once for sunset. It converts each result into a UTC DateTime
 * through ConvertToDate. CalcSunriseSet works from the sun's hour angle, which becomes NaN when
 * the sun does not cross the chosen zenith that day; it then searches neighbouring days for the
 * nearest event and marks the result as missing. Every helper is static, so calls share no state.
 */
using System;
using Pelnetor.SDK.Common.Extensions;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    public class SunRiseSetTimes
    {
        public DateTime Date { get; private set; }
        public IGeoCoordinate Coordinate { get; private set; }
        /// <summary>
        /// Stored as passed; ForDate uses it only to pick the calendar day and never shifts Sunrise
        /// or Sunset by it.
        /// </summary>
        public double UtcOffset { get; set; }
        public bool UseCivil { get; set; }
        /// <summary>
        /// A UTC DateTime. When HasSunrise is false it holds the time from the nearest day on which
        /// CalcSunriseSet found a sunrise.
        /// </summary>
        public DateTime Sunrise { get; private set; }
        public DateTime Sunset { get; private set; }
        public bool HasSunrise { get; private set; }
        public bool HasSunset { get; private set; }

        /// <summary>
        /// Builds a result from times that are already known. The coordinate is a fresh
        /// GeoCoordinate, UseCivil is false, and HasSunrise and HasSunset keep their default of
        /// false.
        /// </summary>
        internal SunRiseSetTimes(DateTime date, double utcOffset, DateTime sunrise,
            DateTime sunset)
        {
            Date = date.Date;
            UtcOffset = utcOffset;
            Sunrise = sunrise;
            Sunset = sunset;
            Coordinate = new GeoCoordinate();
        }

        private SunRiseSetTimes()
        {
        }

        /// <summary>
        /// civil selects the 96 degree zenith in CalcHourAngleSunrise instead of 90.833; timeOffset
        /// is in hours.
        /// </summary>
        public static SunRiseSetTimes ForDate(DateTime date, IGeoCoordinate coordinate,
            bool civil = false, double timeOffset = 0)
        {
            var result = new SunRiseSetTimes
            {
                Date = date.Date,
                Coordinate = coordinate,
                UseCivil = civil,
                UtcOffset = timeOffset
            };

            // Adding the offset picks the local calendar day: 23:00 on the 1st with timeOffset 2
            // becomes the 2nd. Beyond that the time of day is ignored, because only year, month
            // and day reach GetJulianDay.
            var sourceDate = date.AddHours(timeOffset);
            var year = sourceDate.Year;
            var month = sourceDate.Month;
            var day = sourceDate.Day;

            var julianDay = GetJulianDay(year, month, day);

            // The event is computed with an offset of 0, so TimeMinutes counts minutes after UTC
            // midnight of its Julian day.
            var eventTime = CalcSunriseSet(civil, true, julianDay, coordinate.Latitude, coordinate.Longitude, 0);
            result.Sunrise = ConvertToDate(eventTime.TimeMinutes, eventTime.JulianDay);
            result.HasSunrise = eventTime.HasEvent;

            var eventTime2 = CalcSunriseSet(civil, false, julianDay, coordinate.Latitude, coordinate.Longitude, 0);
            result.Sunset = ConvertToDate(eventTime2.TimeMinutes, eventTime2.JulianDay);
            result.HasSunset = eventTime2.HasEvent;

            return result;
        }

        /// <summary>
        /// Converts a calendar date to its Julian day at 0h. Example: 2000-01-01 becomes year 1999,
        /// month 13; a = 19 and b = -13; 2452653 + 428 + 1 - 13 - 1524.5 = 2451544.5.
        /// </summary>
        private static double GetJulianDay(int year, int month, int day)
        {
            if (month <= 2)
            {
                year -= 1;
                month += 12;
            }

            var a = Math.Floor(year / 100.0);
            // b is the century correction and is applied to every date, so input is treated as a
            // Gregorian date.
            var b = 2 - a + Math.Floor(a / 4.0);

            return Math.Floor(365.25 * (year + 4716)) + Math.Floor(30.6001 * (month + 1)) + day + b - 1524.5;
        }

        /// <summary>
        /// Returns the event time in minutes after UTC midnight for Julian day jd, or NaN when the
        /// hour angle is NaN. Each degree of longitude plus hour angle moves the time by four
        /// minutes, and the equation of time shifts it further.
        /// </summary>
        private static double CalcSunriseSetUTC(bool civil, bool sunrise, double jd,
            double latitude, double longitude)
        {
            var t = CalcTimeJulianCent(jd);
            var eqTime = CalcEquationOfTime(t);
            var solarDec = CalcSunDeclination(t);
            var hourAngle = CalcHourAngleSunrise(latitude, solarDec, civil);

            if (!sunrise)
            {
                hourAngle = -hourAngle;
            }

            var delta = longitude + hourAngle.ToDegrees();
            // Example: longitude 0 and an hour angle of 90 degrees give 720 - 360 = 360 minutes,
            // less eqTime; a sunset with the negated angle gives 1080, less eqTime.
            return 720 - 4.0 * delta - eqTime; //in minutes
        }

        /// <summary>
        /// Finds one event for day jd and returns its minutes and Julian day. HasEvent tells
        /// whether that day itself had the event.
        /// </summary>
        private static EventTime CalcSunriseSet(bool civil, bool sunrise, double jd,
            double latitude, double longitude, double timeOffset)
        {
            double julianday;

            //first pass to approximate sunrise
            var timeUtc = CalcSunriseSetUTC(civil, sunrise, jd, latitude, longitude);
            // The second pass recomputes the sun's position at the first estimate, jd plus timeUtc
            // as a fraction of a 1440 minute day. Only this refined value is used.
            var newTimeUtc = CalcSunriseSetUTC(civil, sunrise, jd + timeUtc / 1440.0, latitude, longitude);

            if (IsNumber(newTimeUtc))
            {
                //if succeeded...
                julianday = jd;
                var timeLocal = newTimeUtc + timeOffset * 60.0;

                if (timeLocal >= 0 && timeLocal < 1440)
                {
                    return new EventTime
                    {
                        JulianDay = julianday,
                        TimeMinutes = timeLocal,
                        HasEvent = true
                    };
                }

                // Out of range times are moved by whole days into 0 to 1440, and the day moves the
                // opposite way. Example: -30 minutes becomes 1410, with julianday one less.
                int increment = (timeLocal < 0) ? 1 : -1;
                while ((timeLocal < 0) || (timeLocal >= 1440))
                {
                    timeLocal += increment * 1440;
                    julianday -= increment;
                }
                return new EventTime
                {
                    JulianDay = julianday,
                    TimeMinutes = timeLocal,
                    HasEvent = true
                };
            }
            
            //no sunrise/set found
            var doy = CalcDayofYearFromJulianDay(jd);

            // Above 66.4 degrees north between days 80 and 266, or below 66.4 south outside days
            // 83 to 263, sunrise searches back and sunset forward. Elsewhere sunrise searches
            // forward and sunset back.
            if (((latitude > 66.4) && (doy > 79 && doy < 267)) ||
                ((latitude < -66.4) && (doy < 83 || doy > 263)))
            {
                CalcJulianDayofNextPrevRiseSet(!sunrise, civil, sunrise, jd, latitude,
                    longitude, timeOffset, out julianday, out timeUtc);
            }
            else
            {
                CalcJulianDayofNextPrevRiseSet(sunrise, civil, sunrise, jd, latitude,
                    longitude, timeOffset, out julianday, out timeUtc);
            }

            // TimeMinutes here is the refined UTC time on the found day; unlike the success path,
            // it is not wrapped into 0 to 1440.
            return new EventTime
            {
                JulianDay = julianday,
                TimeMinutes = timeUtc,
                HasEvent = false
            };
        }

        /// <summary>
        /// Day of year from month and day. Example: 1 March in a common year gives floor(825 / 9) =
        /// 91 and s = 2, so 91 - 2 + 1 - 30 = 60.
        /// </summary>
        private static double CalcDayofYearFromJulianDay(double jd)
        {
            var date = CalcDateFromJulianDay(jd);

            var s = IsLeapYear(date.Year) ? 1 : 2;
            return Math.Floor((275 * date.Month) / 9.0) - s * Math.Floor((date.Month + 9) / 12.0) + date.Day - 30;
        }

        /// <summary>
        /// Reverses GetJulianDay for the calendar part. The day fraction f is added to day and then
        /// dropped by the int cast. Example: 2451544.5 gives z = 2451545, alpha = 15, A = 2451558,
        /// C = 6715 and E = 14, so 2000-01-01.
        /// </summary>
        private static DateTime CalcDateFromJulianDay(double jd)
        {
            var z = Math.Floor(jd + 0.5);
            var f = (jd + 0.5) - z;
            double A;

            // Julian days below 2299161 skip the century correction and are read as Julian
            // calendar dates.
            if (z < 2299161.0)
            {
                A = z;
            }
            else
            {
                var alpha = Math.Floor((z - 1867216.25) / 36524.25);
                A = z + 1 + alpha - Math.Floor(alpha / 4);
            }

            var B = A + 1524;
            var C = Math.Floor((B - 122.1) / 365.25);
            var D = Math.Floor(365.25 * C);
            var E = Math.Floor((B - D) / 30.6001);
            var day = B - D - Math.Floor(30.6001 * E) + f;
            var month = (E < 14) ? E - 1 : E - 13;
            var year = (month > 2) ? C - 4716 : C - 4715;

            return new DateTime((int)year, (int)month, (int)day);
        }

        /// <summary>
        /// Steps julianDay one day at a time in the given direction until the hour angle exists. It
        /// then refines at the event time found, stepping again while that value is NaN. The loops
        /// end only on a day that has the event; the outputs are that day and its refined UTC
        /// minutes.
        /// </summary>
        private static void CalcJulianDayofNextPrevRiseSet(bool next, bool civil, bool sunrise,
            double jd, double latitude, double longitude, double timeOffset, out double julianDay, out double timeUtc)
        {
            julianDay = jd;
            double increment = next ? 1 : -1;

            var utcTime = CalcSunriseSetUTC(civil, sunrise, julianDay, latitude, longitude);

            while (!IsNumber(utcTime))
            {
                julianDay += increment;
                utcTime = CalcSunriseSetUTC(civil, sunrise, julianDay, latitude, longitude);
            }

            // timeOffset is 0 from every caller in this class, so timeLocal equals utcTime.
            var timeLocal = utcTime + (timeOffset * 60.0);

            timeUtc = CalcSunriseSetUTC(civil, sunrise, julianDay + timeLocal / 1440.0, latitude, longitude);

            while (!IsNumber(timeUtc))
            {
                julianDay = julianDay + increment;
                timeUtc = CalcSunriseSetUTC(civil, sunrise, julianDay + timeLocal / 1440.0, latitude, longitude);
            }
        }

        /// <summary>
        /// Splits event minutes into hour, minute and second, rounding to the nearest second and
        /// carrying into minute, hour and day. Example: 390.6 minutes gives 06:30 with 36
        /// seconds.
        /// </summary>
        private static DateTime ConvertToDate(double minutes, double jd)
        {
            var julianday = jd;
            var timeUTC = minutes / 60;
            var hour = Math.Floor(timeUTC);
            var tmp = 60.0 * (timeUTC - Math.Floor(timeUTC));
            var minute = Math.Floor(tmp);
            var second = Math.Floor((60.0 * (tmp - Math.Floor(tmp))) + 0.5);
            minute = minute + (second >= 60 ? 1 : 0);
            second = second >= 60 ? second - 60 : second;

            if (minute >= 60)
            {
                minute -= 60;
                hour += 1;
            }

            if (hour > 23)
            {
                hour -= 24;
                julianday += 1;
            }

            // Negative minutes give a negative hour. Example: -30 minutes yields hour -1 and
            // minute 30, which becomes 23:30 on the previous day.
            if (hour < 0)
            {
                hour += 24;
                julianday -= 1;
            }

            // The seconds are added after any full minute was carried out of them.
            return CalcDayFromJd(julianday).Add(new TimeSpan((int)hour, (int)minute, (int)second));
        }

        /// <summary>
        /// Uses the same arithmetic as CalcDateFromJulianDay but returns midnight with
        /// DateTimeKind.Utc; ConvertToDate then adds the time of day to it.
        /// </summary>
        private static DateTime CalcDayFromJd(double jd)
        {
            var z = Math.Floor(jd + 0.5);
            var f = (jd + 0.5) - z;
            double A;

            if (z < 2299161.0)
            {
                A = z;
            }
            else
            {
                var alpha = Math.Floor((z - 1867216.25) / 36524.25);
                A = z + 1 + alpha - Math.Floor(alpha / 4);
            }

            var B = A + 1524;
            var C = Math.Floor((B - 122.1) / 365.25);
            var D = Math.Floor(365.25 * C);
            var E = Math.Floor((B - D) / 30.6001);
            var day = B - D - Math.Floor(30.6001 * E) + f;
            var month = (E < 14) ? E - 1 : E - 13;
            var year = (month > 2) ? C - 4716 : C - 4715;

            return new DateTime((int)year, (int)month, (int)day, 0, 0, 0, DateTimeKind.Utc);
        }

        /// <summary>
        /// Result of CalcSunriseSet: the Julian day, the minutes past UTC midnight on it, and
        /// whether the event fell on the requested day.
        /// </summary>
        private class EventTime
        {
            public double JulianDay { get; set; }
            public double TimeMinutes { get; set; }
            public bool HasEvent { get; set; }
        }

        private static bool IsLeapYear(int yr)
        {
            return ((yr % 4 == 0 && yr % 100 != 0) || yr % 400 == 0);
        }

        /// <summary>
        /// Only NaN counts as not a number. Math.Acos returns NaN for arguments outside -1 to 1,
        /// which is how a missing event surfaces.
        /// </summary>
        private static bool IsNumber(double inputVal)
        {
            return !double.IsNaN(inputVal);
        }

        /// <summary>
        /// Julian centuries of 36525 days from Julian day 2451545.0; every series below takes this
        /// t.
        /// </summary>
        private static double CalcTimeJulianCent(double jd)
        {
            var t = (jd - 2451545.0) / 36525.0;
            return t;
        }

        /// <summary>
        /// Reduced by whole turns into 0 to 360 degrees. The mean anomaly below stays unreduced
        /// because it only reaches sine functions.
        /// </summary>
        private static double CalcGeomMeanLongSun(double t)
        {
            var l0 = 280.46646 + t * (36000.76983 + 0.0003032 * t);
            while (l0 > 360.0)
            {
                l0 -= 360.0;
            }
            while (l0 < 0.0)
            {
                l0 += 360.0;
            }
            return l0;
        }

        private static double CalcGeomMeanAnomalySun(double t)
        {
            var m = 357.52911 + t * (35999.05029 - 0.0001537 * t);
            return m;
        }

        private static double CalcEccentricityEarthOrbit(double t)
        {
            var e = 0.016708634 - t * (0.000042037 + 0.0000001267 * t);
            return e;
        }

        /// <summary>
        /// Sums sine terms of one, two and three times the mean anomaly, in degrees, as a
        /// correction to the mean longitude.
        /// </summary>
        private static double CalcSunEqOfCenter(double t)
        {
            var m = CalcGeomMeanAnomalySun(t).ToRadians();
            var sinm = Math.Sin(m);
            var sin2M = Math.Sin(m + m);
            var sin3M = Math.Sin(m + m + m);
            var c = sinm * (1.914602 - t * (0.004817 + 0.000014 * t)) + sin2M * (0.019993 - 0.000101 * t) + sin3M * 0.000289;
            return c;
        }

        private static double CalcSunTrueLong(double t)
        {
            var l0 = CalcGeomMeanLongSun(t);
            var c = CalcSunEqOfCenter(t);

            var O = l0 + c;

            return O;
        }

        /// <summary>
        /// Subtracts a fixed term and a term that varies with omega, in degrees, from the true
        /// longitude.
        /// </summary>
        private static double CalcSunApparentLong(double t)
        {
            var o = CalcSunTrueLong(t);

            var omega = 125.04 - 1934.136 * t;
            var lambda = o - 0.00569 - 0.00478 * Math.Sin((omega).ToRadians());
            return lambda;
        }

        /// <summary>
        /// Builds degrees from 23 degrees, 26 arcminutes and the polynomial's arcseconds, each
        /// divided down by 60.
        /// </summary>
        private static double CalcMeanObliquityOfEcliptic(double t)
        {
            var seconds = 21.448 - t * (46.8150 + t * (0.00059 - t * (0.001813)));
            var e0 = 23.0 + (26.0 + (seconds / 60.0)) / 60.0;
            return e0;
        }

        private static double CalcObliquityCorrection(double t)
        {
            var e0 = CalcMeanObliquityOfEcliptic(t);

            var omega = 125.04 - 1934.136 * t;
            var e = e0 + 0.00256 * Math.Cos((omega).ToRadians());
            return e;
        }

        /// <summary>
        /// Declination in degrees is the arcsine of sin(obliquity) times sin(apparent longitude).
        /// </summary>
        private static double CalcSunDeclination(double t)
        {
            var e = CalcObliquityCorrection(t);
            var lambda = CalcSunApparentLong(t);

            var sint = Math.Sin((e).ToRadians()) * Math.Sin(lambda.ToRadians());
            var theta = Math.Asin(sint).ToDegrees();
            return theta;
        }

        /// <summary>
        /// Returns minutes: the series result in radians is converted to degrees and multiplied by
        /// 4, the minutes of time per degree of rotation.
        /// </summary>
        private static double CalcEquationOfTime(double t)
        {
            var epsilon = CalcObliquityCorrection(t);
            var l0 = CalcGeomMeanLongSun(t);
            var e = CalcEccentricityEarthOrbit(t);
            var m = CalcGeomMeanAnomalySun(t);

            var y = Math.Tan((epsilon).ToRadians() / 2.0);
            y *= y;

            var sin2L0 = Math.Sin(2.0 * (l0).ToRadians());
            var sinm = Math.Sin(m.ToRadians());
            var cos2L0 = Math.Cos(2.0 * (l0).ToRadians());
            var sin4L0 = Math.Sin(4.0 * (l0).ToRadians());
            var sin2M = Math.Sin(2.0 * (m).ToRadians());

            var Etime = y * sin2L0 - 2.0 * e * sinm + 4.0 * e * y * sinm * cos2L0
                        - 0.5 * y * y * sin4L0 - 1.25 * e * e * sin2M;

            return (Etime).ToDegrees() * 4.0; // in minutes of time
        }

        /// <summary>
        /// Returns the hour angle in radians for a zenith of 96 or 90.833 degrees; latitude and
        /// declination are given in degrees. When the sun does not reach that zenith, the argument
        /// falls outside -1 to 1 and the result is NaN.
        /// </summary>
        private static double CalcHourAngleSunrise(double lat, double solarDec, bool civil)
        {
            var latRad = (lat).ToRadians();
            var sdRad = (solarDec).ToRadians();

            var HAarg = (Math.Cos((civil ? 96 : 90.833).ToRadians())) / (Math.Cos(latRad) * Math.Cos(sdRad)) - Math.Tan(latRad) * Math.Tan(sdRad);

            var HA = (Math.Acos(HAarg));

            return HA; // in radians (for sunset, use -HA)
        }
    }
}
