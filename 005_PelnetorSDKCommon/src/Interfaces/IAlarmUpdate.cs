/*
 * Describes one change to an alarm, found by type id, alarm id and key, with UpdateType selecting
 * raise, clear, acknowledge or silence. It also carries the user, the acknowledgement details and
 * a silent flag.
 */
using System;
using Pelnetor.SDK.Common.Enums;

namespace Pelnetor.SDK.Common.Interfaces
{
    public interface IAlarmUpdate
    {
        Guid AlarmTypeId { get; set; }

        Guid AlarmId { get; set; }

        string AlarmKey { get; set; }

        AlarmUpdateType UpdateType { get; set; }

        string UpdateReason { get; set; }

        IAlarm Alarm { get; set; }

        /// <summary>
        /// To tell the flow when to clear alarm. 0 means immediately
        /// </summary>
        uint SecondsToClear { get; set; }

        Guid UserId { get; set; }
        
        string AcknowledgmentNotes { get; set; }

        string AcknowledgmentStatus { get; set; }

        bool SilentAlarm { get; set; }
    }
}
