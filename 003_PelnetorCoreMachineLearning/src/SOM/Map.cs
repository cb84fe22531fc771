using System;
using System.Collections.Generic;
using System.Threading.Tasks;
using Pelnetor.Core.MachineLearning.SOM.Interfaces;

// ReSharper disable ExceptionNotDocumented

namespace Pelnetor.Core.MachineLearning.SOM
{
    /// <summary>
    /// Two dimensional output layer in Kohonen network.
    /// </summary>
    public class Map
    {
        /// <summary>
        /// Mathematical model used when doing calculations.
        /// </summary>
        private readonly IMathematicalModel _model;

        /// <summary>
        /// All neurones inside the map.
        /// </summary>
        private readonly Neuron[,] _outputs;

        /// <summary>
        /// The length of the edge of the map.
        /// </summary>
        private readonly int _size;

        /// <summary>
        /// The number of expected inputs.
        /// </summary>
        private readonly int _inputLength;

        /// <summary>
        /// Create a map of the given size with an uninitialised set of neurones which 
        /// will be randomly set up.
        /// </summary>
        /// <param name="model">The mathematical model to work on</param>
        /// <param name="size">Size of the map</param>
        /// <param name="inputLength">Amount of inputs said map is expecting</param>
        public Map(IMathematicalModel model, int size, int inputLength)
        {
            // Each neuron receives inputLength random weights drawn from the model's random
            // source.
            _model = model;
            _size = size;
            _inputLength = inputLength;
            _outputs = new Neuron[_size, _size];
            for (var i = 0; i < _size; i++)
            {
                for (var j = 0; j < _size; j++)
                {
                    _outputs[i, j] = new Neuron(_model, _inputLength, i, j);
                }
            }
        }

        /// <summary>
        /// Create a map of the given size with an initialised set of neurones which may have been
        /// serialised.
        /// </summary>
        /// <param name="model">The mathematical model to work on</param>
        /// <param name="configuration">Map outputs configuration</param>
        public Map(IMathematicalModel model, MapConfiguration configuration)
        {
            _model = model;
            _size = configuration.Size;
            _inputLength = configuration.InputLength;
            _outputs = new Neuron[_size, _size];
            for (var i = 0; i < _size; i++)
            {
                for (var j = 0; j < _size; j++)
                {
                    // Weights come from the configuration by reference, so training this map also
                    // changes that configuration's lists.
                    _outputs[i, j] = new Neuron(_model, _inputLength, i, j, configuration.GetWeight(i, j));
                }
            }
        }

        /// <summary>
        /// Train the map for the given inputs and the minimum error threshold.
        /// </summary>
        /// <param name="inputs">Input data to train the map for</param>
        /// <param name="minimumError">Minimum error threshold in the range from 0 to 1</param>
        public void Train(List<IInput> inputs, double minimumError)
        {
            var error = double.MaxValue;
            // Model iterations persist across calls, so a second Train continues the decay
            // schedule, and ends at once if MaxIterations was already reached.
            while (error > minimumError && _model.Iteration < _model.MaxIterations)
            {
                error = 0;
                // A fresh copy each pass lets every input be drawn exactly once per pass, in
                // random order, without altering the caller's list.
                var inputCopy = new List<IInput>(inputs);
                for (var i = 0; i < inputs.Count; i++)
                {
                    // The upper bound shrinks with i in step with the copy's length, so the index
                    // is always valid.
                    var input = inputCopy[_model.RandomIndex(inputs.Count - i)];
                    error += TrainInput(input.Data);
                    // Remove drops the first reference-equal entry; if the same object appears
                    // twice, only one copy is removed per draw.
                    inputCopy.Remove(input);
                }
                _model.NextIteration();
            }
        }

        /// <summary>
        /// Get the winner neuron to the input from the map.
        /// 
        /// Precondition: input.Length == _inputLength
        /// </summary>
        /// <param name="input">Input signals for the Kohonen network</param>
        /// <returns>Neuron which won the competition for the given inputs</returns>
        public INeuron Winner(List<double> input)
        {
            Neuron winner = null;

            var minDistance = double.MaxValue;

            for (var i = 0; i < _size; i++)
            {
                for (var j = 0; j < _size; j++)
                {
                    var distance = _outputs[i, j].WinnerDistance(input);
                    // A strict comparison keeps the first neuron found on ties, scanning i then j.
                    // A NaN distance never wins, and a null result is possible if all are NaN.
                    if (!(distance < minDistance)) continue;
                    minDistance = distance;
                    winner = _outputs[i, j];
                }
            }
            return winner;
        }

        /// <summary>
        /// Get the configuration of the map
        /// </summary>
        /// <returns></returns>
        public MapConfiguration GetConfiguration()
        {
            var config = new MapConfiguration(_size, _inputLength);
            for (var i = 0; i < _size; i++)
            {
                for (var j = 0; j < _size; j++)
                {
                    config.SetWeight(i, j, _outputs[i, j].Weights);
                }
            }
            return config;
        }

        /// <summary>
        /// Train the network for one input iteration.
        /// 
        /// Precondition: input.Length == inputLength
        /// </summary>
        /// <param name="input">Input values to train the Kohonen network for</param>
        /// <returns>Total error in the weights</returns>
        private double TrainInput(List<double> input)
        {
            double error = 0;
            var errorLock = new object();
            var winner = Winner(input);
            // Each neuron updates only its own weights, so the loops can run in parallel; only the
            // shared error total needs the lock.
            Parallel.For(0, _size, i =>
                                   Parallel.For(0, _size, j =>
                                                          {
                                                              var delta = _outputs[i, j].UpdateWeights(input, winner);
                                                              lock (errorLock) error += delta;
                                                          }));
            // Signed deltas are averaged across all neurons before taking the absolute value, so
            // opposite moves can cancel each other out.
            return Math.Abs(error / (_size * _size));
        }
    }
}
