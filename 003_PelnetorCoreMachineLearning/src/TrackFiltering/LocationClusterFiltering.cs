/*
 * Scores how close a track's latest position lies to clusters of positions taken from sightings of
 * known false tracks. GenerateModel takes the X/Y of every sighting of the supplied false tracks
 * and derives a cluster count from them. It then fits an ML.NET k-means pipeline and can save it
 * to disk, while LoadModel instead restores a saved pipeline from a file. Both paths set the
 * shared context, pipeline and prediction engine and mark the filter Loaded, which ProcessTrack
 * needs before it predicts anything. ProcessTrack keeps a running score per track under this
 * filter's Id in the track's filter data.
 */
namespace Pelnetor.Core.MachineLearning.TrackFiltering
{
    using Microsoft.ML;
    using Microsoft.ML.Data;
    using System;
    using System.Collections.Generic;
    using System.IO;
    using System.Linq;
    using Pelnetor.SDK.Common.Core;
    using Pelnetor.SDK.Common.Interfaces;
    using Pelnetor.SDK.Common.Tracks;
    using Pelnetor.SDK.Core.MongoDb;
    using Pelnetor.SDK.Interfaces.Enums;
    using Pelnetor.SDK.Interfaces.Interfaces;

    public class LocationClusterFiltering : TrackFiltering
    {
        /// <summary>
        /// Key under which this filter's score is stored in each track's TrackFilterData
        /// dictionary.
        /// </summary>
        private static Guid Id { get; } = Guid.Parse("{C180B033-2F39-4B77-B199-8349003C3291}");
        private MLContext _mlContext;
        private ITransformer _predictionPipeline;
        private PredictionEngine<InputData, ClusterPrediction> _predictionEngine;

        /// <summary>
        /// Largest centroid distance, in position units, that still earns a score; at or beyond it
        /// the new score is 0.
        /// </summary>
        private const double DistanceThreshold = 10.0;
        /// <summary>
        /// Set during GenerateModel and passed to the centroid step; loading a model from disk
        /// never sets it.
        /// </summary>
        private double _clusteringThreshold;

        protected override string ModelName
        {
            get { return "location_cluster_filtering_model.zip"; }
        }

        public LocationClusterFiltering(ILogger logger) : base(logger)
        {
        }

        public override void LoadModel(string modelBasePath, string modelName = null)
        {
            // A model that is already loaded or generated is kept, so calling this after
            // GenerateModel changes nothing.
            if (this.Loaded)
            {
                return;
            }

            try
            {
                // A null name falls back to the default zip file name.
                modelName = modelName ?? this.ModelName;
                var modelPath = Path.Combine(modelBasePath, modelName);
                if (string.IsNullOrEmpty(modelPath) || !File.Exists(modelPath))
                {
                    this.Loaded = false;
                    this.Logger.Log("The file " + modelPath + " does not exist on disk", this, LoggingLevel.Error);
                    return;
                }

                try
                {
                    this._mlContext = new MLContext();
                    // The input schema output is discarded; the prediction engine only needs the
                    // fitted transformer.
                    this._predictionPipeline = this._mlContext.Model.Load(modelPath, out _);
                    this._predictionEngine = this._mlContext.Model.CreatePredictionEngine<InputData, ClusterPrediction>(this._predictionPipeline);
                }
                catch (Exception e)
                {
                    this.Loaded = false;
                    this.Logger.Log(string.Format("Failed to create the ML context from model file: {0}", e), this, LoggingLevel.Error);
                    return;
                }

                this.Loaded = true;
                this.Logger.Log("Loaded LocationClusterFilteringModel from file " + modelName, this, LoggingLevel.Info);
            }
            catch (Exception e)
            {
                this.Loaded = false;
                this.Logger.Log(string.Format("Another error occurred while loading model: {0}", e), this, LoggingLevel.Error);
                return;
            }
        }

