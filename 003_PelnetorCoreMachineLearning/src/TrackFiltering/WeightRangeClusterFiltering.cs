/*
 * Scores tracks by how close their latest weight and range lie to clusters learned from sightings
 * of the tracks passed in for training. GenerateModel gathers every sighting from those tracks,
 * derives a threshold from the spread of weight and range, and asks Clustering for centroids under
 * it. The centroid count is then used to train an ML.NET KMeans pipeline, which is saved to the
 * machine folder when one is given. LoadModel can instead restore a saved pipeline. Either path
 * sets the context, pipeline, prediction engine and Loaded flag together, and ProcessTrack does
 * nothing until Loaded is true. ProcessTrack keeps a running average score per track in its filter
 * data entry under this filter's fixed Id.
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
    // Based on https://github.com/dotnet/machinelearning-modelbuilder/blob/main/samples/CSharp/getting-started/Clustering_Iris/Clustering_Iris/Program.cs

    public class WeightRangeClusterFiltering : TrackFiltering
    {
        /// <summary>
        /// Fixed key for this filter's entry in each track's filter data, so the running score from
        /// earlier calls is found again.
        /// </summary>
        private static Guid Id { get; } = Guid.Parse("{5B9907A1-B2E9-47FD-94E6-0547C213313F}");

        private MLContext _mlContext;
        private ITransformer _predictionPipeline;
        private PredictionEngine<InputData, ClusterPrediction> _predictionEngine;
        /// <summary>
        /// Distance cutoff beyond which a sighting scores zero; it also scales scores to the range
        /// 0..100.
        /// </summary>
        private const double WeightRangeThreshold = 100;
        /// <summary>
        /// Computed only during GenerateModel and not stored in the saved model file.
        /// </summary>
        private double _clusteringThreshold;

        protected override string ModelName => "weight_range_cluster_filtering_model.zip";

        #region Models

        /// <summary>
        /// Property names feed the Concatenate step through nameof, so renaming them changes the
        /// pipeline's column names.
        /// </summary>
        private class InputData
        {
            [LoadColumn(0)]
            public float Weight { get; set; }

            [LoadColumn(1)]
            public float Range { get; set; }
        }

        /// <summary>
        /// KMeans writes the nearest cluster into PredictedLabel and the squared distance to each
        /// centroid into Score.
        /// </summary>
        private class ClusterPrediction
        {
            [ColumnName("PredictedLabel")]
            public uint PredictedClusterId { get; set; }

            [ColumnName("Score")]
            public float[] Distances { get; set; }
        }

        #endregion

        #region Lifecycle

        public WeightRangeClusterFiltering(ILogger logger) : base(logger)
        {
        }

        public override void LoadModel(string modelBasePath, string modelName = null)
        {
            // Once loaded, later calls return at once, even with a different path or name.
            if (Loaded) return;

            try
            {
                modelName = modelName ?? ModelName;
                var modelPath = Path.Combine(modelBasePath, modelName);

                if (string.IsNullOrEmpty(modelPath) || !File.Exists(modelPath))
                {
                    Loaded = false;
                    Logger.Log($"The file {modelPath} does not exist on disk", this, LoggingLevel.Error);
                    return;
                }

                try
                {
                    _mlContext = new MLContext();
                    // Restores the trained pipeline and discards the input schema the load
                    // returns.
                    _predictionPipeline = _mlContext.Model.Load(modelPath, out _);
                    _predictionEngine = _mlContext.Model.CreatePredictionEngine<InputData, ClusterPrediction>(_predictionPipeline);
                }
                catch (Exception e)
                {
                    Loaded = false;
                    Logger.Log($"Failed to create the ML context from model file: {e}", this, LoggingLevel.Error);
                    return;
                }

                Loaded = true;
                Logger.Log($"Loaded {nameof(WeightRangeClusterFiltering)}Model from file {modelName}", this, LoggingLevel.Info);
            }
            catch (Exception e)
            {
                Loaded = false;
                Logger.Log($"Another error occurred while loading model: {e}", this, LoggingLevel.Error);
            }
        }

        #endregion

        #region Methods

        public override void GenerateModel(List<ITrackHistory> falseTracks, string machineFolderName)
        {
            try
            {
                Logger.Log("Performing weight vs range cluster filtering model generation", this, LoggingLevel.Debug);
                _mlContext = new MLContext();
                var sightings = new List<MongoDbTrackSighting>();
                foreach (var trackHistory in falseTracks)
                {
                    sightings.AddRange(trackHistory.GetSightings<MongoDbTrackSighting>());
                }

                // Each sighting becomes a weight and range pair, split below into two parallel
                // lists.
                var trackData = sightings.Select(t => new List<double> { t.Weight, t.RangeMetres }).ToList();
                var weights = trackData.Select(d => d.First()).ToList();
                var ranges = trackData.Select(d => d.Last()).ToList();

                // With no tracks or sightings, Min throws, and the outer catch leaves Loaded
                // false.
                if (Math.Abs(weights.Min() - weights.Max()) < float.Epsilon || Math.Abs(ranges.Min() - ranges.Max()) < float.Epsilon)
                {
                    // When either feature is constant, the threshold comes from the minima;
                    // weights all 4 with ranges from 10 give sqrt(4 + 10), about 3.74.
                    _clusteringThreshold = Math.Sqrt(weights.Min() + ranges.Min());
                }
                else
                {
                    // Arbitrary calculation: the more one parameter deviates, the higher the clustering threshold is, but not as steeply as if it was linear (y = x)
                    _clusteringThreshold = Math.Sqrt(Math.Abs(weights.Max() - weights.Min()) + Math.Abs(ranges.Max() - ranges.Min()));
                }
                // Only the number of centroids is used, as KMeans' cluster count; KMeans finds its
                // own centres.
                var clusterCentroids = Clustering.GetClusterCentroids(weights, ranges, _clusteringThreshold);

                var trainingVectors = sightings.Select(t => new InputData { Weight = (float)t.Weight, Range = (float)t.RangeMetres }).ToList();

                var trainingData = _mlContext.Data.LoadFromEnumerable(trainingVectors);

                // Joins Weight then Range into the Features vector that KMeans trains on.
                var dataProcessPipeline = _mlContext.Transforms.Concatenate("Features", nameof(InputData.Weight), nameof(InputData.Range))
                    .Append(_mlContext.Clustering.Trainers.KMeans("Features", numberOfClusters: clusterCentroids.Count));

                _predictionPipeline = dataProcessPipeline.Fit(trainingData);
                _predictionEngine = _mlContext.Model.CreatePredictionEngine<InputData, ClusterPrediction>(_predictionPipeline);

                // Set before saving, so a failed save still leaves a usable model in memory.
                Loaded = true;
                Logger.Log("Weight vs range cluster filtering model generation complete", this, LoggingLevel.Debug);

                // Save model to disk
                if (machineFolderName == null) return;
                try
                {
                    // Saves with no input schema under the default model name in the machine
                    // folder.
                    _mlContext.Model.Save(_predictionPipeline, null, Path.Combine(FilePathHelper.GetMachineFolder(machineFolderName), ModelName));
                }
                catch (Exception e)
                {
                    Logger.Log($"Error writing weight vs range cluster filtering model to disk {e.Message}", this, LoggingLevel.Error);
                }
            }
            catch (Exception e)
            {
                Loaded = false;
                Logger.Log($"Error generating cluster weight vs range filtering model {e.Message}", this, LoggingLevel.Error);
            }
        }

        public override double ProcessTrack(Track track)
        {
            // Returns without creating or touching the track's filter data.
            if (!Loaded) return 0d;

            if (track.TrackFilterData == null)
            {
                track.TrackFilterData = new Dictionary<Guid, ITrackFilterData>();
            }

            track.TrackFilterData.TryGetValue(Id, out var data);
            if (data == null)
            {
                data = new TrackFilterData(Id);
                track.TrackFilterData.Add(Id, data);
            }

            if (track.Sightings.Count < 1)
            {
                // A track with no sightings has its stored average reset to zero.
                data.Score = 0d;

                return 0d;
            }

            try
            {
                // Only the final sighting is scored.
                var inputData = new InputData { Weight = (float)track.FinalSighting.Weight, Range = (float)track.FinalSighting.RangeMetres };
                var prediction = _predictionEngine.Predict(inputData);

                // Get a score based on the inverse proportion of distance to the nearest cluster
                var previousAverageScore = data.Score;
                var score = 0d;
                // Turns KMeans' squared distances into plain distances.
                var vectorDistances = prediction.Distances.Select(d => Math.Sqrt(d)).ToList();

                if (vectorDistances.Any(distance => distance < WeightRangeThreshold))
                {
                    // Reduces to 100 minus the nearest distance; distance 20 scores 80, and
                    // anything at 100 or more scores 0.
                    score = (1 - (vectorDistances.Min() / WeightRangeThreshold)) * WeightRangeThreshold;
                }

                // Adjust the score so that it takes into account the number of sightings so far
                var newAverageScore = ((previousAverageScore * (track.Sightings.Count - 1)) + score) / track.Sightings.Count;
                data.Score = newAverageScore;

                return newAverageScore;
            }
            catch (Exception e)
            {
                Logger.Log($"Error processing track {e.Message}", this, LoggingLevel.Error);
                // On failure the stored average is left unchanged and zero is returned.
                return 0d;
            }
        }

        #endregion
    }
}
