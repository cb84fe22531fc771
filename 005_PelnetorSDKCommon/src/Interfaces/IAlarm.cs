/*
 * Defines a positioned alarm raised by a rule, carrying its type, priority, severity, trigger
 * sources and lifecycle timestamps, together with its acknowledgement and silencing details.
 * Update merges a later version of the alarm using a time that the caller supplies. IsCleared and
 * IsAcknowledged are read-only, so an implementation derives them rather than letting callers set
 * them. AlarmSound is a string here, whereas IAlarmConfig holds the sound as a Uri.
 */
using System;
using System.Collections.Generic;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Common.Interfaces
{
    public interface IAlarm : IPositioned
    {
        AlarmType AlarmType { get; set; }

        AlarmPriority Priority { get; set; }

        ThreatTypes Severity { get; set; }

        /// <summary>
        /// Identifier for alarm rule that triggered alarm
        /// </summary>
        string Key { get; set; }

        string AlarmSound { get; set; }

        bool UseAudibleAlarm { get; set; }

        DateTime Raised { get; set; }

        DateTime ExpireAt { get; set; }

        DateTime Updated { get; set; }

        /// <summary>
        /// A set, so a trigger id added twice is held only once.
        /// </summary>
        HashSet<Guid> Triggers { get; set; }

        List<Guid> RulesToSuppress { get; set; }

        Guid SensorId { get; set; }

        bool Active { get; set; }

        DateTime Acknowledged { get; set; }

        DateTime Cleared { get; set; }

        Guid AcknowledgedBy { get; set; }

        string AcknowledgedByUser { get; set; }

        string AcknowledgmentNotes { get; set; }

        string AcknowledgmentStatus { get; set; }

        bool IsCleared { get; }

        bool IsAcknowledged { get; }

        /// <summary>
        /// The caller passes the current time, so the same update can be applied against any clock.
        /// </summary>
        void Update(IAlarm update, DateTime now);

        List<Guid> UserGroupNotification { get; set; }

        AnalysisStatus AnalysisStatus { get; set; }

        bool PerTrack { get; set; }

        bool TriggersCapped { get; set; }

        Guid RuleConfigId { get; set; }

        long RuleConfigUserId { get; set; }

        Guid ThumbnailId { get; set; }

        bool IsSilenced { get; set; }
    }
}
