using System.Collections.Generic;
using Pelnetor.SDK.Common.Tracks;

namespace Pelnetor.SDK.Messaging.Messages
{
    /// <summary>
    /// A batch of track sightings.
    /// </summary>
    public class TrackSightings
    {
        public List<TrackSighting> Items { get; set; } = new List<TrackSighting>();
    }
}
