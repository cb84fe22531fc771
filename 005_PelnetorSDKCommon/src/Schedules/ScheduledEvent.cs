using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Models;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using System;

namespace Pelnetor.SDK.Common.Schedules
{
    /// <summary>
    /// Models an object than represents a time schedule
    /// </summary>
    public class ScheduledEvent : Entity, IScheduledEvent
    {
        /// <summary>
        /// Gets/sets when the event was created
        /// </summary>
        public DateTime EventCreated { get; set; }

        /// <summary>
        /// Gets/sets the schedule for this event
        /// </summary>
        public ITaskSchedule EventSchedule { get; set; }
        /// <summary>
        /// Gets/sets the last time this event was submitted 
        /// </summary>
        public System.DateTime LastRun { get; set; }

        /// <summary>
        /// Gets/sets the EventSourceId
        /// </summary>
        public Guid EventSourceId { get; set; }

        /// <summary>
        /// Gets/sets the MessageTypeId
        /// </summary>
        public uint MessageTypeId { get; set; }

        /// <summary>
        /// Gets/sets the MessageHandlerId
        /// </summary>
        public Guid MessageHandlerId { get; set; }

        /// <summary>
        /// Gets/sets whether the message should be handled as a systemmessage
        /// </summary>
        public bool HandleAsSystemMessage { get; set; }

        /// <summary>
        /// Gets/sets the MessagePayload
        /// </summary>
        public byte[] Payload { get; set; }

        /// <summary>
        /// Checks whether this event can run
        /// </summary>
        /// <param name="coordinate">Location for determining sun rise/set times</param>
        /// <returns>Returns TRUE when can run, else FALSE</returns>
        public bool CanRun(IGeoCoordinate coordinate)
        {
            if (null != EventSchedule && EventSchedule.Enabled)
            {
                // Runs at most once per local calendar day. If LastRun falls on today's local
                // date, the event is skipped even when the schedule is live.
                if (LastRun.ToLocalTime().Date != DateTime.Now.Date)
                {
                    // Passes UTC now, because IsLive does its own conversion to local time.
                    return EventSchedule.IsLive(DateTime.UtcNow, coordinate);
                }
            }

            return false;
        }

        /// <summary>
        /// Helper method to check if this scheduled event has expired
        /// </summary>
        public bool HasExpired =>
            EventSchedule.EndDate.Date < DateTime.UtcNow.Date ||
            LastRun.Date > DateTime.MinValue.Date && EventSchedule.RepeatMode == ScheduleRepeatMode.None;

        /// <summary>
        /// Identifies this entity type. The constructor copies it into EntityTypeId.
        /// </summary>
        public static Guid EntityType = Guid.Parse("{6D6CE15E-60E3-48D4-BC9E-959D83DDC30F}");

        /// <summary>
        /// Initialises a new instance of the ScheduledEvent class
        /// </summary>
        public ScheduledEvent()
        {
            EntityTypeId = EntityType;
            // The creation time is recorded in UTC.
            EventCreated = DateTime.UtcNow;
            HandleAsSystemMessage = false;
        }
    }
}
