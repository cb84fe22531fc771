/*
 * Each unit's value is its length in milliseconds; for example, MinutesUnit is 60000.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum TimeUnit
    {
        MillisecondsUnit = 1,
        SecondsUnit = 1000,
        MinutesUnit = 60000,
        HoursUnit = 3600000
    }
}
