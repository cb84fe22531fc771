/*
 * Three latch states; Unlatched is the default zero.
 */
namespace Pelnetor.SDK.Common.Interfaces
{
    public enum CameraLatchState
    {
        Unlatched,
        Latched,
        Unlatching
    }
}
