/*
 * An async process that filters tracks one at a time and can generate, regenerate and load filter
 * models; FilterManagerRunning reports whether it runs.
 */
using System.Threading.Tasks;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Common.Tracks;

namespace Pelnetor.SDK.Common.Interfaces;

public interface ITrackFilterManager : IProcessWithStateAsync, IProcessAsync
{
    bool FilterManagerRunning { get; }

    bool ProcessTrack(Track track);

    Task<bool> RegenerateFilterModels();

    Task<bool> GenerateFilterModels();
    
    bool LoadFilterModels();
}
