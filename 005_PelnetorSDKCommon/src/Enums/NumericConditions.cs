/*
 * Comparison conditions as single-bit flags from 1 to 128, with None as zero, so several can be
 * combined.
 */
using System;

namespace Pelnetor.SDK.Common.Enums
{
    [Flags]
    public enum NumericConditions
    {
        None = 0,
        IsSmallerThan = 1,
        IsSmallerThanOrEqualTo = 2,
        IsGreaterThan = 4,
        IsGreaterThanOrEqualTo = 8,
        IsEqualTo = 16,
        IsDifferentTo = 32,
        IsBetween = 64,
        IsOutside = 128,
    }
}
