/*
 * Per-track bit flags over a uint, each a distinct shifted bit from 1 up to 1 << 15 (32768), so
 * several can be set together.
 */
using System;

namespace Pelnetor.SDK.Common.Enums
{
    [Flags]
    public enum TrackFlags : uint
    {
        None = 0,
        Overridden = 1 << 0,
        Latch = 1 << 1,
        UnLatch = 1 << 2,
        Follow = 1 << 3,
        StopFollowing = 1 << 4,
        KeepFollowing = 1 << 5,
        Hide = 1 << 6,
        ForcedClassification = 1 << 7,
        DoNotPredict = 1 << 8,
        DoNotRecord = 1 << 9,
        BypassClassificaton = 1 << 10,
        ClassifiedUsingML = 1 << 11,
        ForcedTag = 1 << 12,
        Reclassifying = 1 << 13,
        CourseUnknown = 1 << 14,
        ExternallyTracked = 1 << 15
    }
}
