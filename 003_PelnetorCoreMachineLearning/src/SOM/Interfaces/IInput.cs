/*
 * Declares a named input whose Data is a list of doubles.
 */
using System.Collections.Generic;

namespace Pelnetor.Core.MachineLearning.SOM.Interfaces
{
    public interface IInput
    {
        string Name { get; }
        List<double> Data { get; }
    }
}
