/*
 * Speed units with explicit values; MetresPerSecond is zero.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum SpeedUnits
    {
        MetresPerSecond = 0,
        MilesPerHour = 1,
        KilometresPerHour = 2,
        Knots = 3
    }
}
