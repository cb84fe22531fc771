using System.Collections.Generic;
using Pelnetor.Core.Common.Classifications;
using Pelnetor.Core.MachineLearning.MLClassification;
using Pelnetor.Core.MachineLearning.MultiLayerPerceptron.Interfaces;
using Pelnetor.SDK.Common.Enums;

namespace Pelnetor.Core.MachineLearning.TensorFlow.Interfaces
{
    /// <summary>
    /// The classification manager scores these truth vectors through the network after loading the
    /// model, and compares live tracks against them.
    /// </summary>
    public interface ITrackClassificationAutoencoderModel<T> : ITensorFlowModel<ClassificationTypes, TensorData>, IModel<ClassificationTypes>
    {
        /// <summary>
        /// Samples of typical vehicle signatures as defined by experimentation and typical sensor signal emanation.
        /// These are used to compare with unseen live track data to provide evidence whether we have a vehicle or not. 
        /// </summary>
        List<TruthDataVector> TruthDataVectors { get; set; }
    }
}
