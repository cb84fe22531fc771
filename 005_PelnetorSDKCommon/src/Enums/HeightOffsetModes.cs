/*
 * Height offset sources as flags; Combined is Terrain | Local, which is 3.
 */
using System;

namespace Pelnetor.SDK.Common.Enums
{
    [Flags]
    public enum HeightOffsetModes
    {
        HeightOffsetNone = 0,
        HeightOffsetTerrain = 1,
        HeightOffsetLocal = 2,
        HeightOffsetCombined = HeightOffsetTerrain | HeightOffsetLocal
    }
}
