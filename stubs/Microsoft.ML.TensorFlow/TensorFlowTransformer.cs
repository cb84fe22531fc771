// Stand-in for Microsoft.ML.TensorFlow (not served): scores each row through the graph and returns the output
// column as a float vector.
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.ML.Data;
using Microsoft.ML.TensorFlow;

namespace Microsoft.ML.Transforms
{
    public sealed class TensorFlowTransformer : ITransformer
    {
        private readonly TensorFlowModel _model;
        private readonly string[] _outputs;
        private readonly string[] _inputs;

        internal TensorFlowTransformer(TensorFlowModel model, string[] outputColumnNames, string[] inputColumnNames)
        {
            // ML.NET's transformer takes several output columns; this stub throws unless exactly
            // one is given.
            if (outputColumnNames.Length != 1)
                throw new NotSupportedException("Only one output column is supported.");
            _model = model;
            _outputs = outputColumnNames;
            _inputs = inputColumnNames;
        }

        /// <summary>
        /// ML.NET's TensorFlow transformer reports true here and maps rows one by one; this stub
        /// gives false.
        /// </summary>
        public bool IsRowToRowMapper => false;

        /// <summary>
        /// Scores every row at once; the returned view holds the output column only.
        /// </summary>
        public IDataView Transform(IDataView input)
        {
            var columns = _inputs.Select(name => input.Schema[name]).ToArray();
            var rows = new List<OutputRow>();
            using (var cursor = input.GetRowCursor(columns))
            {
                var getters = columns.Select(c => cursor.GetGetter<VBuffer<float>>(c)).ToArray();
                while (cursor.MoveNext())
                {
                    var feeds = new Dictionary<string, float[]>();
                    for (var i = 0; i < columns.Length; i++)
                    {
                        var value = default(VBuffer<float>);
                        getters[i](ref value);
                        feeds[_inputs[i]] = value.DenseValues().ToArray();
                    }
                    rows.Add(new OutputRow { Output = _model.Run(feeds, _outputs[0]) });
                }
            }
            var schema = SchemaDefinition.Create(typeof(OutputRow));
            schema[0].ColumnName = _outputs[0];
            return new MLContext().Data.LoadFromEnumerable(rows, schema);
        }

        public DataViewSchema GetOutputSchema(DataViewSchema inputSchema)
        {
            var builder = new DataViewSchema.Builder();
            builder.AddColumn(_outputs[0], new VectorDataViewType(NumberDataViewType.Single));
            return builder.ToSchema();
        }

        public IRowToRowMapper GetRowToRowMapper(DataViewSchema inputSchema)
        {
            throw new NotSupportedException("Not used by Pelnetor.");
        }

        void ICanSaveModel.Save(ModelSaveContext ctx)
        {
            throw new NotSupportedException("Not used by Pelnetor.");
        }

        private sealed class OutputRow
        {
            public float[] Output { get; set; }
        }
    }
}
