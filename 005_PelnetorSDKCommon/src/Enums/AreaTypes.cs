/*
 * Bit-flag area categories with one bit each from 1 to 512, so a single value can combine several
 * types.
 */
using System;

namespace Pelnetor.SDK.Common.Enums
{
    [Flags]
    public enum AreaTypes
    {
        General = 1,
        Detection = 2,
        Exclusion = 4,
        Camera = 8,
        Alarm = 16,
        StaticTargetDetection = 32,
        Home = 64,
        SecondFloor = 128,
        Floor = 256,
        Vault = 512
    }
}
