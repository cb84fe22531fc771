/*
 * Three target actions; Follow is zero.
 */
namespace Pelnetor.SDK.Common.Interfaces
{
    public enum CameraTargetAction
    {
        Follow,
        Stop,
        Lost
    }
}
