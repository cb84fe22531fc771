using System.Collections.Generic;
using Pelnetor.Core.MachineLearning.SOM.Interfaces;

namespace Pelnetor.Core.MachineLearning.SOM
{
    /// <summary>
    /// A single neurone inside the map.
    /// </summary>
    public class Neuron : INeuron
    {
        /// <summary>
        /// Mathematical model used when doing calculations.
        /// </summary>
        private readonly IMathematicalModel _model;

        /// <summary>
        /// Initialise a brand new Neuron inside the map at the given
        /// coordinates.
        /// 
        /// Precondition: inputLength > 0
        /// </summary>
        /// <param name="model">Mathematical model for all calculations</param>
        /// <param name="inputLength">Length of all input</param>
        /// <param name="x">Per dimension coordinate</param>
        /// <param name="y">Per dimension coordinate</param>
        public Neuron(IMathematicalModel model, int inputLength, int x, int y) : this(model, x, y)
        {
            // Weights are drawn one at a time from the shared model generator, so the construction
            // order fixes the values for a given seed.
            Weights = new List<double>();
            for (var i = 0; i < inputLength; i++)
            {
                Weights.Add(_model.RandomWeight);
            }
        }

        /// <summary>
        /// Initialise a new Neuron inside the map using existing weights
        /// and coordinates.
        /// 
        /// Precondition: Weights.Length = inputLength
        /// </summary>
        /// <param name="model">Mathematical model for all calculations</param>
        /// <param name="inputLength">Length of all input</param>
        /// <param name="x">Per dimension coordinate</param>
        /// <param name="y">Per dimension coordinate</param>
        /// <param name="weights">Weights to initialise the neurone with</param>
        public Neuron(IMathematicalModel model, int inputLength, int x, int y, List<double> weights) : this(model, inputLength, x, y)
        {
            // The chained constructor first draws random weights, which are then replaced. This
            // still moves the model's random sequence forward.
            Weights = weights;
        }

        /// <summary>
        /// Private constructor for brand new and existing neurone cosntruction
        /// </summary>
        /// <param name="model">Mathematical model for all calculations</param>
        /// <param name="x">Per dimension coordinate</param>
        /// <param name="y">Per dimension coordinate</param>
        private Neuron(IMathematicalModel model, int x, int y)
        {
            _model = model;
            X = x;
            Y = y;
        }

        /// <summary>
        /// Per dimension coordinate
        /// </summary>
        public int X { get; }

        /// <summary>
        /// Per dimension coordinate
        /// </summary>
        public int Y { get; }

        /// <summary>
        /// The current neuron weights
        /// </summary>
        public List<double> Weights { get; }

        /// <summary>
        /// Calculate the neurone distance to the given input based on the mathematical model.
        /// 
        /// Precondition: input.Length == _inputLength
        /// </summary>
        /// <param name="input">Input signals for the neurone to calculate the distance for</param>
        /// <returns>Distance between neurone and given input</returns>
        public double WinnerDistance(List<double> input)
        {
            return _model.Distance(input, Weights);
        }

        /// <summary>
        /// Update all the input weights of a neurone based on the mathematical model given
        /// the input and the global winner.
        /// 
        /// Precondition: input.Length == weights.Length
        /// </summary>
        /// <param name="input">Input data for current iteration</param>
        /// <param name="winner">Winning neurone for current input</param>
        /// <returns>Delta of the weights (absolute error)</returns>
        public double UpdateWeights(List<double> input, INeuron winner)
        {
            var error = 0.0;
            for (var i = 0; i < Weights.Count; i++)
            {
                // The learning rate and the neighbourhood do not depend on i; every weight moves
                // by the same fraction toward the input.
                var delta = _model.LearningRate() * _model.Neighbourhood(this, winner) * (input[i] - Weights[i]);
                Weights[i] += delta;
                error += delta;
            }
            // Deltas are signed, so this is a mean movement rather than an absolute error. An
            // empty weight list gives NaN.
            return error / Weights.Count;
        }
    }
}
