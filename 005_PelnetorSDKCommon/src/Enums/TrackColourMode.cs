/*
 * Track colour modes numbered explicitly from 0 to 3.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum TrackColourMode
    {
        Black = 0,
        White = 1,
        Bright = 2,
        FullPalette = 3
    }
}
