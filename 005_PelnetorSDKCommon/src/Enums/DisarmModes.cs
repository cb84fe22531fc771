/*
 * Six disarm modes; Manual is the default zero value, while None is 2.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum DisarmModes
    {
        Manual,
        Auto,
        None,
        Convenient,
        Silent,
        Proximity,
    }
}
