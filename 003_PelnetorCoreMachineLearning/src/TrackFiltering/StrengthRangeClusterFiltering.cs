/*
 * Scores a track by how close its latest sighting's strength and range lie to clusters learned
 * from known false tracks. GenerateModel gathers the sightings of the non-debris false tracks and
 * uses a centroid search over strength and range to choose how many clusters to make. It then fits
 * an ML.NET k-means pipeline and can save it as a zip, which LoadModel reads back instead. Both
 * paths build the prediction engine that ProcessTrack uses and set Loaded. ProcessTrack returns 0
 * until Loaded is true, and LoadModel does nothing once it is. Each ProcessTrack call folds the
 * newest sighting's score into a per-track running average kept under this filter's Guid.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.ML;
using Microsoft.ML.Data;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Common.Tracks;
using Pelnetor.SDK.Core.MongoDb;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.MachineLearning.TrackFiltering
{
    public class StrengthRangeClusterFiltering : Pelnetor.Core.MachineLearning.TrackFiltering.TrackFiltering
    {
        /// <summary>
        /// Key for this filter's entry in each track's TrackFilterData, so its running score stays
        /// apart from other filters' scores.
        /// </summary>
        private static Guid Id { get; } = Guid.Parse("{CF9D8939-C382-48AD-B717-AFADA3C3D89E}");

        private MLContext _mlContext;
        private ITransformer _predictionPipeline;
        private PredictionEngine<InputData, ClusterPrediction> _predictionEngine;
        /// <summary>
        /// Only GenerateModel sets this, so a model restored through LoadModel leaves it at zero.
        /// </summary>
        private Double _clusteringThreshold;
        /// <summary>
        /// Squared k-means distances are square-rooted and compared with this; a sighting whose
        /// nearest centroid is this far or farther scores 0.
        /// </summary>
        private const Double StrengthRangeThreshold = 100;

        protected override string ModelName => "strength_range_cluster_filtering_model.zip";

        public StrengthRangeClusterFiltering(ILogger logger) : base(logger)
        {
        }

        public override void LoadModel(String modelBasePath, String modelName = null)
        {
            // A model already loaded or generated is kept, so a second call with another path has
            // no effect.
            if (Loaded)
            {
                return;
            }

            try
            {
                modelName = modelName ?? ModelName;
                var modelPath = Path.Combine(modelBasePath, modelName);

                // A missing file leaves Loaded false, so ProcessTrack keeps returning 0.
                if (String.IsNullOrEmpty(modelPath) || !File.Exists(modelPath))
                {
                    Loaded = false;
                    Logger.Log("The file " + modelPath + " does not exist on disk", this, LoggingLevel.Error);
                    return;
                }

                try
                {
                    _mlContext = new MLContext();
                    _predictionPipeline = _mlContext.Model.Load(modelPath, out var loadedModelSchema);

                    // The engine is built from the loaded pipeline and has the same input and
                    // output types as the one GenerateModel creates.
                    _predictionEngine = _mlContext.Model.CreatePredictionEngine<InputData, ClusterPrediction>(_predictionPipeline);
                }
                catch (Exception ex)
                {
                    Loaded = false;
                    Logger.Log($"Failed to create the ML context from model file: {ex}", this, LoggingLevel.Error);
                    return;
                }

                Loaded = true;
                Logger.Log("Loaded StrengthRangeClusterFilteringModel from file " + modelName, this, LoggingLevel.Info);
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
                Logger.Log("Performing strength vs range cluster filtering model generation", this, LoggingLevel.Debug);

                // Tracks on the debris channel are left out of training.
                var filteredTracks = falseTracks.Where(t => t.ChannelIndex != CommonConsts.DebrisChannel).ToList();
                _mlContext = new MLContext();

                var allSightings = new List<MongoDbTrackSighting>();
                foreach (var track in filteredTracks)
                {
                    allSightings.AddRange(track.GetSightings<MongoDbTrackSighting>());
                }

                // Each sighting becomes a pair, strength first and range second, which First and
                // Last split back out.
                var distances = allSightings.Select(t => new List<double>() { t.Strength, t.RangeMetres }).ToList();

                var xData = distances.Select(d => d.First()).ToList();
                var yData = distances.Select(d => d.Last()).ToList();

                // Min and Max throw on an empty list, so training with no sightings ends in the
                // outer catch with Loaded set to false.
                if ((Math.Abs(xData.Min() - xData.Max()) < float.Epsilon) || (Math.Abs(yData.Min() - yData.Max()) < float.Epsilon))
                {
                    // With no spread in one axis, the minima stand in for the spread, e.g.
                    // strengths all 10 and ranges 4..9 give sqrt(10 + 4) ≈ 3.74.
                    _clusteringThreshold = Math.Sqrt((xData.Min()) + yData.Min());
                }
                else
                {
                    // Example: strengths 10..50 and ranges 200..1000 give sqrt(40 + 800) ≈ 28.98.
                    _clusteringThreshold = Math.Sqrt(Math.Abs(xData.Max() - xData.Min()) + Math.Abs(yData.Max() - yData.Min()));
                }

                // Only the number of centroids found is used, as the k for k-means, not their
                // positions.
                var clusterCentroids = Clustering.GetClusterCentroids(xData, yData, _clusteringThreshold);

                var clusterData = allSightings.Select(t => new InputData
                {
                    Strength = (float)t.Strength,
                    Range = (float)t.RangeMetres
                }).ToList();
                var trainingDataViewSchema = _mlContext.Data.LoadFromEnumerable(clusterData);

                // Strength and Range are joined into one Features vector, the single input column
                // the k-means trainer reads.
                var pipeline = _mlContext.Transforms.Concatenate("Features", nameof(InputData.Strength), nameof(InputData.Range))
                    .Append(_mlContext.Clustering.Trainers.KMeans(featureColumnName: "Features", numberOfClusters: clusterCentroids.Count));

                _predictionPipeline = pipeline.Fit(trainingDataViewSchema);
                _predictionEngine = _mlContext.Model.CreatePredictionEngine<InputData, ClusterPrediction>(_predictionPipeline);

                // The model is marked usable before saving, so a failed write is only logged and
                // the in-memory model stays active.
                Loaded = true;
                Logger.Log("Strength vs range cluster filtering model generation complete", this, LoggingLevel.Debug);

                // A null folder name means the model is kept in memory only.
                if (machineFolderName == null)
                    return;

                try
                {
                    _mlContext.Model.Save(_predictionPipeline, null, Path.Combine(FilePathHelper.GetMachineFolder(machineFolderName), this.ModelName));
                }
                catch (Exception ex)
                {
                    Logger.Log("Error writing strength vs range cluster filtering model to disk " + ex.Message, this,
                        LoggingLevel.Error);
                }
            }
            catch (Exception ex)
            {
                Loaded = false;
                Logger.Log("Error generating cluster strength vs range filtering model " + ex.Message, this, LoggingLevel.Error);
            }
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

            // TryGetValue leaves filterData null when there is no entry, and the block below then
            // adds a fresh entry with a zero score.
            track.TrackFilterData.TryGetValue(Id, out var filterData);

            if (filterData == null)
            {
                filterData = new TrackFilterData(Id);
                track.TrackFilterData.Add(Id, filterData);
            }

            #endregion

            if (track.Sightings.Count < 1)
            {
                filterData.Score = 0;
                return 0;
            }

            try
            {
                var prediction = _predictionEngine.Predict(new InputData
                {
                    Strength = (float)track.FinalSighting.Strength,
                    Range = (float)track.FinalSighting.RangeMetres
                });

                var trackScore = filterData.Score;
                double finalSightingScore = 0;

                // ML.NET k-means reports squared distances in Score, so the square root gives
                // Euclidean distances in strength/range units.
                var distances = prediction.Distances.Select(d => Math.Sqrt(d)).ToList();

                if (distances.Any(distance => distance < StrengthRangeThreshold))
                {
                    // Closer means higher: a nearest distance of 40 gives (1 - 0.4) * 100 = 60,
                    // and a distance of 0 gives the full 100.
                    finalSightingScore = (1 - (distances.Min() / StrengthRangeThreshold)) * StrengthRangeThreshold;
                }

                // The stored score counts as the mean of the previous Count - 1 sightings, e.g. a
                // prior 30 over 3 sightings with a new 60 gives (30*2 + 60)/3 = 40.
                var finalScore = (trackScore * (track.Sightings.Count - 1) + finalSightingScore) / track.Sightings.Count;

                filterData.Score = finalScore;

                return finalScore;
            }
            catch (Exception e)
            {
                Logger.Log("Error processing track " + e.Message, this, LoggingLevel.Error);
                return 0;
            }
        }

        // Clustering prediction class.
        private class ClusterPrediction
        {
            // Predicted cluster id.
            [ColumnName("PredictedLabel")]
            public uint PredictedClusterId { get; set; }

            // Distances to each cluster centroid.
            [ColumnName("Score")]
            public Single[] Distances { get; set; }
        }

        /// <summary>
        /// Training rows and single predictions both use this shape, so the saved pipeline expects
        /// Strength and Range float columns.
        /// </summary>
        private class InputData
        {
            [LoadColumn(0)]
            public Single Strength { get; set; }

            [LoadColumn(1)]
            public Single Range { get; set; }
        }
    }

}
