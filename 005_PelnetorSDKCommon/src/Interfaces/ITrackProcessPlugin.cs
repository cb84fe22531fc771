/*
 * A track process plugin that also receives periodic timer ticks.
 */
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Interfaces;

public interface ITrackProcessPlugin : ITrackProcess, IProcessPlugin
{
    void ProcessTimerTick();
}
