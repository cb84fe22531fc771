using System;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// Defines an interface for an event to be executed according to a schedule
/// </summary>
public interface IScheduledEvent : ISimpleEntity
{
    /// <summary>
    /// The date/time the event was created
    /// </summary>
    DateTime EventCreated { get; set; }

    /// <summary>
    /// Whether the event can run
    /// </summary>
    /// <returns>True if the event can run, false otherwise</returns>
    bool CanRun(IGeoCoordinate coordinate);

    /// <summary>
    /// True if the event has expired
    /// </summary>
    bool HasExpired { get; }

    /// <summary>
    /// Variables to define the schedule for the event
    /// </summary>
    ITaskSchedule EventSchedule { get; set; }

    /// <summary>
    /// The id of the event source
    /// </summary>
    Guid EventSourceId { get; set; }

    /// <summary>
    /// The date/time the event was last executed
    /// </summary>
    DateTime LastRun { get; set; }

    /// <summary>
    /// The id of the message type associated with the event
    /// </summary>
    uint MessageTypeId { get; set; }

    /// <summary>
    /// The id of the message handler
    /// </summary>
    Guid MessageHandlerId { get; set; }
    
    /// <summary>
    /// When set, the payload goes through the system message path and MessageHandlerId is not used.
    /// </summary>
    bool HandleAsSystemMessage { get; set; }
    
    /// <summary>
    /// Holds the serialized message body that is sent each time the event runs.
    /// </summary>
    byte[] Payload { get; set; }
}
