/*
 * Coverage record for one sensor. An impaired sensor reports zero current coverage, and
 * CoverageLevel sorts that figure into Full, Partial or None.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Models
{
  public class SensorCoverageDetails : ISensorCoverageDetails
  {
    public SensorCoverageDetails()
    {
      // Initialise lists
      PointsCovered = new List<List<IVector3>>();
    }

    public Guid SensorId { get; set; }
    public long SensorUserId { get; set; }
    public double NormalCoverage { get; set; }

    public double CurrentCoverage
    {
      get { return IsCoverageImpaired ? 0 : NormalCoverage;  }
    }

    public List<List<IVector3>> PointsCovered { get; set; }
    public bool IsCoverageImpaired { get; set; }
    public bool UsedForStatistics { get; set; }

    public SensorCoverageLevels CoverageLevel
    {
      get
      {
        // Thresholds are strict: 0.96 is Full, 0.95 and 0.06 are Partial, and 0.05 and an impaired
        // sensor are None.
        if (CurrentCoverage > 0.95)
        {
          return SensorCoverageLevels.Full;
        }

        return CurrentCoverage > 0.05 ? SensorCoverageLevels.Partial : SensorCoverageLevels.None;
      }
    }

    public object Clone()
    {
      var l = (SensorCoverageDetails) MemberwiseClone();
      // Every vertex of every inner list is cloned through ICloneable, and one that does not
      // implement it makes the cast throw.
      l.PointsCovered = PointsCovered.Select(p => p.Select(v => (IVector3)((ICloneable)v).Clone()).ToList()).ToList();

      return l;
    }
  }
}
