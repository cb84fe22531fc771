/*
 * Track update message raised by the given id. Its optional Tag, Severity and Flags values are set
 * through setters that also mark UpdateModes, so a receiver can tell which fields carry changes.
 */
using System;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Interfaces.Messaging;

namespace Pelnetor.SDK.Common.Tracks;

public class TrackUpdate : SystemUserMessage
{
    [Flags]
    public enum TrackUpdateModes : uint
    {
        None = 0,
        Tag = 1,
        Severity = 2,
        Flags = 4
    }

    public override uint MessageType => 5500;

    public Guid TrackId { get; set; }
    public bool TrackDeleted { get; set; }

    public TrackUpdateModes UpdateModes { get; private set; }
    public ThreatTypes Severity { get; private set; }
    public TrackFlags Flags { get; private set; }
    public string Tag { get; private set; }

    public TrackUpdate(Guid trackId, Guid raisedById) : base(raisedById)
    {
        TrackId = trackId;
    }

    public void SetSeverity(ThreatTypes severity)
    {
        // Each setter ORs in its own bit, so the bits add up. For example, SetTag then SetSeverity
        // leaves UpdateModes as Tag|Severity = 3. No setter clears a bit.
        UpdateModes |= TrackUpdateModes.Severity;
        Severity = severity;
    }

    public void SetFlags(TrackFlags flags)
    {
        UpdateModes |= TrackUpdateModes.Flags;
        Flags = flags;
    }

    public void SetTag(string tag)
    {
        UpdateModes |= TrackUpdateModes.Tag;
        Tag = tag;
    }
}
