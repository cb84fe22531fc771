// Stand-in for Microsoft.ML.TensorFlow (not served): loads a frozen TensorFlow graph for scoring.
using Microsoft.ML.TensorFlow;

namespace Microsoft.ML
{
    public static class TensorflowCatalog
    {
        /// <summary>
        /// Reads the frozen graph (a binary GraphDef) at <paramref name="modelLocation"/>; a missing or unreadable
        /// file throws.
        /// </summary>
        public static TensorFlowModel LoadTensorFlowModel(this ModelOperationsCatalog catalog, string modelLocation)
        {
            return new TensorFlowModel(modelLocation);
        }
    }
}
