/*
 * Five end types for paths; etClosedPolygon is zero.
 */
namespace Pelnetor.SDK.Common.General
{
    public enum EndType
    {
        etClosedPolygon,
        etClosedLine,
        etOpenButt,
        etOpenSquare,
        etOpenRound
    };
}
