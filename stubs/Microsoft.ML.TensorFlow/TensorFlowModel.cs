// Stand-in for Microsoft.ML.TensorFlow (not served): a frozen TensorFlow graph, evaluated in managed code.
// Only the ops the shipped models use are evaluated (Placeholder, Identity); any other op throws NotSupportedException.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Microsoft.ML.Data;
using Microsoft.ML.TensorFlow.Proto;
using Microsoft.ML.Transforms;

namespace Microsoft.ML.TensorFlow
{
    public sealed class TensorFlowModel
    {
        private readonly Dictionary<string, NodeDef> _nodes;

        internal TensorFlowModel(string modelLocation)
        {
            var graph = GraphDef.Parser.ParseFrom(File.ReadAllBytes(modelLocation));
            _nodes = graph.Node.ToDictionary(n => n.Name);
        }

        /// <summary>
        /// One column per float op of the graph, named after the op.
        /// </summary>
        public DataViewSchema GetModelSchema()
        {
            var builder = new DataViewSchema.Builder();
            foreach (var node in _nodes.Values.Where(n => TypeOf(n) == DataType.DtFloat))
            {
                builder.AddColumn(node.Name, new VectorDataViewType(NumberDataViewType.Single));
            }
            return builder.ToSchema();
        }

        /// <summary>
        /// Each row is fed on its own; a placeholder's unknown (-1) dimension takes the fed size, so
        /// <paramref name="addBatchDimensionInput"/> changes nothing here.
        /// </summary>
        public TensorFlowEstimator ScoreTensorFlowModel(string[] outputColumnNames, string[] inputColumnNames, bool addBatchDimensionInput)
        {
            return new TensorFlowEstimator(this, outputColumnNames, inputColumnNames);
        }

        /// <summary>
        /// Evaluates the op <paramref name="output"/> with the placeholders fed from <paramref name="feeds"/>; the
        /// result is the output tensor flattened in row-major order.
        /// </summary>
        internal float[] Run(IReadOnlyDictionary<string, float[]> feeds, string output)
        {
            // A name may carry an output index ("op:0") or mark a control input ("^op").
            var name = output.TrimStart('^').Split(':')[0];
            if (!_nodes.TryGetValue(name, out var node))
                throw new ArgumentException($"The graph has no op named '{name}'.");
            switch (node.Op)
            {
                case "Placeholder":
                    if (!feeds.TryGetValue(name, out var values))
                        throw new ArgumentException($"No value fed for placeholder '{name}'.");
                    CheckShape(node, values.Length);
                    return values;
                case "Identity":
                    return Run(feeds, node.Input[0]);
                default:
                    throw new NotSupportedException($"TensorFlow op '{node.Op}' ({name}) is not supported.");
            }
        }

        private static DataType TypeOf(NodeDef node)
        {
            return node.Attr.TryGetValue("dtype", out var a) || node.Attr.TryGetValue("T", out a) ? a.Type : DataType.DtInvalid;
        }

        /// <summary>
        /// The fed values must fill the placeholder's shape; one unknown (-1) dimension takes any whole multiple.
        /// </summary>
        private static void CheckShape(NodeDef node, int count)
        {
            if (!node.Attr.TryGetValue("shape", out var attr) || attr.Shape == null || attr.Shape.Dim.Count == 0) return;
            var known = attr.Shape.Dim.Where(d => d.Size >= 0).Aggregate(1L, (p, d) => p * d.Size);
            var open = attr.Shape.Dim.Any(d => d.Size < 0);
            if (count == 0 || (open ? count % known != 0 : count != known))
                throw new InvalidOperationException($"Placeholder '{node.Name}' of shape [{string.Join(",", attr.Shape.Dim.Select(d => d.Size))}] cannot take {count} values.");
        }
    }
}
