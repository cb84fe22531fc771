/*
 * Three coverage levels rising from None (0) to Full (2).
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum SensorCoverageLevels
    {
        None,
        Partial,
        Full
    }
}
