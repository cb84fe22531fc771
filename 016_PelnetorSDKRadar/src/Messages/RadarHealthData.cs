using System.Collections.Generic;

namespace Pelnetor.SDK.Radar.Messages
{
    /// <summary>
    /// The readings of one health report.
    /// </summary>
    public class RadarHealthData
    {
        public IEnumerable<RadarHealthInfo> HealthInfos { get; set; }
    }
}
