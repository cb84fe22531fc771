/*
 * History of one track: its ids and sender, sighting and coast counts, classification, severity,
 * size and travel figures, first and last sighting times, and typed access to its sightings.
 */
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using System;
using System.Collections.Generic;

namespace Pelnetor.SDK.Common.Interfaces;

public interface ITrackHistory : IUniqueObject, ICloneable
{
    int TrackId { get; }

    /// <summary>
    /// The user id of the sender of the track, all sightings must have the same User Id
    /// </summary>
    long UserId { get; set; }

    uint Seen { get; }

    /// <summary>
    /// Seen is uint and Coasts is int, so in C# arithmetic that mixes them is promoted to long.
    /// </summary>
    int Coasts { get; }

    DeletedReason DeletionReason { get; }

    AnalysisStatus AnalysisStatus { get; }

    string Tag { get; }

    double AreaCovered { get; }

    double DistanceTravelled { get; }

    string CompoundId { get; }

    double CoastsRatio { get; }

    /// <summary>
    /// Unlike most members here, the classification id, type and probability have setters.
    /// </summary>
    Guid ClassificationConfigId { get; set; }

    ClassificationTypes ClassificationType { get; set; }

    double ClassificationProbability { get; set; }

    uint ChannelIndex { get; }

    DateTime FirstSighting { get; }

    DateTime LastSighting { get; }

    double MaxSizeAreaMetres { get; }

    bool ClassifiedUsingML { get; }

    ThreatTypes Severity { get; }

    /// <summary>
    /// Returns the sightings as a list of the element type T that the caller asks for.
    /// </summary>
    List<T> GetSightings<T>();

    double FalseAlarmProbability { get; set; }
}
