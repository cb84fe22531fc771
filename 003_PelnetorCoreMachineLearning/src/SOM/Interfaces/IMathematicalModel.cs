/*
 * Declares sources of random weights and indices, an iteration counter advanced by NextIteration,
 * an input-to-weights distance, a learning rate, a neighbourhood and input standardisation.
 */
using System.Collections.Generic;

namespace Pelnetor.Core.MachineLearning.SOM.Interfaces
{
    public interface IMathematicalModel
    {
        double RandomWeight { get; }
        int RandomIndex(int max);
        int Iteration { get; }
        int MaxIterations { get; }
        void NextIteration();
        double Distance(List<double> input, List<double> weights);
        double LearningRate();
        double Neighbourhood(INeuron source, INeuron winner);
        void StandardiseData(List<IInput> input);
    }
}
