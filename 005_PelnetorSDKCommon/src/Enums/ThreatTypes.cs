/*
 * Threat levels; Unknown is the default zero, while None is 6.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum ThreatTypes
    {
        Unknown,
        Friend,
        Warning,
        Threat,
        Normal,
        Potential,
        None
    }
}
