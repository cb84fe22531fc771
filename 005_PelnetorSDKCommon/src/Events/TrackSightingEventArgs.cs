/*
 * Event data carrying one track sighting, fixed at construction and exposed read-only.
 */
using System;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Common.Events
{
    public class TrackSightingEventArgs : EventArgs
    {
        public ITrackSighting TrackSighting { get; }

        public TrackSightingEventArgs(ITrackSighting sighting)
        {
            TrackSighting = sighting;
        }
    }
}
