/*
 * Date and time helpers that pick a display-range bucket and a time unit, fall back from an unset
 * end time and align times to an interval grid. The three rounding methods share the tick
 * remainder dateTime.Ticks % interval.Ticks, and RoundToNearest delegates to RoundUp or RoundDown.
 */
using System;
using System.Linq;
using Pelnetor.SDK.Common.Enums;

namespace Pelnetor.SDK.Common.Extensions
{
    public static class DateTimeExtensions
    {
        /// <summary>
        /// Maps a span to a bucket from 0 to 6. Whole days of 6 or more give 6, 2 to 5 days give 5
        /// and 1 day gives 4. Spans under a day use whole hours between the times of day: 8 or more
        /// give 3, 3 to 7 give 2, 1 to 2 give 1, otherwise 0. For example, 09:00 to 13:30 is 4
        /// hours, which gives 2.
        /// </summary>
        public static int CalculateDisplayRangeindex(this DateTime startDateTime, DateTime endDateTime,
            TimeSpan definedStartTime = new TimeSpan(), TimeSpan definedEndTime = new TimeSpan())
        {
            var index = 0;
            // A zero TimeSpan counts as not given, so the date's own time of day is used instead.
            var st = definedStartTime == new TimeSpan() ? startDateTime.TimeOfDay : definedStartTime;
            var et = definedEndTime == new TimeSpan() ? endDateTime.TimeOfDay : definedEndTime;

            var daysAmount = (int)endDateTime.Subtract(startDateTime).TotalDays;

            if (daysAmount >= 6)
            {
                index = 6;
            }
            else if (daysAmount >= 2)
            {
                index = 5;
            }
            else if (daysAmount >= 1)
            {
                index = 4;
            }
            else if (daysAmount == 0)
            {
                var hoursBtwn = (int)et.Subtract(st).TotalHours;

                if (hoursBtwn >= 8)
                {
                    index = 3;
                }
                else if (hoursBtwn >= 3)
                {
                    index = 2;
                }
                else if (hoursBtwn >= 1)
                {
                    index = 1;
                }
                else
                {
                    index = 0;
                }
            }

            return index;
        }

        /// <summary>
        /// Tries TimeUnit values from the largest numeric value down and returns the first one that
        /// divides period exactly.
        /// </summary>
        public static TimeUnit GetBestTimeUnit(int period)
        {
            var sortedValues = Enum.GetValues(typeof(TimeUnit)).OfType<TimeUnit>().OrderByDescending(v => (int)v);
            foreach (var value in sortedValues)
            {
                if (period % (int)value == 0)
                {
                    return value;
                }
            }

            return TimeUnit.MillisecondsUnit;
        }

        public static DateTime GetCorrectDateTime(this DateTime endTime, DateTime startTime)
        {
            return endTime == DateTime.MinValue ? startTime : endTime;
        }

        public static DateTime RoundUp(this DateTime dateTime, TimeSpan interval)
        {
            // The outer modulo leaves already aligned times unchanged. With a 15 minute interval,
            // 10:07 gets 15 − 7 = 8 minutes added and becomes 10:15, while 10:00 gets 15 % 15 = 0.
            // The result is built from ticks alone, so its Kind is Unspecified.
            var delta = (interval.Ticks - dateTime.Ticks % interval.Ticks) % interval.Ticks;
            return new DateTime(dateTime.Ticks + delta);
        }
        public static DateTime RoundDown(this DateTime dateTime, TimeSpan interval)
        {
            var delta = dateTime.Ticks % interval.Ticks;
            return new DateTime(dateTime.Ticks - delta);
        }

        public static DateTime RoundToNearest(this DateTime dateTime, TimeSpan interval)
        {
            var delta = dateTime.Ticks % interval.Ticks;
            // An exact midpoint rounds down: 10:07:30 with a 15 minute interval becomes 10:00.
            bool roundUp = delta > interval.Ticks / 2;
            return roundUp ? RoundUp(dateTime, interval) : RoundDown(dateTime, interval);
        }
    }
}
