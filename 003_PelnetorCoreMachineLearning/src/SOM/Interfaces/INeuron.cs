/*
 * Declares a neuron at position X, Y holding Weights, with input distance and winner-based weight
 * update.
 */
using System.Collections.Generic;

namespace Pelnetor.Core.MachineLearning.SOM.Interfaces
{
    public interface INeuron
    {
        int X { get; }
        int Y { get; }
        List<double> Weights { get; }
        double WinnerDistance(List<double> input);
        double UpdateWeights(List<double> input, INeuron winner);
    }
}
