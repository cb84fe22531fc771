/*
 * Ways to measure track length; Normalised is hidden by HideValue.
 */
using Pelnetor.SDK.Interfaces.Attributes;

namespace Pelnetor.SDK.Common.Enums
{
    public enum TrackLengthTypes
    {
        Diagonal,
        Range,
        Azimuth,
        [HideValue]
        Normalised
    }
}
