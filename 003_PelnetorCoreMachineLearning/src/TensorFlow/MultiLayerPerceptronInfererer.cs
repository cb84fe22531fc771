using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.ML;
using Microsoft.ML.Data;
using Microsoft.ML.Transforms;
using Pelnetor.Core.MachineLearning.MultiLayerPerceptron.Interfaces;
using Pelnetor.Core.MachineLearning.TensorFlow.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.MachineLearning.TensorFlow
{
    /// <summary>
    /// Multi-Layer Perceptron Inferer
    /// </summary>
    /// <typeparam name="T">The data type used to describe input data</typeparam>
    /// <typeparam name="TU">The data type used to wrap up the executions of the ML framework model</typeparam>
    public class MultiLayerPerceptronInfererer<T,TU> : IMultiLayerPerceptron<T> where TU : class
    {
        /// <summary>
        /// Optional; every log call uses null-conditional access, so a null logger only silences
        /// errors.
        /// </summary>
        private readonly ILogger _logger;

        private readonly MLContext _mlContext;

        private TensorFlowEstimator _pipeLine;
        private ITensorFlowModel<T,TU> _model;

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="logger">System debugging logger</param>
        /// <param name="seed">Optional seed for random numbers</param>
        internal MultiLayerPerceptronInfererer(ILogger logger, int ? seed = null)
        {
            _logger = logger;
            _mlContext = new MLContext(seed);
        }

        /// <summary>
        /// Load the given model into the inferer.
        /// </summary>
        /// <param name="model"></param>
        public void LoadModel(IModel<T> model)
        {
            try
            {
                // A model that is not the TensorFlow variant for this TU is ignored silently,
                // leaving any earlier model and pipeline in place.
                if (!(model is ITensorFlowModel<T, TU>)) return;
                _model = (ITensorFlowModel<T, TU>)model;
                var tensorFlowModel = _mlContext.Model.LoadTensorFlowModel(_model.Filename);
                tensorFlowModel.GetModelSchema();
                // Output names come before input names in this call; swapping the two lists binds
                // the wrong tensors.
                _pipeLine = tensorFlowModel.ScoreTensorFlowModel(_model.OutputNames.ToArray(), _model.InputNames.ToArray(), false);
            }
            catch (Exception ex)
            {
                // Load failures are only logged, so the inferer can stay without a pipeline and
                // later scoring falls into the catch below.
                _logger?.Log($"MLP - Load model An exception occurred [{ex.Message}]", this, LoggingLevel.Error);
            }
        }

        /// <summary>
        /// Score the data input
        /// </summary>
        /// <param name="input">List of lists of doubles</param>
        /// <returns>IOutputData - classifications. </returns>
        public IEnumerable<IOutputData> ScoreData(IEnumerable<List<float>> input)
        {
            try
            {
                // Normalisation and tensor conversion are delegated to the model, so the input
                // layout must match what that model expects.
                var normalisedData = _model.NormaliseData(input).ToList();
                var tensorData = _model.GetTensorData(normalisedData).ToList();

                var data = _mlContext.Data.LoadFromEnumerable<TU>(tensorData);
                // The estimator is fitted on every call before transforming; the TensorFlow scorer
                // carries no trainable state, so this only builds the transformer.
                var transformedData = _pipeLine.Fit(data).Transform(data);
                return _model.GetOutputScores(_mlContext, transformedData);
            }
            catch (Exception ex)
            {
                _logger?.Log($"MLP - Score data - an exception occurred [{ex.Message}]", this, LoggingLevel.Error);
                // Any failure, including no model being loaded, yields an empty result instead of
                // an exception.
                return new List<IOutputData>();
            }
        }

        /// <summary>
        /// Score the data input in batches
        /// </summary>
        /// <param name="input">List of Lists of lists of doubles</param>
        /// <returns>IOutputData - classifications. </returns>
        public IEnumerable<IOutputData> ScoreDataBatched(IEnumerable<List<List<float>>> input)
        {
            try
            {
                // Each outer entry is one track; only the first tensor row produced for it is
                // kept, so one score comes back per track.
                var data = _mlContext.Data.LoadFromEnumerable<TU>(input.Select(s => _model.NormaliseData(s)).Select(s => _model.GetTensorData(s)).Select(tensorDatum => tensorDatum.FirstOrDefault()).ToList());
                var transformedData = _pipeLine.Fit(data).Transform(data);
                return _model.GetOutputScores(_mlContext, transformedData);
            }
            catch (Exception ex)
            {
                _logger?.Log($"MLP - Score data batched -an exception occurred [{ex.Message}]", this, LoggingLevel.Error);
                return new List<IOutputData>();
            }
        }
    }
}
