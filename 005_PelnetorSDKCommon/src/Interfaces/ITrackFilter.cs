using System.Collections.Generic;
using Pelnetor.SDK.Common.Tracks;

namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>
/// An interface for a false-track filtering model
/// </summary>
public interface ITrackFilter
{
    /// <summary>
    /// Call ProcessTrack only after the model has been loaded or generated.
    /// </summary>
    bool Loaded { get; set; }

    /// <summary>
    /// Builds the model from known false tracks and stores it under machineFolderName.
    /// </summary>
    void GenerateModel(List<ITrackHistory> falseTracks, string machineFolderName);

    double ProcessTrack(Track track);

    /// <summary>
    /// When modelName is null, the default model name under the base path is used.
    /// </summary>
    void LoadModel(string modelBasePath, string modelName = null);
}
