namespace Pelnetor.Core.Common.Enums
{
    /// <summary>
    /// Track-sighting properties a rule can test, named as the rule engine looks them up.
    /// </summary>
    public enum RuleProperties
    {
        Speed,
        AverageSpeed,
        Course,
        RangeMetres,
        BearingDegrees,
        SizeRangeMetres,
        SizeAzimuthMetres,
        SizeAreaMetres,
        AverageSizeAreaMetres,
        MaxSizeAreaMetres,
        DistanceTravelled,
        AreaCovered,
        FalseAlarmProbability,
        Seen,
        CoastRatio,
        Weight,
        AdjustedWeight,
        Strength,
        AdjustedStrength
    }
}
