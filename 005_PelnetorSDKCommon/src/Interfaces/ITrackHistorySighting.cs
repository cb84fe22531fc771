using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using System;
using System.Collections.Generic;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// A sighting that carries its source data along with its position.
/// </summary>
public interface ITrackHistorySighting : ITrackClassificationSighting
{
    ITrackSightingData Data { get; set; }

    Vector3 Position { get; }

    GeoCoordinate GeographicalPosition { get; }

    double SizeAzimuthMetres { get; }

    double SizeRangeMetres { get; }

    double RangeMetres { get; }

    /// <summary>
    /// Contains a list of IDs from Advanced Tracker rules that the track broke (if any).
    /// </summary>
    List<Guid> Rules { get; }

    ThreatTypes Severity { get; set; }
    
    ClassificationTypes ClassificationType { get; set; }

    string Tag { get; set; }

    /// <summary>
    /// Returns the Data property as T.
    /// </summary>
    T GetData<T>()
        where T : class, ITrackSightingData;
}
