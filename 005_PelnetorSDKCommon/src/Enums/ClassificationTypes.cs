/*
 * Bit-flag classifications in which HideValue marks None, Unclassified and Any. Any is 1023, which
 * covers every bit from Unclassified to Helicopter but not Bird (1024).
 */
using System;
using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.SDK.Common.Enums
{
    [Flags]
    public enum ClassificationTypes
    {
        [HideValue]
        None = 0,
        [HideValue]
        Unclassified = 1,
        Vehicle = 2,
        Person = 4,
        Debris = 8,
        Aeroplane = 16,
        Boat = 32,
        LargeVehicle = 64,
        Animal = 128,
        Drone = 256,
        Helicopter = 512,
        [HideValue]
        Any = 1023,
        Bird = 1024
    }
}
