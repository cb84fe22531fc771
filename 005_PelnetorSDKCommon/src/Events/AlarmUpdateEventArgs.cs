/*
 * Event data describing one change to an alarm, from ids and update kind through acknowledgement
 * details. It implements IAlarmUpdate and can be created empty or copied from another
 * IAlarmUpdate.
 */
using System;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.SDK.Common.Events
{
    public class AlarmUpdateEventArgs : EventArgs, IAlarmUpdate
    {
        public Guid AlarmTypeId { get; set; }
        public Guid AlarmId { get; set; }
        public string AlarmKey { get; set; }
        public AlarmUpdateType UpdateType { get; set; }
        public string UpdateReason { get; set; }
        public IAlarm Alarm { get; set; }
        public uint SecondsToClear { get; set; }
        public Guid UserId { get; set; }
        public string AcknowledgmentNotes { get; set; }
        public string AcknowledgmentStatus { get; set; }
        public bool SilentAlarm { get; set; }
        public DateTime AcknowledgedDateTime { get; set; }

        
        public AlarmUpdateEventArgs() { }
        /// <summary>
        /// Copies each value from the source. Alarm is assigned by reference, so both objects share
        /// one IAlarm. A null alarmUpdate throws NullReferenceException at the first read.
        /// </summary>
        public AlarmUpdateEventArgs(IAlarmUpdate alarmUpdate)
        {
            AlarmTypeId = alarmUpdate.AlarmTypeId;
            AlarmId = alarmUpdate.AlarmId;
            AlarmKey = alarmUpdate.AlarmKey;
            UpdateType = alarmUpdate.UpdateType;
            UpdateReason = alarmUpdate.UpdateReason;
            Alarm = alarmUpdate.Alarm;
            SecondsToClear = alarmUpdate.SecondsToClear;
            UserId = alarmUpdate.UserId;
            AcknowledgmentNotes = alarmUpdate.AcknowledgmentNotes;
            AcknowledgmentStatus = alarmUpdate.AcknowledgmentStatus;
            SilentAlarm = alarmUpdate.SilentAlarm;
        }
    }
}
