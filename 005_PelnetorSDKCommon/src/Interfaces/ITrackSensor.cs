using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// Defines the interface for a radar sensor that sends tracks
/// </summary>
public interface ITrackSensor : ISensor
{
    /// <summary>
    /// When set, the tracks from this radar are passed on to other services.
    /// </summary>
    bool DistributeTracks { get; set; }
}
