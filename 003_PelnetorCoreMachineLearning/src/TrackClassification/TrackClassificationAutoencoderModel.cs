/*
 * Prepares feature rows for a TensorFlow autoencoder model and turns its output into a track
 * classification. The constructor picks the model file name, and a custom model file already on
 * disk always wins over a given name or the system default. CreateModelFile copies the embedded
 * model resource to the machine folder when no custom file exists. NormaliseData scales each row
 * into 0..1, and GetTensorData flattens the rows into one tensor input. GetOutputScores reads the
 * Output column back from ML.NET. MapOutputScores then picks the class whose nearest truth vector
 * lies closest to that output.
 */
using System;
using System.Linq;
using Microsoft.ML;
using System.Collections.Generic;
using System.IO;
using System.Reflection;
using Microsoft.ML.Data;
using Pelnetor.Core.Common.Classifications;
using Pelnetor.Core.MachineLearning.MultiLayerPerceptron.Interfaces;
using Pelnetor.Core.MachineLearning.TensorFlow.Interfaces;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.MachineLearning.TrackClassification
{
    /// <summary>
    /// Holds the truth vectors and per-feature limits shared by the classification steps.
    /// </summary>
    public class TrackClassificationAutoencoderModel : ITrackClassificationAutoencoderModel<TrackClassificationAutoencoderModel.OutputScores>
    {
        public class OutputScores : IOutputData
        {
            public float[] Output { get; set; }
        }

        private readonly ILogger _logger;
        public List<TruthDataVector> TruthDataVectors { get; set; }
        private string _modelPath;
        public IEnumerable<string> OutputNames { get; }
        public IEnumerable<string> InputNames { get; }
        /// <summary>
        /// The setter stores the assigned value as the model file name.
        /// </summary>
        public string Filename { get => FilePathHelper.GetMachineFilenamePath(_modelPath, DataFolder); set => _modelPath = value; }
        private const string DataFolder = "ML";
        private const string SystemModelName = "TrackClassificationTensorFlowAutoEncoderModel.pb";
        private const string CustomModelName = "TrackClassificationTensorFlowAutoEncoderModelCustom.pb";

        /// <summary>
        /// Holds one limit pair per feature position, eleven in all, read by index in
        /// NormaliseData.
        /// </summary>
        private readonly IList<MinMax> _normaliseLimits = new List<MinMax>
        {
            new MinMax(0f, +36.0f), // Scalar Radar Cross Section (dBsm)
            new MinMax(-10.0f, +10.0f),// Radial Velocity (m/s)
            new MinMax(0f, +180.0f),// Azimuth Angle (deg)
            new MinMax(0f, 18.75f), // Cross-Range Resolution (m)
            new MinMax(0f, 18.75f), // Range Resolution (m)
            new MinMax(0f, (18.75f * 18.75f)), // Area (m^2)
            new MinMax(0f, 2000f), // Length (mm)
            new MinMax(0f, 2000f), // Breadth (mm)
            new MinMax(0f, 46000f), // Height (mm)
            new MinMax(0f, 46000f), // Geometric Length (mm)
            new MinMax(0f, 340f), // Heading (deg)
        };

        private readonly int _inputSize;

        public TrackClassificationAutoencoderModel(ILogger logger, MLClassificationManagerConfig config, string modelFilename = null, List<ClassificationTypes> truthClassifications = null, List<TruthDataVector> truthDataVectors = null, List<List<OutputScores>> truthFeatureVectors = null, List<bool> truthMarkedDebris = null)
        {
            _logger = logger;
            TruthDataVectors = new List<TruthDataVector>();
            if (truthDataVectors != null)
            {
                TruthDataVectors = truthDataVectors;
            }

            OutputNames = new[] { "Output" };
            InputNames = new[] { "Input" };

            // The custom file check runs after this, so a custom model on disk overrides even an
            // explicit file name.
            _modelPath = string.IsNullOrEmpty(modelFilename) ? SystemModelName : modelFilename;
            if (File.Exists(FilePathHelper.GetMachineFilenamePath(CustomModelName, DataFolder)))
            {
                _modelPath = CustomModelName;
            }

            // NormaliseData reads this many values from each row and this many limits, so
            // NumFeatures must not exceed the eleven limits and every row must hold at least this
            // many values.
            _inputSize = config.NumFeatures;
        }

        public bool CreateModelFile()
        {
            // With a custom model on disk there is nothing to extract, so this counts as success.
            if (File.Exists(FilePathHelper.GetMachineFilenamePath(CustomModelName, DataFolder)))
                return true;
            var asm = GetType().Assembly;
            // The embedded resource name is the namespace plus the chosen file name, so a file
            // name passed to the constructor must match an embedded resource.
            var full = GetType().Namespace + "." + _modelPath;

            try
            {
                if (!Directory.Exists(FilePathHelper.GetMachineFolder(DataFolder)))
                {
                    Directory.CreateDirectory(FilePathHelper.GetMachineFolder(DataFolder));
                }

                using (var resFilestream = asm.GetManifestResourceStream(full))
                {
                    // A missing resource returns false without creating the output file.
                    if (resFilestream == null)
                        return false;
                    using (var fileStream = new FileStream(Filename, FileMode.Create))
                    {
                        resFilestream?.CopyTo(fileStream);
                        fileStream.Flush();
                    }
                }
            }
            catch
            {
                _logger.Log($"Unable to load model file {Filename}.", this, LoggingLevel.Error);
                return false;
            }
            return true;
        }

        public IEnumerable<List<float>> NormaliseData(IEnumerable<List<float>> input)
        {
            return input.Select(i =>
            {
                var ret = new List<float>(_inputSize);
                for (var x = 0; x < _inputSize; x++)
                {
                    // Clamps the value to its limits, then maps it linearly onto 0..1; for radial
                    // velocity 5 gives (5 - -10) / 20 = 0.75, and a cross section of 40 clamps to
                    // 36 and gives 1.
                    var x2 = Math.Max(Math.Min(i[x], _normaliseLimits[x].Max), _normaliseLimits[x].Min);
                    ret.Add((((x2 - _normaliseLimits[x].Min) / _normaliseLimits[x].Difference) * (1f - 0f)) + 0f);
                }
                return ret;
            }).ToList();
        }

        public IEnumerable<MLClassification.TensorData> GetTensorData(IEnumerable<List<float>> input)
        {
            // Concatenates all rows in order into a single array, so three rows of eleven features
            // become one tensor input of 33 floats.
            var arr = input.SelectMany(i => i.ToArray()).ToArray();
            return new[] { new MLClassification.TensorData() { Input = arr } };
        }

        /// <summary>
        /// Square root of the summed squared differences over the length of x, with y at least as
        /// long; (0,0) to (3,4) gives 5.
        /// </summary>
        internal static float GetEuclideanDistance(IReadOnlyList<float> x, IReadOnlyList<float> y)
        {
            return (float) Math.Sqrt(x.Select((t, i) => Math.Pow(t - y[i], 2)).Sum());
        }

        /// <summary>
        /// Sum of absolute differences; (0,0) to (3,4) gives 7.
        /// </summary>
        internal static float GetManhattanDistance(IReadOnlyList<float> x, IReadOnlyList<float> y)
        {
            return x.Select((t, i) => Math.Abs(t - y[i])).Sum();
        }

        public IEnumerable<IOutputData> GetOutputScores(MLContext context, IDataView outputData)
        {
            // Maps each row's Output column into a new OutputScores object, with missing columns
            // not ignored.
            return context.Data.CreateEnumerable<OutputScores>(outputData, false, false);
        }

        public (ClassificationTypes, float) MapOutputScores(IEnumerable<IOutputData> outputData, ITrackSighting sighting)
        {
            // The debris channel marks a debris sighting. Only truth vectors with the same debris
            // flag are compared against.
            if (TruthDataVectors.Count(t => t.IsDebris == (sighting.ChannelIndex == CommonConsts.DebrisChannel)) < 1)
            {
                // With no truth vectors of the matching debris flag there is nothing to compare
                // against, so the result is unclassified with zero confidence.
                _logger.Log("No truth data vectors exist", this, LoggingLevel.Warning);
                return (ClassificationTypes.Unclassified, 0f);
            }

            try
            {
                // Only the first output row is used; if there is none the distance call throws,
                // and the catch returns unclassified.
                var ov = outputData.Cast<OutputScores>().FirstOrDefault()?.Output;

                // Keeps, for each classification, only its nearest truth vector, then orders those
                // per-class minima from nearest to farthest.
                var vectors = TruthDataVectors.Where(t => t.IsDebris == (sighting.ChannelIndex == CommonConsts.DebrisChannel)).Select(vector => new { Classification = vector.Classification, Distance = GetEuclideanDistance(ov, vector.ScoredData) }).GroupBy(o => o.Classification).Select(st => st.OrderBy(o => o.Distance).First()).OrderBy(o => o.Distance).ToList();

                var model = vectors.First();
                // Confidence is one minus the best distance's share of all per-class minima;
                // distances 1 and 3 give 1 - 1/4 = 0.75, while a single class with a nonzero
                // distance gives 0.
                return (model.Classification, 1f - (model.Distance / vectors.Sum(v => v.Distance)));
            }
            catch (Exception)
            {
                _logger.Log("Failed to map output scores!", this, LoggingLevel.Error);
            }

            return (ClassificationTypes.Unclassified, 0f);
        }

        /// <summary>
        /// Immutable limit pair whose Difference is the divisor used in normalisation.
        /// </summary>
        private class MinMax
        {
            public MinMax(float min, float max)
            {
                Min = min;
                Max = max;
            }

            public float Min { get; }
            public float Max { get; }

            public float Difference => Max - Min;
        }
    }
}
