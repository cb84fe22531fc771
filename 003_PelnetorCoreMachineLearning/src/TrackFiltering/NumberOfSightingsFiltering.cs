/*
 * Scores a track by how its count of non-coasting sightings compares with the median sighting
 * count of known false tracks. GenerateModel computes that median from the false tracks' Seen
 * counts and stores it as the single entry of a NumberOfSightingsFilteringModel, saving it as XML
 * when given a folder. LoadModel instead reads that model from an XML file. ProcessTrack needs
 * Loaded to be set by either path; it maps the sighting count onto one of eight decay factors and
 * keeps a running score per track under this filter's Id.
 */
namespace Pelnetor.Core.MachineLearning.TrackFiltering
{
    using System;
    using System.Collections.Generic;
    using System.Linq;
    using System.Xml.Serialization;
    using Pelnetor.SDK.Common.Extensions;
    using Pelnetor.SDK.Common.Interfaces;
    using Pelnetor.SDK.Common.Tracks;
    using Pelnetor.SDK.Interfaces.Enums;
    using Pelnetor.SDK.Interfaces.Interfaces;
    using System.IO;
    using Pelnetor.SDK.Common.Core;

    public class NumberOfSightingsFiltering : TrackFiltering
    {
        private static Guid Id { get; } = Guid.Parse("{3814B85C-193E-4241-9F85-3AFDCBF8EACF}");
        private NumberOfSightingsFilteringModel _modelData;

        protected override string ModelName
        {
            get { return "number_of_sightings_filtering_model.xml"; }
        }

        private const double MaxScore = 100.0;

        private const int DecayFactorStepSize = 8;

        /// <summary>
        /// Eight factors, one per index below DecayFactorStepSize; index 0 gives the full 100 and
        /// the last index gives 10.
        /// </summary>
        private readonly List<double> _decayFactors = new List<double> { 1, 0.95, 0.90, 0.85, 0.6, 0.4, 0.2, 0.1 };

        public NumberOfSightingsFiltering(ILogger logger) : base(logger)
        {
        }

        public override double ProcessTrack(Track track)
        {
            if (!this.Loaded)
            {
                return 0;
            }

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

            // A model with no cluster entries has no median to compare against, so the track
            // scores 0.
            if (track.Sightings.Count < 1 || !this._modelData.Cluster.Any())
            {
                fd.Score = 0;
                return 0;
            }

            try
            {
                //If the track is a coasting track, return.
                var prevScore = fd.Score;
                // When the latest sighting is coasting, the stored score is returned unchanged and
                // no new value is averaged in.
                if (track.Sightings.Last().IsCoasting)
                {
                    fd.Score = prevScore;
                    return prevScore;
                }
                var currentTrackScore = 0.0;
                // Median divided by 8, so each index step covers one eighth of the median count;
                // MedianNumberOfSightings is a double, so this is not integer division.
                var boundingConstant = this._modelData.Cluster.First().MedianNumberOfSightings / DecayFactorStepSize;
                // Coasted sightings are left out of the count. Example: a median of 16 gives a
                // constant of 2, and 7 sightings with 1 coast give round(6 / 2) = 3, factor 0.85,
                // score 85.
                var dynamicIndex = (int) Math.Round((track.Sightings.Count - track.Coasts) / boundingConstant);

                if (dynamicIndex < 0)
                {
                    dynamicIndex = 0;
                }

                // Counts at or beyond roughly the median fall onto the last factor, 0.1, which
                // gives a score of 10.
                if (dynamicIndex >= DecayFactorStepSize)
                {
                    currentTrackScore = MaxScore * this._decayFactors.Last();
                }
                else
                {
                    currentTrackScore = MaxScore * this._decayFactors.ElementAt(dynamicIndex);
                }

                // Mean over Sightings.Count of the stored and new scores; a stored 85, 3 sightings
                // and a new 60 give (85 * 2 + 60) / 3, about 76.7.
                var calculatedScore = (prevScore * (track.Sightings.Count - 1) + currentTrackScore) / track.Sightings.Count;
                fd.Score = calculatedScore;
                return calculatedScore;
            }
            catch (Exception e)
            {
                this.Logger.Log("Failed to process track " + e.Message, this, LoggingLevel.Error);
                return 0;
            }
        }

