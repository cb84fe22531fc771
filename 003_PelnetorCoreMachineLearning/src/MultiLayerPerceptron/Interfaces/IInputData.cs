namespace Pelnetor.Core.MachineLearning.MultiLayerPerceptron.Interfaces
{
    /// <summary>
    /// Marks one input row handed to a model.
    /// </summary>
    public interface IInputData
    {
    }
}
