/*
 * Three trail display states; TrackTrailsOff is zero.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum TrackTrailStates
    {
        TrackTrailsOff,
        TrackTrailsOn,
        TrackTrailsOnForAlarm
    }
}
