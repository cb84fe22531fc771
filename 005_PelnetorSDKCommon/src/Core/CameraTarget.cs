/*
 * Holds one camera target: identity of target and source, position and motion, threat, priority
 * and classification, latch state and sighting counters. Every new instance starts with an
 * ExtraInfo whose Tasked time is the UTC moment of construction.
 */
using System;
using System.Xml.Serialization;
using Google.Protobuf;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Extensions;
using Pelnetor.SDK.Common.General;
using Pelnetor.SDK.Common.Interfaces;
using Proto = Pelnetor.SDK.Protobuf;

namespace Pelnetor.SDK.Common.Core;

public class CameraTarget : ICameraTarget, ICloneable
{
    public Guid TargetId { get; set; }
    public string DisplayId { get; set; }
    public Guid SourceId { get; set; }
    public string SourceDisplayId { get; set; }
    public string SourceDescription { get; set; }
    public CameraTargetAction Action { get; set; }
    public Vector3 Position { get; set; }
    public double Speed { get; set; }
    public double Course { get; set; }
    public double MaxSize { get; set; }
    public ThreatTypes Threat { get; set; }
    public AlarmPriority Priority { get; set; }
    public ClassificationTypes Classification { get; set; }
    public string DisplayClassification { get; set; }
    public DateTime RecordedTime { get; set; }
    public CameraLatchState Latch { get; set; }
    /// <summary>
    /// Derived from Latch and never stored; every latch state other than Latched reads as false.
    /// </summary>
    public bool IsLatched => Latch == CameraLatchState.Latched;
    public uint Seen { get; set; }
    public uint Coasts { get; set; }
    public TargetCameraExtraInfo ExtraInfo { get; set; }

    public CameraTarget()
    {
        ExtraInfo = new TargetCameraExtraInfo()
        {
            Tasked = DateTime.UtcNow
        };
    }

    public object Clone()
    {
        CameraTarget clone = (CameraTarget)MemberwiseClone();
        // MemberwiseClone shares reference members, so Position and ExtraInfo are replaced by the
        // results of their own Clone calls; a null one stays null through the ?. operator.
        clone.Position = (Vector3)Position?.Clone();
        clone.ExtraInfo = (TargetCameraExtraInfo)ExtraInfo?.Clone();
        return clone;
    }
}
