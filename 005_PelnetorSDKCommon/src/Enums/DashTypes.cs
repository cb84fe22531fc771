/*
 * Line dash styles numbered 1 to 3; the default zero matches no member.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum DashTypes
    {
        Solid = 1,
        ShortDash = 2,
        LongDash = 3
    }
}
