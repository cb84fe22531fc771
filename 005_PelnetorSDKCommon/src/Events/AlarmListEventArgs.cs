/*
 * Event data pairing an alarm type id with its alarms.
 */
using System;
using System.Collections.Generic;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.SDK.Common.Events
{
    public class AlarmListEventArgs : EventArgs
    {
        public Guid AlarmTypeId { get; }
        public List<IAlarm> Alarms { get; }

        public AlarmListEventArgs(Guid alarmType, List<IAlarm> alarms)
        {
            AlarmTypeId = alarmType;
            // Null becomes an empty list, so handlers can iterate without checking.
            Alarms = alarms ?? new List<IAlarm>();
        }
    }
}
