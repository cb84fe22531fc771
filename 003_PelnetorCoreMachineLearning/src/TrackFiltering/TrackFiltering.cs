/*
 * Base for the track filters: each one builds or loads a model, then scores tracks, and the Loaded
 * flag decides which of these steps still runs.
 */
using System.Collections.Generic;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.MachineLearning.TrackFiltering
{
    public abstract class TrackFiltering : ITrackFilter
    {
        protected readonly ILogger Logger;

        protected TrackFiltering(ILogger logger)
        {
            Logger = logger;
        }

        protected abstract string ModelName { get; }
        public abstract void GenerateModel(List<ITrackHistory> falseTracks, string machineFolderName);
        public abstract double ProcessTrack(SDK.Common.Tracks.Track track);
        public abstract void LoadModel(string modelBasePath, string modelName = null);

        /// <summary>
        /// Set by the subclasses: ProcessTrack returns 0 while it is false, and LoadModel returns
        /// at once when it is true.
        /// </summary>
        public bool Loaded { get; set; }
    }
}
