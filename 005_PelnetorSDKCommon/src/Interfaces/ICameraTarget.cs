/*
 * Cloneable snapshot of a camera target: its ids and source details, the camera action, position,
 * speed, course, size, threat, priority, classification, recording time and latch state, plus
 * sighting and coast counts and extra info.
 */
using System;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;

namespace Pelnetor.SDK.Common.Interfaces;

public interface ICameraTarget : ICloneable
{
    Guid TargetId { get; set; }

    string DisplayId { get; set; }

    Guid SourceId { get; set; }

    string SourceDisplayId { get; set; }

    string SourceDescription { get; set; }

    CameraTargetAction Action { get; set; }

    Vector3 Position { get; set; }

    double Speed { get; set; }

    double Course { get; set; }

    double MaxSize { get; set; }

    ThreatTypes Threat { get; set; }

    AlarmPriority Priority { get; set; }

    ClassificationTypes Classification { get; set; }

    string DisplayClassification { get; set; }

    DateTime RecordedTime { get; set; }

    CameraLatchState Latch { get; set; }

    /// <summary>
    /// IsLatched has only a getter, unlike the settable Latch, so callers can read it but cannot
    /// assign it.
    /// </summary>
    bool IsLatched { get; }

    uint Seen { get; set; }

    uint Coasts { get; set; }
    TargetCameraExtraInfo ExtraInfo { get; set; }
}
