using System.Collections.Generic;
using System.Linq;

namespace Pelnetor.Core.MachineLearning.SOM
{
    /// <summary>
    /// Map configuration which holds the size and all weights for the network and can
    /// be serialised.
    /// </summary>
    public class MapConfiguration
    {
        /// <summary>
        /// Initialises a new instance of the MapConfiguration class
        /// </summary>
        public MapConfiguration()
        {
            // The parameterless constructor leaves collections empty for deserialisation; Size and
            // InputLength remain 0.
            Weights = new List<NeuronWeights>();
            ClassificationPolygons = new List<ClassificationPolygon>();
        }

        /// <summary>
        /// Initialises a new instance of the MapConfiguration class
        /// </summary>
        /// <param name="size">Map size to create configuration for</param>
        /// <param name="inputLength">Length of input data</param>
        public MapConfiguration(int size, int inputLength)
            : this()
        {
            Size = size;
            InputLength = inputLength;
            for (var i = 0; i < Size; i++)
            {
                for (var j = 0; j < Size; j++)
                {
                    // One entry is made per grid cell with an empty list; SetWeight then replaces
                    // the list.
                    Weights.Add(new NeuronWeights(i, j, new List<double>()));
                }
            }
        }

        /// <summary>
        /// All neuron weights
        /// </summary>
        public List<NeuronWeights> Weights { get; set; }

        /// <summary>
        /// Classification polgygons
        /// </summary>
        public List<ClassificationPolygon> ClassificationPolygons { get; set; }

        /// <summary>
        /// Size of the map
        /// </summary>
        public int Size { get; set; }

        /// <summary>
        /// Input length to neuron model
        /// </summary>
        public int InputLength { get; set; }

        /// <summary>
        /// Set the weights of a given neuron location
        /// </summary>
        /// <param name="x">X location</param>
        /// <param name="y">Y location</param>
        /// <param name="weights">Weights of neuron</param>
        public void SetWeight(int x, int y, List<double> weights)
        {
            // First throws if no entry exists at (x, y), e.g. when Size does not match the map.
            Weights.First(nw => nw.X == x && nw.Y == y).Weights = weights;
        }

        /// <summary>
        /// Get the weights for a neuron at a given location
        /// </summary>
        /// <param name="x">X location</param>
        /// <param name="y">Y location</param>
        /// <returns>Weightsof the given neuron</returns>
        public List<double> GetWeight(int x, int y)
        {
            // Returns the stored list itself, not a copy.
            return Weights.First(nw => nw.X == x && nw.Y == y).Weights;
        }
    }
}
