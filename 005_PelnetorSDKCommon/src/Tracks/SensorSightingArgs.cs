/*
 * Event argument types for the track pipeline. Sighting arguments wrap a TrackSighting, and when
 * built from one they stamp its LastSeen with the current UTC time. TrackSightingArgs carries a
 * whole Track instead.
 */
using System;

namespace Pelnetor.SDK.Common.Tracks
{
    public class SensorSightingArgs
    {
        public TrackSighting Sighting { get; set; }

        public SensorSightingArgs(TrackSighting sighting)
        {
            sighting.LastSeen = DateTime.UtcNow;

            Sighting = sighting;
        }

        public SensorSightingArgs()
        {
        }
    }

    public class ExternalTrackSightingArgs : SensorSightingArgs
    {
        public ExternalTrackSightingArgs()
        {
        }
    }

    public class TrackSightingArgs
    {
        public Track Track { get; set; }

        public TrackSightingArgs()
        {
        }
    }

    public class ProcessedTrackSightingArgs : SensorSightingArgs
    {
        public ProcessedTrackSightingArgs(TrackSighting sighting)
          : base(sighting)
        {
        }
    }
}
