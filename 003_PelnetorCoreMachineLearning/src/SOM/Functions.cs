using System;
using System.Collections.Generic;
using System.Linq;
using Pelnetor.Core.MachineLearning.SOM.Interfaces;

// ReSharper disable ExceptionNotDocumented
namespace Pelnetor.Core.MachineLearning.SOM
{
    /// <summary>
    /// Various mathematical functions to be used by the self organising map
    /// </summary>
    public static class Functions
    {
        /// <summary>
        /// Normalise the features to be between 0 and 1 using the maximum value found for
        /// each feature.
        /// </summary>
        /// <param name="input">Input to be normalised</param>
        public static void StandardiseNormalise(List<IInput> input)
        {
            // Empty input is left unchanged; every item is assumed to have as many features as the
            // first.
            if (input.Count == 0) return;
            var features = input.First().Data.Count;
            for (var i = 0; i < features; i++)
            {
                // The appended zero keeps max at least 0, so all-negative features divide by zero.
                // For values 2, 4 and 8 the max is 8 and the results are 0.25, 0.5 and 1.
                var max = input.Select(t => t.Data[i]).Concat(new double[1]).Max();
                foreach (var inp in input)
                {
                    inp.Data[i] = inp.Data[i] / max;
                }
            }
        }

        /// <summary>
        /// Standardise the features to have mean 0 and standard deviation of 1. (Z-Score standardisation)
        /// </summary>
        /// <param name="input">Input to be standardised</param>
        public static void StandardiseAverage(List<IInput> input)
        {
            if (input.Count == 0) return;
            var features = input.First().Data.Count;
            double[] means = new double[features];
            double[] stdDevs = new double[features];
            for (int j = 0; j < features; j++)
            {
                // Means are all computed before any value is changed, because the next loop
                // overwrites Data in place.
                means[j] = input.Select(t => t.Data[j]).Average();
            }
            for (int j = 0; j < features; j++)
            {
                // Population standard deviation (divides by n, not n - 1). A constant feature
                // gives 0 here, and the division below then produces NaN.
                stdDevs[j] = Math.Sqrt(input.Select(t => Math.Pow(t.Data[j] - means[j], 2)).Sum() / input.Count);
            }
            for (int i = 0; i < features; i++)
            {
                foreach (var inp in input)
                {
                    inp.Data[i] = (inp.Data[i] - means[i]) / stdDevs[i];
                }
            }
        }
        
        /// <summary>
        /// Mathematical function to calculate the distance between two points
        /// </summary>
        /// <param name="a">Input data</param>
        /// <param name="b">Weights on neurone</param>
        /// <returns>Euclidean distance</returns>
        public static double EuclideanDistance(IEnumerable<double> a, List<double> b)
        {
            // Iterates over a and indexes into b, so b must be at least as long as a; any extra b
            // entries are ignored.
            return Math.Sqrt(a.Select((t, i) => Math.Pow(t - b[i], 2)).Sum());
        }

        /// <summary>
        /// Mathematical function to calculate the distance between two points
        /// </summary>
        /// <param name="a">Input data</param>
        /// <param name="b">Weights on neurone</param>
        /// <returns>Manhattan distance</returns>
        public static double ManhattanDistance(IEnumerable<double> a, List<double> b)
        {
            return a.Select((t, i) => Math.Abs(t - b[i])).Sum();
        }

        /// <summary>
        /// Learning rate with exponential decay
        /// </summary>
        /// <param name="iteration">Current iteration</param>
        /// <param name="maxIterations">Max iterations to consider</param>
        /// <returns></returns>
        public static double LearningRateExponential(int iteration, int maxIterations)
        {
            // The decay constant is a fifth of maxIterations: at 20% of the run the rate is e^-1,
            // about 0.37, and at the end e^-5, about 0.0067.
            return 1.0 * Math.Exp(-(1.0 * (iteration / (double)(maxIterations * 0.2))));
        }

        /// <summary>
        /// Learning rate with linear decay
        /// </summary>
        /// <param name="iteration">Current iteration</param>
        /// <param name="maxIterations">Max iterations to consider</param>
        /// <returns></returns>
        public static double LearningRateLinear(int iteration, int maxIterations)
        {
            // Falls from 1 to 0 across the run, e.g. 0.5 at iteration 50 of 100.
            return 1.0 - (iteration * (1.0 / (double)maxIterations));
        }

        /// <summary>
        /// Gaussian forumula to descide the neighbouring neurones weights should be adjusted 
        /// </summary>
        /// <param name="source">Source neurone to be considered</param>
        /// <param name="winner">THe winning neurone for this input</param>
        /// <param name="iteration">Current iteration</param>
        /// <param name="maxIterations">Max iterations to consider</param>
        /// <param name="mapSize">Map size to be considered</param>
        /// <returns>Nieghbourhood distance</returns>
        public static double GaussianNeighbourhoodFunction(INeuron source, INeuron winner, int iteration, int maxIterations, int mapSize)
        {
            // Distance is measured on the map grid between neuron coordinates, not in weight
            // space.
            return GaussianFunction(Math.Sqrt(Math.Pow(winner.X - source.X, 2) + Math.Pow(winner.Y - source.Y, 2)), NeighbourhoodDistance(mapSize, iteration, maxIterations));
        }

        /// <summary>
        /// Work out the neighbourhood distances
        /// </summary>
        /// <param name="sigma">Max distance of neighbourhood</param>
        /// <param name="iteration">Current iteration</param>
        /// <param name="maxIterations">Max iterations to consider</param>
        /// <returns></returns>
        private static double NeighbourhoodDistance(double sigma, int iteration, int maxIterations)
        {
            // Shrinks sigma from mapSize at iteration 0 to 1 at maxIterations, e.g. from 10 down
            // to 1. A mapSize of 1 gives log 0, so the radius stays at 1.
            return sigma * Math.Exp(-(iteration * Math.Log(sigma) / maxIterations));
        }

        /// <summary>
        /// Gaussian function to apply to neighbourhood of non-winning nodes
        /// </summary>
        /// <param name="distance"></param>
        /// <param name="sigma"></param>
        /// <returns></returns>
        private static double GaussianFunction(double distance, double sigma)
        {
            // Yields 1 at the winner and decays with grid distance; the result is 1 / sqrt(e) at
            // distance sigma.
            return Math.Exp(-(Math.Pow(distance, 2) / (2 * Math.Pow(sigma, 2))));
        }
    }
}
