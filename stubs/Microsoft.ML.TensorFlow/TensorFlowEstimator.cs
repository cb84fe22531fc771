// Stand-in for Microsoft.ML.TensorFlow (not served): the scoring estimator; it has nothing to train.
using System;
using Microsoft.ML.TensorFlow;

namespace Microsoft.ML.Transforms
{
    public sealed class TensorFlowEstimator : IEstimator<TensorFlowTransformer>
    {
        private readonly TensorFlowModel _model;
        private readonly string[] _outputs;
        private readonly string[] _inputs;

        internal TensorFlowEstimator(TensorFlowModel model, string[] outputColumnNames, string[] inputColumnNames)
        {
            _model = model;
            _outputs = outputColumnNames;
            _inputs = inputColumnNames;
        }

        public TensorFlowTransformer Fit(IDataView input)
        {
            return new TensorFlowTransformer(_model, _outputs, _inputs);
        }

        public SchemaShape GetOutputSchema(SchemaShape inputSchema)
        {
            // This stub always throws here, whereas the ML.NET estimator returns the schema shape
            // its TensorFlow outputs would add.
            throw new NotSupportedException("Not used by Pelnetor.");
        }
    }
}
