/*
 * Three sighting update types with fixed numbers; Slave, at zero, is the enum's default value.
 */
namespace Pelnetor.SDK.Common.Tracks
{
    public enum SightingUpdateType
    {
        Slave = 0,
        Master = 1,
        Agent = 2
    }
}