        public override void GenerateModel(List<ITrackHistory> falseTracks, string machineFolderName)
        {
            try
            {
                this.Logger.Log("Performing location cluster filtering model generation", this, LoggingLevel.Trace);
                this._mlContext = new MLContext();

                // Flattens the sightings of all false tracks into one list, so each sighting, not
                // each track, becomes one training point.
                var falseTrackHistories = falseTracks.SelectMany(t => t.GetSightings<MongoDbTrackSighting>()).ToList();
                var falseTrackPositions = falseTrackHistories.Select(t => new List<double> { t.Position.X, t.Position.Y }).ToList();
                var xPositions = falseTrackPositions.Select(d => d.First()).ToList();
                var yPositions = falseTrackPositions.Select(d => d.Last()).ToList();

                // If all X or all Y values are equal, one range is zero, so the threshold is taken
                // from the minimum coordinates instead. An empty input makes Min throw, and the
                // outer catch then sets Loaded to false.
                if (Math.Abs(xPositions.Min() - xPositions.Max()) < float.Epsilon ||
                    Math.Abs(yPositions.Min() - yPositions.Max()) < float.Epsilon)
                {
                    this._clusteringThreshold = Math.Sqrt(xPositions.Min() + yPositions.Min());
                }
                else
                {
                    // Square root of the summed X and Y ranges; for X from 0 to 60 and Y from 0 to
                    // 40 this is sqrt(60 + 40) = 10.
                    this._clusteringThreshold = Math.Sqrt(Math.Abs(xPositions.Max() - xPositions.Min()) + Math.Abs(yPositions.Max() - yPositions.Min()));
                }

                // Only the number of centroids found is used below, as the k-means cluster count.
                var clusterCentroids = Clustering.GetClusterCentroids(xPositions, yPositions, this._clusteringThreshold);

                var trainingDataset = falseTrackHistories.Select(t => new InputData
                {
                    xLocation = (float)t.Position.X,
                    yLocation = (float)t.Position.Y
                }).ToList();

                var trainingDataView = this._mlContext.Data.LoadFromEnumerable(trainingDataset);

                // Joins the two coordinates into the Features vector that the k-means trainer
                // reads.
                var pipeline = this._mlContext.Transforms.Concatenate(
                        "Features",
                        nameof(InputData.xLocation),
                        nameof(InputData.yLocation))
                    .Append(this._mlContext.Clustering.Trainers.KMeans("Features", numberOfClusters: clusterCentroids.Count));

                this._predictionPipeline = pipeline.Fit(trainingDataView);
                this._predictionEngine = this._mlContext.Model.CreatePredictionEngine<InputData, ClusterPrediction>(this._predictionPipeline);
                this.Loaded = true;
                this.Logger.Log("Location cluster filtering model generation complete", this, LoggingLevel.Trace);

                // Without a folder name the fitted model stays in memory only.
                if (machineFolderName == null)
                {
                    return;
                }

                try
                {
                    // A failed save is only logged; the model stays loaded and usable.
                    this._mlContext.Model.Save(this._predictionPipeline, null, Path.Combine(FilePathHelper.GetMachineFolder(machineFolderName), this.ModelName));
                }
                catch (Exception e)
                {
                    this.Logger.Log("Error writing location cluster filtering model to disk " + e.Message, this, LoggingLevel.Error);
                }
            }
            catch (Exception e)
            {
                this.Loaded = false;
                this.Logger.Log("Error generating cluster location filtering model: " + e.Message, this, LoggingLevel.Error);
            }
        }

        public override double ProcessTrack(Track track)
        {
            if (!this.Loaded)
            {
                return 0;
            }

            // Creates the per-track filter data and this filter's entry on first use, so the score
            // carries over between calls for the same track.
            if (track.TrackFilterData == null)
            {
                track.TrackFilterData = new Dictionary<Guid, ITrackFilterData>();
            }

            track.TrackFilterData.TryGetValue(Id, out var fd);
            if (fd == null)
            {
                fd = new TrackFilterData(Id);
                track.TrackFilterData.Add(Id, fd);
            }

            // A track with no sightings scores 0 and is never sent to the prediction engine.
            if (track.Sightings.Count < 1)
            {
                fd.Score = 0;
                return 0;
            }

            try
            {
                // Only the final sighting's position is scored on each call.
                var prediction = this._predictionEngine.Predict(
                    new InputData()
                    {
                        xLocation = (float) track.FinalSighting.Position.X,
                        yLocation = (float) track.FinalSighting.Position.Y
                    }
                );

                var prevScore = fd.Score;

                var newScore = 0.0;

                // The k-means Score column holds squared distances to each centroid, so the square
                // root gives plain distances.
                var distanceList = prediction.Distances.Select(d => Math.Sqrt(d)).ToList();
                if (distanceList.Any(distance => distance < DistanceThreshold))
                {
                    // Nearer centroids score higher: a nearest distance of 4 gives (1 - 4/10) *
                    // 100 = 60, and a distance of 0 gives 100.
                    newScore = (1 - distanceList.Min() / DistanceThreshold) * 100;
                }

                // Folds the new score into the stored one as a mean over Sightings.Count; a stored
                // 50, 4 sightings and a new 60 give (50 * 3 + 60) / 4 = 52.5.
                var calculatedScore = (prevScore * (track.Sightings.Count - 1) + newScore) / track.Sightings.Count;
                fd.Score = calculatedScore;
                return calculatedScore;
            }
            catch (Exception e)
            {
                this.Logger.Log("Error processing track: " + e.Message, this, LoggingLevel.Error);
                return 0;
            }
        }

        /// <summary>
        /// Row type for both training and prediction; its property names are the column names the
        /// pipeline concatenates.
        /// </summary>
        private class InputData
        {
            [LoadColumn(0)]
            public float xLocation { get; set; }

            [LoadColumn(1)]
            public float yLocation { get; set; }
        }

        /// <summary>
        /// Output row mapped from the k-means columns; Distances has one entry per cluster.
        /// </summary>
        private class ClusterPrediction
        {
            [ColumnName("PredictedLabel")] 
            public uint PredictedClusterId { get; set; }

            [ColumnName("Score")]
            public float[] Distances { get; set; }
        }
    }
}
