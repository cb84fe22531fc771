using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Threading.Tasks;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Tracks;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.MachineLearning.TrackFiltering
{
    /// <summary>
    /// Drives the seven false-track filters: learns their models from known false tracks, saves and loads them
    /// in one machine folder, and scores live tracks with the mean of the loaded filters' scores (0..100).
    /// </summary>
    public class TrackFilterManager : ITrackFilterManager
    {
        private readonly ILogger _logger;
        private readonly Func<List<ITrackHistory>> _falseTracks;
        private readonly string _machineFolderName;
        private readonly List<ITrackFilter> _filters;

        /// <param name="logger">The logging object.</param>
        /// <param name="falseTracks">Gives the histories of tracks known to be false, to learn from.</param>
        /// <param name="machineFolderName">Folder under the machine folder that holds the models.</param>
        public TrackFilterManager(ILogger logger, Func<List<ITrackHistory>> falseTracks, string machineFolderName = "TrackFiltering")
        {
            _logger = logger;
            _falseTracks = falseTracks;
            _machineFolderName = machineFolderName;
            _filters = new List<ITrackFilter>
            {
                new AreaCoveredFiltering(logger), new DirectionChangeFiltering(logger), new NumberOfSightingsFiltering(logger),
                new TimeFiltering(logger), new LocationClusterFiltering(logger), new StrengthRangeClusterFiltering(logger),
                new WeightRangeClusterFiltering(logger)
            };
        }

        /// <summary>
        /// A track whose combined score reaches this is held to be false.
        /// </summary>
        public double FalseTrackThreshold { get; set; } = 50;

        public ProcessState CurrentState { get; private set; }

        public bool FilterManagerRunning => CurrentState == ProcessState.Started;

        /// <summary>
        /// Loads the saved models; filters without one score nothing until the models are generated.
        /// </summary>
        public Task<bool> Start()
        {
            CurrentState = ProcessState.Starting;
            LoadFilterModels();
            CurrentState = ProcessState.Started;
            return Task.FromResult(true);
        }

        public Task Stop()
        {
            CurrentState = ProcessState.Stopped;
            return Task.CompletedTask;
        }

        /// <summary>
        /// Scores the track's newest sighting and writes the score to its FalseAlarmProbability, where the
        /// direction change filter reads it back as the prior score. Returns false when the track is held to be false.
        /// </summary>
        public bool ProcessTrack(Track track)
        {
            if (!FilterManagerRunning || track?.FinalSighting == null) return true;
            var scores = _filters.Where(f => f.Loaded).Select(f => f.ProcessTrack(track)).ToList();
            if (scores.Count == 0) return true;
            track.FalseAlarmProbability = track.FinalSighting.FalseAlarmProbability = scores.Average();
            return track.FalseAlarmProbability < FalseTrackThreshold;
        }

        /// <summary>
        /// Learns the models of the filters that have none loaded yet.
        /// </summary>
        public Task<bool> GenerateFilterModels()
        {
            return Task.Run(() => Generate(_filters.Where(f => !f.Loaded).ToList()));
        }

        /// <summary>
        /// Learns every filter's model afresh, replacing the loaded ones.
        /// </summary>
        public Task<bool> RegenerateFilterModels()
        {
            return Task.Run(() => Generate(_filters));
        }

        public bool LoadFilterModels()
        {
            foreach (var filter in _filters)
            {
                filter.LoadModel(FilePathHelper.GetMachineFolder(_machineFolderName));
            }
            return _filters.All(f => f.Loaded);
        }

        private bool Generate(List<ITrackFilter> filters)
        {
            var falseTracks = _falseTracks();
            _logger.Log($"Generating {filters.Count} track filter models from {falseTracks.Count} false tracks", this);
            // The filters save into this folder but do not create it.
            Directory.CreateDirectory(FilePathHelper.GetMachineFolder(_machineFolderName));
            foreach (var filter in filters)
            {
                filter.GenerateModel(falseTracks, _machineFolderName);
            }
            return filters.All(f => f.Loaded);
        }
    }
}
