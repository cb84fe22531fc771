using System.Collections.Generic;

namespace Pelnetor.Core.MachineLearning.MultiLayerPerceptron.Interfaces
{
    public interface IMultiLayerPerceptron<T>
    {
        /// <summary>
        /// Load and map the model in the dataframe file at the specified index (0 if only one dataframe is present)
        /// </summary>
        /// <param name="model">model as abstraction of serialised dataframe</param>
        void LoadModel(IModel<T> model);

        /// <summary>
        /// Execute inference for the input data using the loaded model where typically input feature data is not yet normalised
        /// </summary>
        /// <param name="input">raw input feature data - not normalised</param>
        /// <returns>model output score for each input</returns>
        IEnumerable<IOutputData> ScoreData(IEnumerable<List<float>> input);
    }
}
