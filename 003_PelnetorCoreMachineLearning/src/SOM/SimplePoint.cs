namespace Pelnetor.Core.MachineLearning.SOM
{
    /// <summary>
    /// Simple class to hold 2D point X and Y double values
    /// </summary>
    public class SimplePoint
    {
        /// <summary>
        /// The X value of the point
        /// </summary>
        public double X { get; set; }
        /// <summary>
        /// The Y value of the point
        /// </summary>
        public double Y { get; set; }
    }
}
