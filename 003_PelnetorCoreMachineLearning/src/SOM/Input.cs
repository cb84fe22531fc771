using System.Collections.Generic;
using Pelnetor.Core.MachineLearning.SOM.Interfaces;

namespace Pelnetor.Core.MachineLearning.SOM
{
    /// <summary>
    /// Input to SOM with name and data set, must be set by one less than the mathematical model requires for the bias.
    /// </summary>
    public class Input:IInput
    {
        /// <summary>
        /// Initialise an instance of the Input class
        /// </summary>
        /// <param name="name">Name of input</param>
        /// <param name="data">Data input</param>
        public Input(string name, List<double> data)
        {
            // The list is stored by reference, and the standardise functions change it in place.
            Name = name;
            Data = data;
        }

        /// <summary>
        /// Name of input
        /// </summary>
        public string Name { get; }

        /// <summary>
        /// Input data
        /// </summary>
        public List<double> Data { get; }
    }
}
