using System;
using System.Collections.Generic;
using Pelnetor.Core.MachineLearning.SOM.Interfaces;

namespace Pelnetor.Core.MachineLearning.SOM
{
    /// <summary>
    /// Mathematical functions used in the Kohonen algorithm.
    /// </summary>
    public class MathematicalModel : IMathematicalModel
    {
        /// <summary>
        /// Random number generator used for initial weight generation.
        /// </summary>
        private readonly Random _randomWeightGenerator;

        /// <summary>
        /// Maximum number of iterations used for the learning rate and neighbourhood update.
        /// </summary>
        private readonly int _maxIterations;

        /// <summary>
        /// Size of any single map edge.
        /// </summary>
        private readonly int _mapSize;

        /// <summary>
        /// Max for any inital weight value if not using a standard distribution
        /// </summary>
        private readonly double _maxWeight;

        /// <summary>
        /// Function to calculate the distance between input and map neurones.
        /// </summary>
        private readonly Func<List<double>, List<double>, double> _winnerDistanceFunc;

        /// <summary>
        /// Function to update the learning rate for every iteration and all all weights.
        /// </summary>
        private readonly Func<int, int, double> _learningRateFunc;

        /// <summary>
        /// Function to update the neighbourhood weights for every iteration and all neurones.
        /// </summary>
        private readonly Func<INeuron, INeuron, int, int, int, double> _neighbourhoodFunc;

        /// <summary>
        /// Method to perform data standardisation
        /// </summary>
        private readonly Action<List<IInput>> _standardiseFunc;


        /// <summary>
        /// Constructor for the MathematicalModel
        /// </summary>
        /// <param name="maxIterations">Number of maximum iterations used to update the model weights and function outputs</param>
        /// <param name="mapSize">Size of one of the map edges</param>
        /// <param name="winnerDistanceFunc">Function used to calculate the neurone distance to the given input</param>
        /// <param name="learningRateFunc">Function to</param>
        /// <param name="neighbourhoodFunc">Function</param>
        /// <param name="standardiseFunc">Function used to prepare the data to be fed to the system</param>
        /// <param name="randomWeightGenerator">Optional random generator with fixed seed</param>
        public MathematicalModel(int maxIterations, int mapSize,
                                 Func<List<double>, List<double>, double> winnerDistanceFunc,
                                 Func<int, int, double> learningRateFunc,
                                 Func<INeuron, INeuron, int, int, int, double> neighbourhoodFunc,
                                 Action<List<IInput>> standardiseFunc,
                                 Random randomWeightGenerator = null)
        {
            // One generator serves both initial weights and training order, so a seeded one makes
            // the whole run repeatable.
            _randomWeightGenerator = randomWeightGenerator ?? new Random();
            Iteration = 0;
            _maxIterations = maxIterations;
            _mapSize = mapSize;
            _winnerDistanceFunc = winnerDistanceFunc;
            _learningRateFunc = learningRateFunc;
            _neighbourhoodFunc = neighbourhoodFunc;
            _standardiseFunc = standardiseFunc;
        }

        /// <summary>
        /// Constructor for the MathematicalModel
        /// </summary>
        /// <param name="maxIterations">Number of maximum iterations used to update the model weights and function outputs</param>
        /// <param name="mapSize">Size of one of the map edges</param>
        /// <param name="winnerDistanceFunc">Function used to calculate the neurone distance to the given input</param>
        /// <param name="learningRateFunc">Function to</param>
        /// <param name="neighbourhoodFunc">Function</param>
        /// <param name="maxWeight">Max weight to start a neuron at if not using a standard function</param>
        /// <param name="randomWeightGenerator">Optional random generator with fixed seed</param>
        public MathematicalModel(int maxIterations, int mapSize,
                                 Func<List<double>, List<double>, double> winnerDistanceFunc,
                                 Func<int, int, double> learningRateFunc,
                                 Func<INeuron, INeuron, int, int, int, double> neighbourhoodFunc, double maxWeight,
                                 Random randomWeightGenerator = null)
            : this(maxIterations, mapSize, winnerDistanceFunc, learningRateFunc, neighbourhoodFunc, null, randomWeightGenerator)
        {
            // This overload sets no standardise function; RandomWeight uses that null to scale by
            // maxWeight instead of 1.
            _maxWeight = maxWeight;
        }

        /// <summary>
        /// Current iteration.
        /// 
        /// Range: [0, maxIterations]
        /// </summary>
        public int Iteration { get; private set; }

        /// <summary>
        /// Number of maximum iterations.
        /// </summary>
        public int MaxIterations => _maxIterations;

        /// <summary>
        /// Generate a random weight to be used for the neurone weights.
        /// 
        /// Range: [0, 1]
        /// </summary>
        public double RandomWeight => _randomWeightGenerator.NextDouble() * (_standardiseFunc == null ? _maxWeight : 1);

        /// <summary>
        /// Generate a random non-negative integer which is less than the given argument
        /// </summary>
        /// <param name="max">Exclusive upper bound of the random number generated</param>
        /// <returns>Random integer</returns>
        public int RandomIndex(int max)
        {
            // Throws when max is 0 or negative.
            return _randomWeightGenerator.Next(max);
        }

        /// <summary>
        /// Step to the next iteration
        /// </summary>
        public void NextIteration()
        {
            Iteration++;
        }

        /// <summary>
        /// Function to calculate the distance between the given inputs and weights of a neurone.
        /// </summary>
        /// <param name="input">Input data for the map neurone</param>
        /// <param name="weights">Weights of the map neurone</param>
        /// <returns>The neurones local distance to the given input</returns>
        public double Distance(List<double> input, List<double> weights)
        {
            return _winnerDistanceFunc(input, weights);
        }

        /// <summary>
        /// Function to calculate the learning rate used to update the map weights.
        /// </summary>
        /// <returns>correct learning rate</returns>
        public double LearningRate()
        {
            // The learning rate is recalculated per call from the current iteration; it only
            // changes when NextIteration runs.
            return _learningRateFunc(Iteration, _maxIterations);
        }

        /// <summary>
        /// Function to calculate the neighbourhood distance between the target winner
        /// and given source.
        /// 
        /// Precondition: source.Length == winner.Length
        /// </summary>
        /// <param name="source">Source neurone the map is updated for</param>
        /// <param name="winner">The winning neurone for the given input</param>
        /// <returns>Neighbourhood distance from winner to source</returns>
        public double Neighbourhood(INeuron source, INeuron winner)
        {
            return _neighbourhoodFunc(source, winner, Iteration, _maxIterations, _mapSize);
        }

        /// <summary>
        /// Standardise all data points in the given list
        /// </summary>
        /// <param name="input">The list of input data</param>
        public void StandardiseData(List<IInput> input)
        {
            // A model with no standardise function leaves the data unchanged.
            _standardiseFunc?.Invoke(input);
        }
    }
}