        public override void LoadModel(string modelBasePath, string modelName = null)
        {
            if (this.Loaded)
            {
                return;
            }

            try
            {
                modelName = modelName ?? this.ModelName;
                var modelPath = Path.Combine(modelBasePath, modelName);
                if (string.IsNullOrEmpty(modelPath) || !File.Exists(modelPath))
                {
                    this.Loaded = false;
                    this.Logger.Log("The file " + modelPath + " does not exist on disk", this, LoggingLevel.Error);
                    return;
                }

                // A null result from the XML reader is treated as a failed load.
                this._modelData = modelPath.FromXmlFile<NumberOfSightingsFilteringModel>();
                if (this._modelData == null)
                {
                    this.Loaded = false;
                    this.Logger.Log("Failed to load the model from file " + modelPath, this, LoggingLevel.Error);
                    return;
                }

                this.Loaded = true;
                this.Logger.Log("Loaded NumberOfSightingsFilteringModel from file " + modelName, this, LoggingLevel.Info);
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
                this.Logger.Log("Performing number of sightings filtering model generation", this, LoggingLevel.Trace);
                // The false tracks' Seen counts, one per track, sorted in ascending order for the
                // median.
                uint[] falseTrackSightingsCount = falseTracks.Select(mongoDbTack => mongoDbTack.Seen).OrderBy(n => (double)n).ToArray();
                this._modelData = new NumberOfSightingsFilteringModel();


                int median = 0;
                int numberCount = falseTrackSightingsCount.Length;

                if (numberCount != 0)
                {
                    if (numberCount % 2 == 0)
                    {
                        // With an even count the median is the mean of the two middle values,
                        // rounded to an int; Math.Round rounds halves to even, so 3 and 6 give 4.5
                        // and then 4.
                        median = (int)Math.Round((falseTrackSightingsCount[numberCount / 2 - 1] + falseTrackSightingsCount[numberCount / 2]) / (double)2);
                    }
                    else
                    {
                        median = (int)Math.Round((double)falseTrackSightingsCount[numberCount / 2]);
                    }
                }

                // No tracks, or a median of 0, become 1, so the bounding constant in ProcessTrack
                // stays above zero.
                if (median <= 0)
                {
                    median = 1;
                }

                // Each generation stores exactly one entry, and ProcessTrack reads only the first
                // one.
                this._modelData.Cluster.Add(new NumberOfSightingsFilteringData(median));

                this.Loaded = true;
                this.Logger.Log("Number of sightings filtering model generation complete", this, LoggingLevel.Trace);

                // Without a folder name the model stays in memory only; a failed save below is
                // logged while Loaded stays true.
                if (machineFolderName == null)
                {
                    return;
                }

                try
                {
                    this._modelData.SaveToXmlFile(Path.Combine(FilePathHelper.GetMachineFolder(machineFolderName), this.ModelName));
                }
                catch (Exception e)
                {
                    this.Logger.Log("Error writing number of sightings filtering model to disk " + e.Message, this, LoggingLevel.Error);
                }
            }
            catch (Exception e)
            {
                this.Loaded = false;
                this.Logger.Log("Error generating number of sightings filtering model " + e.Message, this, LoggingLevel.Error);
            }
        }
    }

    /// <summary>
    /// XML-serialized model; the constructor creates an empty Cluster list, so Add and Any work on
    /// a new instance.
    /// </summary>
    public class NumberOfSightingsFilteringModel
    {

        public NumberOfSightingsFilteringModel()
        {
            this.Cluster = new List<NumberOfSightingsFilteringData>();
        }

        [XmlElement]
        public List<NumberOfSightingsFilteringData> Cluster { get; set; }
    }

    /// <summary>
    /// One cluster entry holding a median sighting count; the parameterless constructor leaves the
    /// median at 0 until it is set.
    /// </summary>
    public class NumberOfSightingsFilteringData
    {
        public NumberOfSightingsFilteringData()
        {
        }

        public NumberOfSightingsFilteringData(double medianNumberOfSightings)
        {
            this.MedianNumberOfSightings = medianNumberOfSightings;
        }

        [XmlElement]
        public double MedianNumberOfSightings { get; set; }
    }
}
