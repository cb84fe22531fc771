/*
 * Schedule definition combining a daily start and finish time, a date range, a repeat mode with
 * day numbers, a check type with an offset, and an inside or outside operation. IsLive evaluates
 * the schedule for one moment and place.
 */
namespace Pelnetor.SDK.Interfaces.Interfaces
{
    using System;
    using System.Collections.Generic;

    using Pelnetor.SDK.Interfaces.Enums;

    public interface ITaskSchedule : IEntityRequiredType
    {
        Guid Id { get; set; }

        string Description { get; set; }

        TaskScheduleCheckType CheckType { get; set; }

        TimeSpan DayNightOffset { get; set; }

        TimeSpan StartTime { get; set; }
        TimeSpan FinishTime { get; set; }

        DateTime BeginDate { get; set; }
        DateTime EndDate { get; set; }

        ScheduleRepeatMode RepeatMode { get; set; }
        List<int> Days { get; set; }
        bool Enabled { get; set; }
        TaskScheduleOperation Operation { get; set; }

        /// <summary>
        /// Takes a geographic location as well as a time, so the answer can differ by place for the
        /// same instant.
        /// </summary>
        bool IsLive(DateTime time, IGeoCoordinate location);
    }
}
