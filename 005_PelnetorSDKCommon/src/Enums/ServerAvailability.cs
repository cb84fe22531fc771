/*
 * Server availability, with Available as the default zero.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum ServerAvailability
    {
        Available,
        Unavailable
    }
}
