/*
 * Takes in track sightings one at a time and accepts an updated list of radar ids.
 */
using Pelnetor.SDK.Common.Tracks;
using System;
using System.Collections.Generic;

namespace Pelnetor.SDK.Common.Interfaces;

public interface ITrackProcess
{
    void ProcessTrackSighting(ITrackSighting sighting);

    void UpdateRadarList(List<Guid> radars);
}
