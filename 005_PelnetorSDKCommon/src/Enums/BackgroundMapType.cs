/*
 * Background map sources; None is zero, so the default is no map.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum BackgroundMapType
    {
        None,
        OpenStreetMap,
        GoogleMap
    }
}
