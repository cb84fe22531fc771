/*
 * Declares a track classification autoencoder as a multi-layer perceptron inferer over
 * classification types and tensor data, passing the logger and optional seed to its base.
 */
using Pelnetor.Core.MachineLearning.TensorFlow.Interfaces;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.Core.MachineLearning.TrackClassification
{
    public class TrackClassificationAutoencoder : TensorFlow.MultiLayerPerceptronInfererer<ClassificationTypes, MLClassification.TensorData>
    {
        public TrackClassificationAutoencoder(ILogger logger, int? seed = null) : base(logger, seed)
        {
        }
    }
}
