using System.Collections.Generic;
using System.Linq;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.General
{
    public class TriangleHeightField
    {
        private readonly List<IArea> _triangles;

        /// <summary>
        /// Splits the quad along the bottomLeft–topRight diagonal into two triangles that share
        /// that edge.
        /// </summary>
        public TriangleHeightField(IVector3 bottomLeft, IVector3 topLeft, IVector3 topRight, IVector3 bottomRight)
        {
            _triangles = new List<IArea>
                         {
                             new Area { Points = new List<Vector3> { (Vector3)bottomLeft, (Vector3)topLeft, (Vector3)topRight } },
                             new Area { Points = new List<Vector3> { (Vector3)bottomLeft, (Vector3)topRight, (Vector3)bottomRight } }
                         };
        }


        public double GetHeight(IVector3 location)
        {
            // The first containing triangle wins, so points on the diagonal use the first one;
            // outside both gives 0.
            var area = _triangles.FirstOrDefault(a => a.ContainsPoint(location));
            if (area != null)
                return RayIntersectsTriangle(area, (Vector3)location);
            return 0;
        }

        /// <summary>
        /// Casts a ray straight up (+Z) from the location and returns the distance to the triangle,
        /// so this is ground height only when the location's Z is 0.
        /// </summary>
        private static double RayIntersectsTriangle(IArea triangle, Vector3 rayOrigin)
        {
            // double.Epsilon is the smallest positive double, so only a zero determinant is
            // rejected.
            const double epsilon = double.Epsilon; // close to 0

            var rayVector = new Vector3{Z = 1};

            // find vectors for two edges sharing point 0
            var edge1 = triangle.Points[1] - triangle.Points[0];
            var edge2 = triangle.Points[2] - triangle.Points[0];


            var result = rayVector.CrossProduct(edge2);
            var determinant = edge1.DotProduct(result);

            // If determinant is near zero, ray lies in plane of triangle
            if ((determinant > -epsilon) && (determinant < epsilon)) return 0;

            var inverseDeterminant = 1.0 / determinant;

            // vector from point 0 to ray origin
            var fromVertex0 = rayOrigin - triangle.Points[0];

            // Calculate barycentric coordinates and test if they are _all_ in the
            // range 0 to 1. This means the ray is hitting the triangle.
            // if not, early out.
            var u = inverseDeterminant * fromVertex0.DotProduct(result);
            if (u < 0 || u > 1) return 0;


            var fromVertex0ByEdge = fromVertex0.CrossProduct(edge1);
            var v = inverseDeterminant * rayVector.DotProduct(fromVertex0ByEdge);


            if (v < 0 || u + v > 1) return 0;

            // At this stage we can compute t to find out where
            // the intersection point is on the line.
            var t = inverseDeterminant * edge2.DotProduct(fromVertex0ByEdge);

            // A surface at or below the origin gives 0, the same as a miss.
            return t > epsilon ? t : 0;
        }
    }
}
