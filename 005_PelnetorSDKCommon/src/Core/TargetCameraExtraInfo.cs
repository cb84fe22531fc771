/*
 * Carries alarm and tasking details for a target camera; Clone returns a shallow member-wise copy.
 */
using System;
using Pelnetor.SDK.Common.Enums;

namespace Pelnetor.SDK.Common.Core
{
    public class TargetCameraExtraInfo : ICloneable
    {
        public string AlarmKey { get; private set; }
        public ThreatTypes Severity { get; private set; }
        public AlarmPriority Priority { get; private set; }
        public DateTime Tasked { get; set; }
        public CameraExtraInfoState OperatingState { get; set; }
        public bool IgnoreHeightMap { get; set; }
        public string UserName { get; set; }
        public Guid OriginatorId { get; set; }

        /// <summary>
        /// The only way to change AlarmKey, Severity and Priority, so the three are always set
        /// together.
        /// </summary>
        public void SetAlarmKey(string alarmKey, ThreatTypes severity, AlarmPriority priority)
        {
            AlarmKey = alarmKey;
            Severity = severity;
            Priority = priority;
        }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
