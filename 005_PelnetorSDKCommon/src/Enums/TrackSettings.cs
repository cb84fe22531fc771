/*
 * Per-track setting flags; None is zero, and the two bits combine to 3.
 */
using System;

namespace Pelnetor.SDK.Common.Enums
{
    [Flags]
    public enum TrackSettings
    {
        None = 0,
        FollowWithCamera = 1 << 0,
        DistributeOverNetwork = 1 << 1,
    }
}
