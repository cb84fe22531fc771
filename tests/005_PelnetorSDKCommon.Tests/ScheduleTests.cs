/*
 * Checks TaskSchedule.IsLive for weekly and daily windows, windows past midnight, Exclude
 * inversion, and sun-based day and night checks at a London coordinate. It also checks
 * DateTimeRestriction and ScheduledEvent, which decide from schedules, and SimpleICalParser on an
 * in-memory calendar. Window checks build local wall-clock times and convert them to UTC before
 * calling IsLive, so the expected hours hold whatever the host time zone.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Text;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Schedules;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Tests;

/// <summary>J19: schedules, time restrictions, scheduled events and the iCal reader.</summary>
public class ScheduleTests
{
    /// <summary>
    /// Latitude 51.5 north, longitude 0.
    /// </summary>
    private static readonly GeoCoordinate London = new(51.5, 0);

    // Monday 2024-06-17, given in local time as the schedule reads it.
    private static DateTime Local(int day, int hour) => new DateTime(2024, 6, day, hour, 0, 0, DateTimeKind.Local).ToUniversalTime();

    [Fact]
    public void WeeklyTimeWindow_IsLiveOnlyOnItsDaysAndHours_AndExcludeInverts()
    {
        // 17 June 2024 is a Monday and must be live while Tuesday 18 is not, so Days value 1
        // stands for Monday here.
        var schedule = new TaskSchedule
        {
            BeginDate = new DateTime(2024, 1, 1), RepeatMode = ScheduleRepeatMode.Weekly, Days = new List<int> { 1, 3 },
            StartTime = TimeSpan.FromHours(9), FinishTime = TimeSpan.FromHours(17)
        };
        // 10:00 on Monday lies inside 09:00 to 17:00. 18:00 is past the finish, and Tuesday 10:00
        // is on a day not listed.
        Assert.True(schedule.IsLive(Local(17, 10), London));
        Assert.False(schedule.IsLive(Local(17, 18), London));
        Assert.False(schedule.IsLive(Local(18, 10), London));

        // Exclude inverts each answer: Monday 10:00 becomes false and Tuesday 10:00 true.
        schedule.Operation = TaskScheduleOperation.Exclude;
        Assert.False(schedule.IsLive(Local(17, 10), London));
        Assert.True(schedule.IsLive(Local(18, 10), London));

        // A start of 22:00 after a finish of 06:00 wraps past midnight. 23:00 lies inside and noon
        // outside.
        var overnight = new TaskSchedule { BeginDate = new DateTime(2024, 1, 1), RepeatMode = ScheduleRepeatMode.Daily, StartTime = TimeSpan.FromHours(22), FinishTime = TimeSpan.FromHours(6) };
        Assert.True(overnight.IsLive(Local(17, 23), London));
        Assert.False(overnight.IsLive(Local(17, 12), London));
        // This instant is on the day before BeginDate, so it is not live even though 23:00 sits in
        // the overnight window.
        Assert.False(overnight.IsLive(new DateTime(2023, 12, 31, 23, 0, 0, DateTimeKind.Utc), London));
    }

    [Fact]
    public void DaySchedule_FollowsTheSun()
    {
        // On 21 June at London, 12:00 UTC is daylight and 01:00 UTC is dark, so DayTime and
        // NightTime give opposite answers.
        var day = new TaskSchedule { BeginDate = new DateTime(2024, 1, 1), RepeatMode = ScheduleRepeatMode.Daily, CheckType = TaskScheduleCheckType.DayTime };
        Assert.True(day.IsLive(new DateTime(2024, 6, 21, 12, 0, 0, DateTimeKind.Utc), London));
        Assert.False(day.IsLive(new DateTime(2024, 6, 21, 1, 0, 0, DateTimeKind.Utc), London));
        var night = new TaskSchedule { BeginDate = new DateTime(2024, 1, 1), RepeatMode = ScheduleRepeatMode.Daily, CheckType = TaskScheduleCheckType.NightTime };
        Assert.True(night.IsLive(new DateTime(2024, 6, 21, 1, 0, 0, DateTimeKind.Utc), London));
    }

    [Fact]
    public void Restriction_AndScheduledEvent_UseTheirSchedules()
    {
        // Start and finish both at zero are expected to cover the whole day, and the schedule
        // began yesterday.
        var allDay = new TaskSchedule { BeginDate = DateTime.UtcNow.Date.AddDays(-1), RepeatMode = ScheduleRepeatMode.Daily, StartTime = TimeSpan.Zero, FinishTime = TimeSpan.Zero };
        // This schedule begins five days ahead, so it is not live now.
        var never = new TaskSchedule { BeginDate = DateTime.UtcNow.Date.AddDays(5), RepeatMode = ScheduleRepeatMode.Daily };
        // Null Schedules gives false while an empty list gives true. With a list, one live
        // schedule is enough, and a list of only non-live schedules gives false.
        Assert.False(new DateTimeRestriction { Schedules = null }.CheckSchedules(DateTime.UtcNow, London));
        Assert.True(new DateTimeRestriction { Schedules = new List<ITaskSchedule>() }.CheckSchedules(DateTime.UtcNow, London));
        Assert.True(new DateTimeRestriction { Schedules = new List<ITaskSchedule> { never, allDay } }.CheckSchedules(DateTime.UtcNow, London));
        Assert.False(new DateTimeRestriction { Schedules = new List<ITaskSchedule> { never } }.CheckSchedules(DateTime.UtcNow, London));

        var scheduled = new ScheduledEvent { EventSchedule = allDay };
        Assert.True(scheduled.CanRun(London));
        // A run recorded at the current time blocks a further run, even though the schedule is
        // still live.
        scheduled.LastRun = DateTime.UtcNow;
        Assert.False(scheduled.CanRun(London));
    }

    [Fact]
    public void ICalReader_ReturnsAllDayEventsFromTheGivenDate()
    {
        // Three events: one dated before the from-date, one after it, and one with no DTSTART.
        const string calendar = "BEGIN:VCALENDAR\nBEGIN:VEVENT\nDTSTART;VALUE=DATE:20240101\nSUMMARY:New Year\nEND:VEVENT\n" +
                                "BEGIN:VEVENT\nDTSTART;VALUE=DATE:20241225\nSUMMARY:Christmas\nEND:VEVENT\n" +
                                "BEGIN:VEVENT\nSUMMARY:Undated\nEND:VEVENT\nEND:VCALENDAR\n";
        // The from-date of 1 June 2024 drops New Year, and the undated event is skipped, leaving
        // only Christmas.
        var events = SimpleICalParser.GetEvents(new TestLogger(), new MemoryStream(Encoding.UTF8.GetBytes(calendar)), new DateTime(2024, 6, 1));
        var only = Assert.Single(events);
        Assert.Equal("Christmas", only.Item1);
        Assert.Equal(new DateTime(2024, 12, 25), only.Item2);

        var logger = new TestLogger();
        // An unparseable DTSTART date makes GetEvents return null and log a line starting "Failed
        // to parse iCal data".
        Assert.Null(SimpleICalParser.GetEvents(logger, new MemoryStream(Encoding.UTF8.GetBytes("DTSTART;VALUE=DATE:20XX\nEND:VCALENDAR\n")), DateTime.MinValue));
        Assert.Contains(logger.All, l => l.StartsWith("Failed to parse iCal data"));
    }
}
