/*
 * Cloneable coverage result for one sensor, with its ids, normal coverage, covered point lists,
 * impairment and statistics flags.
 */
using System;
using System.Collections.Generic;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces;

public interface ISensorCoverageDetails : ICloneable, IEntityRequiredType
{
    Guid SensorId { get; set; }

    long SensorUserId { get; set; }

    double NormalCoverage { get; set; }

    /// <summary>
    /// CurrentCoverage and CoverageLevel have only getters, unlike NormalCoverage, so callers
    /// cannot assign them.
    /// </summary>
    double CurrentCoverage { get; }

    /// <summary>
    /// A list of point lists, so the covered points can be held as several separate groups.
    /// </summary>
    List<List<IVector3>> PointsCovered { get; set; }

    bool IsCoverageImpaired { get; set; }

    bool UsedForStatistics { get; set; }

    SensorCoverageLevels CoverageLevel { get; }
}
