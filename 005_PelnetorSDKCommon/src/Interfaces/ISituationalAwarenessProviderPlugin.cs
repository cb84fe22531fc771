/*
 * A process plugin that also handles track sightings and radar lists, and exposes a video server
 * port.
 */
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces;

public interface ISituationalAwarenessProviderPlugin : IProcessPlugin, ITrackProcess
{
    ushort VideoServerPort { get; set; }
}
