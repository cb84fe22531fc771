/*
 * A process that loads a classification configuration by its id and takes in track sightings.
 */
using System;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces;

public interface IClassificationManager : IProcess
{
    void GetConfiguration(Guid classificationGuid);

    void ProcessTrackSighting(ITrackSighting sighting);
}
