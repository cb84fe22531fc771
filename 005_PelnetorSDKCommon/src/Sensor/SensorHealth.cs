/*
 * Settable data holder that links a sensor id and a tracker id to temperature, rotation and
 * packet-rate readings.
 */
using System;

namespace Pelnetor.SDK.Common.Sensor;

public class SensorHealth
{
    public Guid SensorId { get; set; }
    public Guid TrackerId { get; set; }
    public SensorHealthInfo Temperature { get; set; }
    public SensorHealthInfo Rotation { get; set; }
    public SensorHealthInfo PacketRate { get; set; }
}
