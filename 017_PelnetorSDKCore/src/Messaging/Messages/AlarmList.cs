using System;
using System.Collections.Generic;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.SDK.Messaging.Messages
{
    /// <summary>
    /// The current alarms of one alarm type.
    /// </summary>
    public class AlarmList
    {
        public Guid AlarmTypeId { get; set; }

        public List<IAlarm> Alarms { get; set; } = new List<IAlarm>();
    }
}
