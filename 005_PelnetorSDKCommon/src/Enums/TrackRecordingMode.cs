/*
 * Recording modes with explicit values; None is zero.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum TrackRecordingMode
    {
        None = 0,
        Incident = 1,
        SaveAll = 2
    }
}
