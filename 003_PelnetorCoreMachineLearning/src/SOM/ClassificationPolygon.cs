using System.Collections.Generic;

namespace Pelnetor.Core.MachineLearning.SOM
{
    /// <summary>
    /// Track classification polygon defined by all points on the polygon (at least 3). First and last points must be the same to complete the polygon
    /// </summary>
    public class ClassificationPolygon
    {
        /// <summary>
        /// Initialises a new instance of the ClassificationPolygon class
        /// </summary>
        public ClassificationPolygon()
        {
            Points = new List<SimplePoint>();
        }

        /// <summary>
        /// Initialises a new instance of the ClassificationPolygon class
        /// </summary>
        /// <param name="name"></param>
        public ClassificationPolygon(string name)
            : this()
        {
            Name = name;
        }

        /// <summary>
        /// The string name of the polygon
        /// </summary>
        public string Name { get; set; }

        /// <summary>
        /// List of points defining the polygon
        /// </summary>
        public List<SimplePoint> Points { get; set; }

        /// <summary>
        /// Check if the given point is within the polygon
        /// </summary>
        /// <param name="pointToCheck">Point to check</param>
        /// <returns></returns>
        public bool ContainsPoint(SimplePoint pointToCheck)
        {
            // Even-odd ray casting: a horizontal ray from the point toggles c at each edge it
            // crosses, and an odd count means inside.
            var c = false;
            var nvert = Points.Count;
            double testx = pointToCheck.X;
            double testy = pointToCheck.Y;
            // j trails i by one vertex and starts at the last point, so the closing edge is tested
            // even if the list is not explicitly closed.
            for (int i = 0, j = nvert - 1; i < nvert; j = i++)
            {
                // The Y test rejects horizontal edges before the division, so the slope term never
                // divides by zero. Points on an edge may count either way.
                if (((Points[i].Y > testy) != (Points[j].Y > testy))
                    && (testx < (Points[j].X - Points[i].X) * (testy - Points[i].Y) / (Points[j].Y - Points[i].Y) + Points[i].X)) { c = !c; }
            }
            return c;
        }
    }
}
