/*
 * Scores a track by whether the turn between its last two sightings reaches a threshold learned
 * from false tracks. GenerateModel derives that threshold from the standard deviation of course
 * changes across their sightings, and LoadModel reads it from XML. Either one sets Loaded, which
 * ProcessTrack checks before using the model. ProcessTrack stores a running mean under this
 * filter's Id in the track's TrackFilterData, but it returns the single new score.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Extensions;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Tracks;
using Pelnetor.SDK.Core.MongoDb;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.MachineLearning.TrackFiltering
{
    public class DirectionChangeFiltering : TrackFiltering
    {
        protected override string ModelName
        {
            get { return "direction_change_filtering_model.xml"; }
        }

        private const double MaxScore = 100;
        /// <summary>
        /// Key of this filter's entry in each track's TrackFilterData, so repeated calls update one
        /// entry.
        /// </summary>
        private static Guid Id { get; } = Guid.Parse("{0A1B4016-0B10-4505-919D-3096903DA693}");
        private DirectionChangeFilteringModel _modelData;

        public DirectionChangeFiltering(ILogger logger) : base(logger)
        {
        }

        public override double ProcessTrack(Track track)
        {
            if (!Loaded) return 0;

            if (track.TrackFilterData == null) track.TrackFilterData = new Dictionary<Guid, ITrackFilterData>();

            track.TrackFilterData.TryGetValue(Id, out var filterData);

            if (filterData == null)
            {
                filterData = new TrackFilterData(Id);
                track.TrackFilterData.Add(Id, filterData);
            }

            // A turn needs two sightings, and Cluster.First below would throw on an empty list, so
            // either case stores 0.
            if (track.Sightings.Count < 2 || !_modelData.Cluster.Any())
            {
                filterData.Score = 0;
                return 0;
            }

            try
            {
                // Skip(Count - 2).First() yields the second-to-last sighting; the base of the mean
                // is its FalseAlarmProbability, not this filter's stored score.
                var secondLast = track.Sightings.Skip(track.Sightings.Count - 2).First();
                var previousScore = secondLast.FalseAlarmProbability;

                double score;

                // Only the first entry's threshold is read. A turn at or above it scores 100;
                // otherwise the score equals the base, which leaves the mean at the base.
                if (track.FinalSighting.Course.AngleBetweenInDegrees(secondLast.Course) >=
                    _modelData.Cluster.First().StdDevDirectionChange)
                    score = MaxScore;
                else
                    score = previousScore;

                // Example: base 40, threshold 30, a 45-degree turn and 5 sightings give a score of
                // 100 and a stored mean of (40*4 + 100) / 5 = 52.
                double runningScore = (previousScore * (track.Sightings.Count - 1) + score) / track.Sightings.Count;

                filterData.Score = runningScore;
                // The caller gets the new score, here 100, while the track keeps the mean.
                return score;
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

                _modelData = fullModelPath.FromXmlFile<DirectionChangeFilteringModel>();

                if (_modelData == null)
                {
                    Loaded = false;
                    Logger.Log("Failed to load the model from file " + fullModelPath, this, LoggingLevel.Error);
                    return;
                }

                Loaded = true;
                Logger.Log("Loaded DirectionChangeFilteringModel from file " + modelName, this, LoggingLevel.Info);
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
                Logger.Log("Performing direction change filtering model generation", this);

                var travellingSightings = new List<MongoDbTrackSighting>();

                // All tracks' sightings are joined into one list, so where two tracks meet, the
                // change compares the last course of one with the first of the next.
                foreach (var history in falseTracks)
                {
                    travellingSightings.AddRange(history.GetSightings<MongoDbTrackSighting>());
                }

                var courses = travellingSightings.Select(s => s.Course).ToList();

                var directionChanges = new List<double>();

                // Starting at 1 gives one change for each consecutive pair, so n courses give n-1
                // changes.
                for (var i = 1; i < courses.Count; i++)
                {
                    directionChanges.Add(courses[i].AngleBetweenInDegrees(courses[i-1]));
                }

                // The int cast truncates, so a deviation of 29.8 becomes a threshold of 29, and
                // the count of larger changes uses that truncated value.
                var stdDirectionChange = (int)directionChanges.StdDev();
                var stdDirectionChangeCount = directionChanges.Count(dc => dc > stdDirectionChange);

                // Both values are raised to at least 1 only after the count is taken, so a
                // deviation below 1 counts every change above 0.
                if (stdDirectionChange <= 0) stdDirectionChange = 1;
                if (stdDirectionChangeCount <= 0) stdDirectionChangeCount = 1;

                // Loaded is set before _modelData is replaced below; an exception earlier in this
                // block reaches the outer catch, which sets Loaded to false.
                Loaded = true;

                Logger.Log("Direction change filtering model generation complete", this);
                // A new model holding the learned threshold replaces the current one here. A null
                // folder keeps it in memory only.
                _modelData = new DirectionChangeFilteringModel();
                _modelData.Cluster.Add(new DirectionChangeFilteringData(stdDirectionChange,
                    stdDirectionChangeCount));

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
                    Logger.Log("Error writing direction change filtering model to disk " + e.Message, this, LoggingLevel.Error);
                }
            }
            catch (Exception e)
            {
                Loaded = false;
                Logger.Log("Error generating direction change filtering model " + e.Message, this, LoggingLevel.Error);
            }
        }
    }
}
