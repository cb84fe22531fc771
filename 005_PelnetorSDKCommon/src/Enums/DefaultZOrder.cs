/*
 * Default drawing-order values: Ruler at int.MaxValue is the highest, and SPxRadar at 0 is the
 * lowest.
 */
namespace Pelnetor.SDK.Common.Enums
{
    public enum DefaultZOrder
    {
        PlaybackSummary = 1000,
        Track = 900,
        Camera = 800,
        StaticSensor = 700,
        PointOfInterest = 600,
        PlaybackTrack = 500,
        Carriageway = 400,
        BreachPolyline = 300,
        AlarmArea = 250,
        Area = 200,
        SPxRadar = 0,
        Ruler = int.MaxValue
    }
}
