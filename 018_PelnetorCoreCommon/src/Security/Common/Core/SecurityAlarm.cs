using System;
using System.Collections.Generic;
using System.Linq;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Models;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.Core.Security.Common.Core
{
    /// <summary>
    /// An alarm of the security system, raised by a sensor and kept in the Alarms collection until it
    /// is cleared and acknowledged.
    /// </summary>
    public class SecurityAlarm : EntityUi, IAlarm
    {
        public static Guid EntityType = new Guid("{6F2B9C14-3E7A-4D58-A0B1-9C8D7E6F5A43}");

        public SecurityAlarm()
        {
            EntityTypeId = EntityType;
            // A new alarm is active until it is cleared.
            Active = true;
            Triggers = new HashSet<Guid>();
            RulesToSuppress = new List<Guid>();
            UserGroupNotification = new List<Guid>();
            ContributingEntities = new List<Guid>();
        }

        public AlarmType AlarmType { get; set; }

        public AlarmPriority Priority { get; set; }

        public ThreatTypes Severity { get; set; }

        public string Key { get; set; }

        public string AlarmSound { get; set; }

        public bool UseAudibleAlarm { get; set; }

        public DateTime Raised { get; set; }

        public DateTime ExpireAt { get; set; }

        public DateTime Updated { get; set; }

        public HashSet<Guid> Triggers { get; set; }

        public List<Guid> RulesToSuppress { get; set; }

        public Guid SensorId { get; set; }

        public long SensorUserId { get; set; }

        /// <summary>
        /// The entities (areas, tracks) that took part in raising the alarm.
        /// </summary>
        public List<Guid> ContributingEntities { get; set; }

        public bool Active { get; set; }

        public DateTime Acknowledged { get; set; }

        public DateTime Cleared { get; set; }

        public Guid AcknowledgedBy { get; set; }

        public string AcknowledgedByUser { get; set; }

        public string AcknowledgmentNotes { get; set; }

        public string AcknowledgmentStatus { get; set; }

        public bool IsCleared => !Active;

        public bool IsAcknowledged => Acknowledged > DateTime.MinValue;

        public List<Guid> UserGroupNotification { get; set; }

        public AnalysisStatus AnalysisStatus { get; set; }

        public bool PerTrack { get; set; }

        public bool TriggersCapped { get; set; }

        public Guid RuleConfigId { get; set; }

        public long RuleConfigUserId { get; set; }

        public Guid ThumbnailId { get; set; }

        public bool IsSilenced { get; set; }

        /// <summary>
        /// Takes over the state of a later report of the same alarm: its triggers are added,
        /// clearing and acknowledgement are copied, and Updated is set to now.
        /// </summary>
        public void Update(IAlarm update, DateTime now)
        {
            if (update == null)
                return;

            Severity = update.Severity;
            Priority = update.Priority;
            Active = update.Active;
            Cleared = update.Cleared;
            Acknowledged = update.Acknowledged;
            AcknowledgedBy = update.AcknowledgedBy;
            AcknowledgedByUser = update.AcknowledgedByUser;
            AcknowledgmentNotes = update.AcknowledgmentNotes;
            AcknowledgmentStatus = update.AcknowledgmentStatus;
            foreach (var trigger in update.Triggers ?? Enumerable.Empty<Guid>())
                Triggers.Add(trigger);
            Updated = now;
        }

        public override object Clone()
        {
            var clone = (SecurityAlarm)base.Clone();
            clone.Triggers = new HashSet<Guid>(Triggers ?? new HashSet<Guid>());
            clone.RulesToSuppress = RulesToSuppress?.ToList();
            clone.UserGroupNotification = UserGroupNotification?.ToList();
            clone.ContributingEntities = ContributingEntities?.ToList();
            return clone;
        }
    }
}
