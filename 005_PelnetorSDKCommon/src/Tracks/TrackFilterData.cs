/*
 * Pairs a filter Guid with a score that starts at zero; it is the value type held in
 * Track.TrackFilterData.
 */
using System;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces;

namespace Pelnetor.SDK.Common.Tracks
{
    public class TrackFilterData : ITrackFilterData
    {
        public Guid FilterId { get; set; }
        public double Score { get; set; }

        public TrackFilterData(Guid filterId)
        {
            FilterId = filterId;
            Score = 0;
        }
    }
}
