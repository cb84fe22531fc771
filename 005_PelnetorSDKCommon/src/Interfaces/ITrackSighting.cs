using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using System;
using System.Collections.Generic;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// A live sighting that expires once it stops being updated.
/// </summary>
public interface ITrackSighting : ITrackHistorySighting, IExpireable
{
    Guid Id { get; set; }

    TrackSettings Settings { get; set; }

    /// <summary>
    /// Settable here, while the history interfaces expose this value as read-only.
    /// </summary>
    uint Seen { get; set; }

    List<Guid> Areas { get; set; }

    double BearingDegrees { get; set; }

    uint ChannelIndex { get; set; }

    Guid ClassificationConfigId { get; set; }

    double ClassificationProbability { get; set; }

    ClassificationTypes ClassificationType { get; set; }

    int Coasts { get; set; }

    /// <summary>
    /// The same ratio that ITrackHistory exposes as CoastsRatio.
    /// </summary>
    double CoastRatio { get; set; }

    DeletedReason DeletionReason { get; set; }

    GeoCoordinate GeographicalPosition { get; set; }

    Vector3 Position { get; set; }

    double RangeMetres { get; set; }

    Guid SenderId { get; set; }

    /// <summary>
    /// The user id of the sender of the track, all sightings must have the same User Id
    /// </summary>
    long SenderUserId
    {
        get;
        set;
    }

    double SizeAzimuthMetres { get; set; }

    double SizeRangeMetres { get; set; }

    /// <summary>
    /// Declared with new so it hides the read-only TrackId inherited from the history interface.
    /// </summary>
    new int TrackId { get; set; }

    double DistanceTravelled { get; set; }

    double AreaCovered { get; set; }

    ThreatTypes Severity { get; set; }

    /// <summary>
    /// The user id of the sender of the track, as a string. 
    /// This is defined here to satisfy different track types, 
    /// but is is the equivalent of reading/writing the SenderUserId property
    /// </summary>
    string UserId { get; }

    string Name { get; set; }

    TrackSourceType SourceType { get; set; }

    double AverageSpeed { get; set; }

    double AverageSizeAreaMetres { get; set; }

    double MaxSizeAreaMetres { get; set; }
}
