using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Interfaces.Enums;
using System;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// The subset of sighting data that classification uses.
/// </summary>
public interface ITrackClassificationSighting : ICloneable
{
    SightingStatus Status { get; set; }

    /// <summary>
    /// True when the sighting was predicted rather than measured.
    /// </summary>
    bool IsCoasting { get; }

    double Speed { get; set; }

    /// <summary>
    /// The sighting size in Azimuth (mTrackSightingData.SizeAzimuthResolution) * (mTrackSightingData.SizeRangeResolution) =  mSizeAzimuthResolution * mSizeRangeResolution
    /// as tracks have no dimensionallity we need to estimate this somehow! Currently we'll take the max sized detection and set the size of the track to the area of this detection.
    /// This might cause false track classification, but lets try it and see...
    /// </summary>
    double SizeAreaMetres { get; }

    uint Strength { get; set; }

    /// <summary>
    /// Read-only and derived from Strength.
    /// </summary>
    uint AdjustedStrength { get; }

    uint Weight { get; set; }

    /// <summary>
    /// Read-only and derived from Weight.
    /// </summary>
    uint AdjustedWeight { get; }

    double Course { get; set; }

    DateTime RecordedTime { get; set; }

    TrackFlags Flags { get; set; }

    /// <summary>
    /// Ranges from 0 to 1, and higher means the sighting is more likely false.
    /// </summary>
    double FalseAlarmProbability { get; set; }
}
