using System;
using System.Collections.Generic;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Common.Tracks;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// Keeps live tracks and their sightings in memory.
/// </summary>
public interface ITrackBuffer : IProcess
{
    List<Track> Tracks { get; }

    /// <summary>
    /// Tracks are periodically checked to see if they have been last updated too long ago and they have therefore expired.
    /// This property defines the period between track-expiration-checks in ms. If set to zero expired tracks will never be removed.
    /// </summary>
    int TrackCheckExpiredPeriod { get; set; }

    /// <summary>
    /// Limits how many sightings are kept for each track.
    /// </summary>
    uint MaximumSightingsCount { get; set; }

    /// <summary>
    /// The number of sightings needed before the debris check applies.
    /// </summary>
    uint MinimumDebrisSightingsCount { get; set; }

    uint MinimumIFFSightingsCount { get; set; }

    uint LastSightingsCount { get; set; }

    /// <summary>
    /// Movement below this limit counts toward treating a track as debris.
    /// </summary>
    double DebrisMovementLimit { get; set; }

    double IFFMovementLimit { get; set; }

    Track GetTrack(Guid id);
}
