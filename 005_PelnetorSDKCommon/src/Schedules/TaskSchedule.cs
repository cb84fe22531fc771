using System;
using System.Collections.Generic;
using System.Linq;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Schedules
{
    /// <summary>
    /// A date range, time window and repeat pattern. Operation decides whether a match means
    /// active, or whether an Exclude schedule inverts the result.
    /// </summary>
    public class TaskSchedule : ITaskSchedule, ICloneable, IEntityRequiredType
    {
        /// <summary>
        /// Gets/sets the cached sun times
        /// </summary>
        internal SunRiseSetTimes CachedSunTimes;

        /// <summary>
        /// Gets/sets the Id for this schedule.
        /// </summary>
        public Guid Id { get; set; }

        /// <summary>
        /// Gets/sets the description for this schedule.
        /// </summary>
        public string Description { get; set; }

        /// <summary>
        /// Gets/sets the check type for the schedule
        /// </summary>
        public TaskScheduleCheckType CheckType { get; set; }

        /// <summary>
        /// Gets/sets the number of minutes to offset the sun rise/set times
        /// </summary>
        public TimeSpan DayNightOffset { get; set; }

        /// <summary>
        /// Gets/sets the start time for this schedule.
        /// </summary>
        public TimeSpan StartTime { get; set; }

        /// <summary>
        /// Gets/sets the finish time for this schedule.
        /// </summary>
        public TimeSpan FinishTime { get; set; }

        /// <summary>
        /// Gets/sets the beginning date for this schedule.
        /// </summary>
        public DateTime BeginDate { get; set; }

        /// <summary>
        /// Gets/sets the ending date for this schedule.
        /// </summary>
        public DateTime EndDate { get; set; }

        /// <summary>
        /// Gets/sets the type of the repeat to be applied e.g. daily, weekly, monthly, etc.
        /// </summary>
        public ScheduleRepeatMode RepeatMode { get; set; }

        /// <summary>
        /// Gets/sets the list of days that repeats will happen e.g. Sunday, Monday, etc.
        /// </summary>
        public List<int> Days { get; set; }

        /// <summary>
        /// Gets/sets whether scheduling is enabled
        /// </summary>
        public bool Enabled { get; set; }

        /// <summary>
        /// Gets/sets the operation to perform when checking IsLive
        /// </summary>
        public TaskScheduleOperation Operation { get; set; }

        /// <summary>
        /// The default start time for a new schedule
        /// </summary>
        public static TimeSpan DefaultStartTime = TimeSpan.FromHours(6);

        /// <summary>
        /// The default finish time for a new schedule
        /// </summary>
        public static TimeSpan DefaultFinishTime = new TimeSpan(23, 59, 0);

        /// <summary>
        /// Initialises a new instance of the ScheduleType class.
        /// </summary>
        public TaskSchedule()
        {
            Id = Guid.NewGuid();
            Days = new List<int>();
            StartTime = DefaultStartTime;
            FinishTime = DefaultFinishTime;
            BeginDate = DateTime.UtcNow.Date;
            EndDate = DateTime.MaxValue.Date;
            CheckType = TaskScheduleCheckType.Time;
            RepeatMode = ScheduleRepeatMode.None;
            Operation = TaskScheduleOperation.Active;
            Description = "New Schedule";
            Enabled = true;
        }

        /// <summary>
        /// Checks whether this schedule is live at the specified time.
        /// </summary>
        /// <param name="utcDateTime">Date and time to check.</param>
        /// <param name="location">Latitude/Longitude location</param>
        /// <returns>True if the schedule is live.</returns>
        public bool IsLive(DateTime utcDateTime, IGeoCoordinate location)
        {
            // A disabled schedule always reports live. DateTimeRestriction filters disabled
            // schedules out before calling this.
            if (!Enabled)
                return true;

            var localTime = utcDateTime.ToLocalTime();

            // Begin and end are compared as local dates. A value at UTC midnight can land on the
            // previous or next local day.
            var localBegin = BeginDate.ToLocalTime().Date;
            var localEnd = EndDate.ToLocalTime().Date;

            // Every failed check returns true only for an Exclude schedule, so Exclude turns each
            // match into a miss and the reverse.
            if (localTime.Date < localBegin || localTime.Date > localEnd)
                return Operation == TaskScheduleOperation.Exclude;

            if (CheckType == TaskScheduleCheckType.Time)
            {
                // This window crosses midnight, e.g. 22:00 to 06:00. Only times strictly between
                // 06:00 and 22:00 fail.
                if (StartTime > FinishTime)
                {
                    if (localTime.TimeOfDay < StartTime && localTime.TimeOfDay > FinishTime)
                        return Operation == TaskScheduleOperation.Exclude;
                }
                else if (StartTime == FinishTime)
                {
                    // Equal start and finish means the window runs from that time until midnight.
                    if (localTime.TimeOfDay < StartTime)
                        return Operation == TaskScheduleOperation.Exclude;
                }
                else
                {
                    // Both bounds are inclusive. With the defaults 06:00 to 23:59, 23:59:00
                    // matches but 23:59:30 does not.
                    if (localTime.TimeOfDay < StartTime || localTime.TimeOfDay > FinishTime)
                        return Operation == TaskScheduleOperation.Exclude;
                }
            }
            else
            {
                // Schedule is based on day or night
                var offset = localTime.Subtract(utcDateTime); 
                // Local offset from UTC in hours, e.g. 1.0 at UTC+1. It feeds the sun calculation
                // and is part of the cache key.
                var hoursOffset = offset.TotalHours;

                // Sun times are recalculated only when none are cached or when the UTC date, UTC
                // offset or location differs.
                if (CachedSunTimes == null || CachedSunTimes.Date != utcDateTime.Date || Math.Abs(CachedSunTimes.UtcOffset - hoursOffset)>double.Epsilon || !CachedSunTimes.Coordinate.Equals(location))
                    CachedSunTimes =SunRiseSetTimes.ForDate(utcDateTime, location,(CheckType == TaskScheduleCheckType.DayWithWideningTwilight || CheckType == TaskScheduleCheckType.NightWithWideningTwilight),hoursOffset);

                var offsetDNO = DayNightOffset;
                    // The offset is negated when sunset comes before sunrise. ToString applies the
                    // same rule so the times it shows match this check.
                    if(CachedSunTimes.Sunset < CachedSunTimes.Sunrise)
                      offsetDNO = -offsetDNO ;
                
                var inDayTime = false;
                if (CheckType == TaskScheduleCheckType.Day || CheckType==TaskScheduleCheckType.DayWithWideningTwilight)
                {
                    // Day is strictly after sunrise+offset and before sunset-offset, so a
                    // 30-minute offset trims 30 minutes from each end.
                    inDayTime = (CachedSunTimes.Sunrise.Add(offsetDNO) < utcDateTime &&
                                 CachedSunTimes.Sunset.Add(-offsetDNO) > utcDateTime);
                }
                else
                {
                    // Night uses the same shifted bounds, compared in UTC. An instant exactly on a
                    // bound counts as neither day nor night.
                    inDayTime = (CachedSunTimes.Sunset.Add(-offsetDNO) < utcDateTime ||
                                 CachedSunTimes.Sunrise.Add(offsetDNO) > utcDateTime);
                }

                if (inDayTime == false)
                    return Operation == TaskScheduleOperation.Exclude;
            }

            // Daily mode and any mode not listed need only the date and time checks above.
            switch (RepeatMode)
            {
                case ScheduleRepeatMode.None:
                    // A one-off schedule matches only on its local begin date.
                    if (localTime.Date != localBegin)
                        return Operation == TaskScheduleOperation.Exclude;
                    break;
                case ScheduleRepeatMode.Weekly:
                case ScheduleRepeatMode.Monthly:
                    if (IsTodayInDays(localTime) == false)
                        return Operation == TaskScheduleOperation.Exclude;
                    break;
            }

            return Operation != TaskScheduleOperation.Exclude;
        }

        /// <summary>
        /// Checks the time is valid for the Days (and RepeatMode)
        /// </summary>
        /// <param name="time">Time to check</param>
        /// <returns>True if valid, else false</returns>
        private bool IsTodayInDays(DateTime time)
        {
            // A weekly or monthly schedule with no days never matches.
            if (Days == null || !Days.Any())
                return false;

            switch (RepeatMode)
            {
                case ScheduleRepeatMode.Weekly:
                    // Weekly days use DayOfWeek numbers, 0 for Sunday to 6 for Saturday. Values
                    // outside 0-6 never match.
                    if (Days.Exists(d => d == (int)time.DayOfWeek && d >= 0 && d <= 6))
                        return true;
                    break;
                case ScheduleRepeatMode.Monthly:
                    // Monthly days are days of the month. A day such as 31 never matches in
                    // shorter months.
                    if (Days.Exists(d => d == time.Day))
                        return true;
                    break;
            }

            return false;
        }

        /// <inheritdoc />
        public override string ToString()
        {
            var repeatData = "";
            if (Days != null)
            {
                if (RepeatMode == ScheduleRepeatMode.Monthly || RepeatMode == ScheduleRepeatMode.Weekly)
                {
                    repeatData = $" days {(RepeatMode == ScheduleRepeatMode.Weekly ? string.Join(",", Days.Cast<DayOfWeek>().ToArray()) : string.Join(",", Days.ToArray()))}";
                }
            }

            var timeSchedule = $"between {StartTime:hh\\:mm} & {FinishTime:hh\\:mm}";
            if (CheckType != TaskScheduleCheckType.Time)
            {
                var offsetDNO = DayNightOffset;
                // Before IsLive has cached sun times, only the check type is shown.
                if (CachedSunTimes != null && CachedSunTimes.Sunset < CachedSunTimes.Sunrise)
                    offsetDNO = -offsetDNO;
                timeSchedule = CachedSunTimes != null
                    ? $"during {CheckType} [Sun rise {CachedSunTimes.Sunrise.Add(offsetDNO)} : Sun set {CachedSunTimes.Sunset.Add(-offsetDNO)}]"
                    : $"during {CheckType}";

            }
            return
                $"Run {RepeatMode}, active {Operation} -{repeatData} from {BeginDate.ToLocalTime():dd-MMM-yy} until {EndDate.ToLocalTime():dd-MMM-yy}, {timeSchedule}.";
        }

        #region ICloneable

        /// <summary>
        /// Clone this object.
        /// </summary>
        /// <returns>Clone of this object.</returns>
        public object Clone()
        {
            // Days is copied so clones do not share the list. The cached sun times object stays
            // shared.
            var c = (TaskSchedule)MemberwiseClone();

            c.Days = new List<int>(Days);
            return c;
        }

        #endregion
    }
}
