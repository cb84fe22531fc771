/*
 * The kinds of alarm; None is zero and is therefore the default value.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum AlarmType
    {
        None,
        Follow,
        Alarm,
        AlarmAndFollow,
        Test,
    }
}
