/*
 * Four kinds of alarm change, with Raise as the default zero.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum AlarmUpdateType
    {
        Raise,
        Clear,
        Acknowledge,
        Silence
    }
}
