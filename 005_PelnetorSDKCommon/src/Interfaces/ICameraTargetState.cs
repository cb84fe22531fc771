/*
 * Pairs a camera target with the id of its camera and with last-viewed and follow-start times; it
 * can expire.
 */
using Pelnetor.SDK.Interfaces.Interfaces;
using System;

namespace Pelnetor.SDK.Common.Interfaces;

public interface ICameraTargetState : IExpireable
{
    ICameraTarget CameraTarget { get; set; }

    DateTime LastViewed { get; set; }

    DateTime FollowStarted { get; set; }

    Guid CameraId { get; set; }
}
