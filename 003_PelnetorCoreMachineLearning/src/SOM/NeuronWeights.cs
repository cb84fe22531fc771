using System.Collections.Generic;

namespace Pelnetor.Core.MachineLearning.SOM
{
    /// <summary>
    /// A container containing the coordinates and the weights of a map neurone.
    /// 
    /// This class is used for serialisation so it can be saved between runs.
    /// </summary>
    public class NeuronWeights
    {
        /// <summary>
        /// Initialise an empty instance of NeuronWeights
        /// </summary>
        public NeuronWeights()
        {
        }

        /// <summary>
        /// Initialises a new instance of the NeuronWeights class.
        /// </summary>
        /// <param name="x">X coordinate of neurone</param>
        /// <param name="y">Y coordinate of neurone</param>
        /// <param name="weights">Weights of neurone</param>
        public NeuronWeights(int x, int y, List<double> weights)
        {
            X = x;
            Y = y;
            // The list is kept by reference, not copied.
            Weights = weights;
        }

        /// <summary>
        /// Per dimension coordinate
        /// </summary>
        public int X { get; set; }

        /// <summary>
        /// Per dimension coordinate
        /// </summary>
        public int Y { get; set; }

        /// <summary>
        /// The stored neurone weights
        /// </summary>
        public List<double> Weights { get; set; }
    }
}
