using System;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// Defines the interface for the data from a false-track filter
/// </summary>
public interface ITrackFilterData
{
    /// <summary>
    /// The Id of the filter that generated the score
    /// </summary>
    Guid FilterId { get; set; }

    /// <summary>
    /// The calculated false-track probability from the filter
    /// </summary>
    double Score { get; set; }
}
