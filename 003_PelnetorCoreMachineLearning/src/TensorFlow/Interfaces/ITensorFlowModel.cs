using System.Collections.Generic;
using Microsoft.ML;
using Pelnetor.Core.MachineLearning.MultiLayerPerceptron.Interfaces;

namespace Pelnetor.Core.MachineLearning.TensorFlow.Interfaces
{
    public interface ITensorFlowModel<T, TU> : IModel<T>
    {
        /// <summary>
        /// Wraps raw feature lists into the typed rows the TensorFlow pipeline consumes.
        /// </summary>
        IEnumerable<TU> GetTensorData(IEnumerable<List<float>> input);

        // generalised version of output scores is required rather than (from same nuget package) TensorFlowTransformer.Output
        // so that bog-standard IDataView can be queried for columns in addition to special output from TensorFlow inferencing,
        // where the latter requires names passed in to query.
        IEnumerable<IOutputData> GetOutputScores(MLContext context, IDataView outputData);
    }
}
