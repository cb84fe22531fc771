/*
 * Scores a track by how near the hour of its latest sighting falls to the busy hours of known
 * false tracks. GenerateModel counts all false-track sightings per hour of day and keeps each hour
 * holding more than a quarter of them, so no more than three hours can qualify. The result is held
 * in a TimeFilteringModel and can be written as XML, which LoadModel reads back. ProcessTrack
 * finds the circular hour gap to the nearest kept hour in either direction and folds the resulting
 * score into a per-track running average stored under this filter's Guid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Serialization;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Extensions;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Tracks;
using Pelnetor.SDK.Core.MongoDb;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.MachineLearning.TrackFiltering
{
    public class TimeFiltering : Pelnetor.Core.MachineLearning.TrackFiltering.TrackFiltering
    {
        private static Guid Id { get; } = Guid.Parse("{EF0DBCB1-50FB-4EF4-8DAC-54493ACA736F}");
        
        /// <summary>
        /// Total sightings counted in the last GenerateModel call; it scales the per-hour keep
        /// threshold.
        /// </summary>
        private int _numSightingsUsed;
        private const Double NumSightingsThreshold = .25;
        /// <summary>
        /// A sighting in a kept hour gets this; otherwise it is divided by twice the gap, so 1 hour
        /// gives 37.5 and 2 hours give 18.75.
        /// </summary>
        private const Double MaxScore = 75;

        private TimeFilteringModel _modelData;

        protected override String ModelName => "time_filtering_model.xml";

        public TimeFiltering(ILogger logger) : base(logger)
        {
        }

        public override double ProcessTrack(Track track)
        {
            if (!Loaded)
            {
                return 0;
            }

            #region Ensure Per Track Data

            if (track.TrackFilterData == null)
            {
                track.TrackFilterData = new Dictionary<Guid, ITrackFilterData>();
            }

            track.TrackFilterData.TryGetValue(Id, out var filterData);

            if (filterData == null)
            {
                filterData = new TrackFilterData(Id);
                track.TrackFilterData.Add(Id, filterData);
            }

            #endregion

            // A model with no kept hours, for example one trained on no sightings, gives every
            // track 0.
            if (track.Sightings.Count < 1 || !_modelData.Cluster.Any())
            {
                filterData.Score = 0;
                return 0;
            }

            try
            {
                var trackScore = filterData.Score;
                // Only the whole hour is used, so 14:05 and 14:55 score the same.
                var currentSightingTime = track.FinalSighting.RecordedTime.Hour;

                // The double modulo keeps the key within 0..23 for negative differences: at hour
                // 23 a cluster at hour 1 gets ((1-23)%24+24)%24 = 2.
                var closestForwardsClusterTime = _modelData.Cluster.OrderBy(cluster => ((cluster.Hour - currentSightingTime) % 24 + 24) % 24).FirstOrDefault();
                var closestBackwardsClusterTime = _modelData.Cluster.OrderBy(cluster => ((currentSightingTime - cluster.Hour) % 24 + 24) % 24).FirstOrDefault();

                if (closestForwardsClusterTime == null || closestBackwardsClusterTime == null)
                {
                    return 0;
                }

                // Wrapped gaps are rebuilt from the chosen clusters: forward 1 - 23 = -22 becomes
                // 2, while backward 23 - 1 = 22 stays.
                var closestForwards = closestForwardsClusterTime.Hour - currentSightingTime;
                if (closestForwards < 0)
                {
                    closestForwards = 24 - Math.Abs(closestForwards);
                }
                var closestBackwards = currentSightingTime - closestBackwardsClusterTime.Hour;
                if (closestBackwards < 0)
                {
                    closestBackwards = 24 - Math.Abs(closestBackwards);
                }

                // The smaller of the two wrapped gaps, here min(2, 22) = 2, gives a score of 75 /
                // 4 = 18.75.
                var closestWording = Math.Min(closestForwards, closestBackwards);

                var finalSightingScore = closestWording == 0 ? MaxScore : MaxScore / (closestWording * 2);

                if (track.Sightings.Count == 0)
                {
                    return 0;
                }

                // Same running average as the other filters: the stored score stands for the
                // previous Count - 1 sightings.
                var finalScore = (trackScore * (track.Sightings.Count - 1) + finalSightingScore) / track.Sightings.Count;

                filterData.Score = finalScore;

                return finalScore;
            }
            catch (Exception ex)
            {
                Logger.Log("Failed to process track " + ex.Message, this, LoggingLevel.Error);
                return 0;
            }
        }

        public override void LoadModel(String modelBasePath, String modelName = null)
        {
            // Once a model is loaded or generated, later load requests are ignored.
            if (Loaded)
            {
                return;
            }

            try
            {
                modelName = modelName ?? ModelName;
                var modelPath = Path.Combine(modelBasePath, modelName);

                if (String.IsNullOrEmpty(modelPath) || !File.Exists(modelPath))
                {
                    Loaded = false;
                    Logger.Log("The file " + modelPath + " does not exist on disk", this, LoggingLevel.Error);
                    return;
                }

                // A null result is rejected below, which leaves Loaded false.
                _modelData = modelPath.FromXmlFile<TimeFilteringModel>();

                if (_modelData == null)
                {
                    Loaded = false;
                    Logger.Log("Failed to load the model from file " + modelPath, this, LoggingLevel.Error);
                    return;
                }

                Loaded = true;
                Logger.Log("Loaded TimeFilteringModel from file " + modelName, this, LoggingLevel.Info);
            }
            catch (Exception e)
            {
                Loaded = false;
                Logger.Log($"Another error occurred while loading model: {e}", this, LoggingLevel.Error);
            }
        }

        public override void GenerateModel(List<ITrackHistory> falseTracks, String machineFolderName)
        {
            try
            {
                Logger.Log("Performing time filtering model generation", falseTracks, LoggingLevel.Debug);

                var allSightings = new List<MongoDbTrackSighting>();
                foreach (var track in falseTracks)
                {
                    allSightings.AddRange(track.GetSightings<MongoDbTrackSighting>());
                }

                _numSightingsUsed = allSightings.Count;
                var hoursKeyed = allSightings.Select(s => s.RecordedTime.Hour).ToList();

                _modelData = new TimeFilteringModel();

                for (var i = 0; i < 24; i++)
                {
                    // Each hour's tally is the number of sightings recorded in that hour, across
                    // all tracks.
                    var count = hoursKeyed.Where(temp => temp.Equals(i)).Select(temp => temp).Count();
                    var iTemp = (double)i;

                    // With 100 sightings the limit is (int)25 = 25, so an hour needs 26 or more;
                    // four such hours would exceed the total.
                    if (count > (int)(_numSightingsUsed * NumSightingsThreshold))
                    {
                        _modelData.Cluster.Add(new TimeFilteringData(iTemp, count));
                    }
                }

                // Marked loaded even when no hour qualified; ProcessTrack then returns 0 for every
                // track.
                Loaded = true;
                Logger.Log("Time filtering model generation complete", falseTracks, LoggingLevel.Debug);

                if (machineFolderName == null)
                    return;

                try
                {
                    // Written only when a folder name is given; a failed write is logged and the
                    // in-memory model stays loaded.
                    _modelData.SaveToXmlFile(Path.Combine(FilePathHelper.GetMachineFolder(machineFolderName), ModelName));
                }
                catch (Exception ex)
                {
                    Logger.Log("Error writing time filtering model to disk " + ex.Message, this, LoggingLevel.Error);
                }
            }
            catch (Exception ex)
            {
                Loaded = false;
                Logger.Log("Error generating time filtering model " + ex.Message, this, LoggingLevel.Error);
            }
        }
    }

    public class TimeFilteringModel
    {
        /// <summary>
        /// Starting with an empty list lets GenerateModel add to it and ProcessTrack call Any on it
        /// without a null check.
        /// </summary>
        public TimeFilteringModel()
        {
            Cluster = new List<TimeFilteringData>();
        }

        [XmlElement]
        public List<TimeFilteringData> Cluster { get; set; }
    }

    public class TimeFilteringData
    {
        /// <summary>
        /// XmlSerializer needs a public parameterless constructor to rebuild entries when the model
        /// file is loaded.
        /// </summary>
        public TimeFilteringData()
        {
        }

        public TimeFilteringData(double hour, double count)
        {
            Hour = hour;
            Count = count;
        }

        [XmlElement]
        public double Hour { get; set; }
        [XmlElement]
        public double Count { get; set; }
    }
}
