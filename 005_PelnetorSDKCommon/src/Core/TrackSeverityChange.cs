/*
 * Pairs a track id with a threat severity.
 */
using Pelnetor.SDK.Common.Enums;

namespace Pelnetor.SDK.Common.Core
{
    public class TrackSeverityChange
    {
        public int TrackId { get; set; }
        public ThreatTypes Severity { get; set; }
    }
}
