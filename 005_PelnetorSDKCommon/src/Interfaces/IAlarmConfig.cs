/*
 * Cloneable settings for an alarm: type, priority, description, relay, enabled state, sound and
 * area display; AlarmSound is a Uri here.
 */
using System;
using Pelnetor.SDK.Common.Enums;

namespace Pelnetor.SDK.Common.Interfaces
{
    public interface IAlarmConfig : ICloneable
    {
        AlarmType AlarmType { get; set; }

        AlarmPriority Priority { get; set; }

        string Description { get; set; }

        int RelayId { get; set; }

        bool Enabled { get; set; }

        bool UseAudibleAlarm { get; set; }

        Uri AlarmSound { get; set; }

        bool ShowAreaContainingAlarm { get; set; }
    }
}
