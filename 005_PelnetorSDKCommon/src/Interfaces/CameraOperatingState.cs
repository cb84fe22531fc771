/*
 * Eleven camera operating states; Idle is the default zero value.
 */
namespace Pelnetor.SDK.Common.Interfaces
{
    public enum CameraOperatingState
    {
        Idle,
        Following,
        LockedOverride,
        ManualOverride,
        UserOverride,
        SystemOverride,
        Edit,
        Dwell,
        DwellForever,
        DwellTargetLost,
        HeightMapEdit
    }
}
