/*
 * Scores a track by how far its covered area exceeds the areas learned from false tracks.
 * GenerateModel or LoadModel fills _modelData and sets Loaded. ProcessTrack returns 0 until then,
 * and afterwards keeps a per-track score under this filter's Id in the track's TrackFilterData.
 * That score is a running mean over sightings, so each call folds one new value into the stored
 * one.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Extensions;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Tracks;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.MachineLearning.TrackFiltering
{
    public class AreaCoveredFiltering : TrackFiltering
    {
        protected override string ModelName
        {
            get { return "area_covered_filtering_model.xml"; }
        }

        private const double MaxScore = 100;
        /// <summary>
        /// Key of this filter's entry in each track's TrackFilterData; later calls find the score
        /// stored by earlier ones through it.
        /// </summary>
        private static Guid Id { get; } = Guid.Parse("{CA91ED0D-82EF-4E32-8238-E230E3A8E3FC}");
        private AreaCoveredFilteringModel _modelData;

        public AreaCoveredFiltering(ILogger logger) : base(logger)
        {
        }

        public override double ProcessTrack(Track track)
        {
            if (!Loaded) return 0;

            if (track.TrackFilterData == null) track.TrackFilterData = new Dictionary<Guid, ITrackFilterData>();

            track.TrackFilterData.TryGetValue(Id, out var filterResult);

            if (filterResult == null)
            {
                filterResult = new TrackFilterData(Id);
                track.TrackFilterData.Add(Id, filterResult);
            }

            // With no sightings the mean below would divide by zero, and with an empty cluster
            // list, as after generating from no tracks, Min would throw; both store a score of 0.
            if (track.Sightings.Count < 1 || !_modelData.Cluster.Any())
            {
                filterResult.Score = 0;
                return 0;
            }

            try
            {
                var previousScore = filterResult.Score;
                double score;

                // The smallest ratio comes from the largest cluster area, so the track is compared
                // with that one. Example: clusters 4 and 10 with a track area of 20 give ratios 5
                // and 2, so ratio 2 scores 100 / 2 = 50.
                var ratio = _modelData.Cluster.Min(cluster => track.AreaCovered / cluster.AreaCovered);
                if (ratio <= 1)
                {
                    score = MaxScore;
                }
                else
                {
                    score = (1 / ratio) * MaxScore;
                }

                // Treats the stored score as the mean of the first n-1 sightings, which holds only
                // if this runs once per new sighting. Example: stored 80, 4 sightings and a new
                // score of 50 give (80*3 + 50) / 4 = 72.5.
                double runningScore = (previousScore * (track.Sightings.Count - 1) + score);
                runningScore /= track.Sightings.Count;
                filterResult.Score = runningScore;
                return runningScore;
            }
            catch (Exception ex)
            {
                Logger.Log("Failed to process track " + ex.Message, this, LoggingLevel.Error);
                return 0;
            }
        }

        public override void LoadModel(string modelBasePath, string modelName = null)
        {
            // A model already loaded or generated is kept, and a second call does nothing.
            if (Loaded)
            {
                return;
            }

            try
            {
                modelName = modelName ?? ModelName;
                var fullModelPath = Path.Combine(modelBasePath, modelName);

                if (string.IsNullOrEmpty(fullModelPath) || !File.Exists(fullModelPath))
                {
                    Loaded = false;
                    Logger.Log("The file " + fullModelPath + " does not exist on disk", this, LoggingLevel.Error);
                    return;
                }

                _modelData = fullModelPath.FromXmlFile<AreaCoveredFilteringModel>();

                if (_modelData == null)
                {
                    Loaded = false;
                    Logger.Log("Failed to load the model from file " + fullModelPath, this, LoggingLevel.Error);
                    return;
                }

                Loaded = true;
                Logger.Log("Loaded AreaCoveredFilteringModel from file " + modelName, this, LoggingLevel.Info);
            }
            catch (Exception e)
            {
                Loaded = false;
                Logger.Log(string.Format("Another error occurred while loading model: {0}", e), this, LoggingLevel.Error);
            }
        }

        public override void GenerateModel(List<ITrackHistory> falseTracks, string machineFolderName)
        {
            try
            {
                Logger.Log("Performing area covered filtering model generation", this);
                var areasCovered = falseTracks.Select(mongoDbTack => mongoDbTack.AreaCovered).ToList();

                // Rounding to whole numbers puts near-equal areas in one group; Math.Round sends
                // midpoints to the even number, so 2.5 becomes 2.
                var data = areasCovered.Select(ac => (int) Math.Round(ac)).ToList();

                // Only values held by more than a quarter of all tracks survive, so at most three
                // clusters result, most frequent first. Example: rounded areas 3, 3, 3, 8, 12 give
                // a cutoff of 1.25, and only 3 is kept.
                var filteredData = data.GroupBy(i => i).OrderByDescending(grp => grp.Count()).Where(grp => grp.Count() > areasCovered.Count * .25).Select(grp => grp.First());

                _modelData = new AreaCoveredFilteringModel();

                foreach (var item in filteredData)
                {
                    // A zero cluster area would make ProcessTrack divide by zero, so 1 is stored
                    // instead.
                    if (item == 0)
                    {
                        Logger.Log("Model data is 0 - using safe value of 1", this);
                        _modelData.Cluster.Add(new AreaCoveredFilteringData(1));
                    }
                    else
                    {
                        _modelData.Cluster.Add(new AreaCoveredFilteringData(item));
                    }
                }

                // Loaded is set before saving, so the model is used from memory even if the write
                // below fails.
                Loaded = true;

                Logger.Log("Area covered filtering model generation complete", this);

                if (machineFolderName == null)
                {
                    return;
                }

                try
                {
                    _modelData.SaveToXmlFile(Path.Combine(FilePathHelper.GetMachineFolder(machineFolderName), ModelName));
                }
                catch (Exception e)
                {
                    Logger.Log("Error writing area covered filtering model to disk " + e.Message, this, LoggingLevel.Error);
                }
            }
            catch (Exception e)
            {
                Loaded = false;
                Logger.Log("Error generating area covered filtering model " + e.Message, this, LoggingLevel.Error);
            }
        }
    }
}
