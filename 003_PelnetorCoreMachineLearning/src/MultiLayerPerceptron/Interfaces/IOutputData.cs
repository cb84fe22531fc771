namespace Pelnetor.Core.MachineLearning.MultiLayerPerceptron.Interfaces
{
    /// <summary>
    /// Marks one scored output row of a model.
    /// </summary>
    public interface IOutputData
    {
    }
}
