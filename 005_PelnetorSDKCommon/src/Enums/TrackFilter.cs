/*
 * Track filter choices; All is the default zero value.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum TrackFilter
    {
        All,
        BreakingRule,
        Alarm
    }
}
