/*
 * Holds only a sensor id, which is set once in the constructor and is read-only afterwards.
 */
using System;

namespace Pelnetor.SDK.Common.Sensor;

public class SensorAreaUpdate
{
    public Guid SensorId { get; }

    public SensorAreaUpdate(Guid sensorId)
    {
        SensorId = sensorId;
    }
}
