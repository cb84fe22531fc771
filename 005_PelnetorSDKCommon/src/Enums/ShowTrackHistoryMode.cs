/*
 * Track history display choices; None is zero.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum ShowTrackHistoryMode
    {
        None,
        Selected,
        Alarm
    }
}
