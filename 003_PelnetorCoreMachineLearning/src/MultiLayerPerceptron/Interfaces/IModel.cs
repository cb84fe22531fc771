using System.Collections.Generic;
using Pelnetor.SDK.Common.Enums;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.Core.MachineLearning.MultiLayerPerceptron.Interfaces
{
    public interface IModel<T>
    {
        /// <summary>
        /// Returns false when the model cannot be prepared, and the manager then refuses to start.
        /// </summary>
        bool CreateModelFile();

        string Filename { get; }

        IEnumerable<string> OutputNames { get; }

        IEnumerable<string> InputNames { get; }

        /// <summary>
        /// Convert given input features (may include batch of inputs) based on parameters used during training 
        /// </summary>
        /// <param name="input">input feature to normalise</param>
        /// <returns>normalised input features</returns>
        IEnumerable<List<float>> NormaliseData(IEnumerable<List<float>> input);

        (ClassificationTypes, float) MapOutputScores(IEnumerable<IOutputData> outputData, ITrackSighting sighting);
    }
}
