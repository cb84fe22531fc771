/*
 * Five priority levels rising from Lowest (0) to Highest (4).
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum AlarmPriority
    {
        Lowest,
        Low,
        Medium,
        High,
        Highest
    }
}
