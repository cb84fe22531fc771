/*
 * Geometry and serialization helpers for IVector3 and Vector3. Vectors round-trip to bytes through
 * the protobuf Vector3 message. The other methods compute bearings and offsets, where 0 points
 * along +Y and angles grow toward +X. They also measure distances to points and polylines, run
 * point-in-polygon and circle-polygon tests, find line-circle intersections and polygon area, and
 * convert to geographic or pan/tilt/zoom form. Several methods use only X and Y, while Magnitude,
 * DistanceTo and AngleBetween use all three axes.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Runtime.Serialization;
using Google.Protobuf;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Interfaces.Interfaces;
using Vector3 = Pelnetor.SDK.Common.Core.Vector3;
using Protobuf = Pelnetor.SDK.Protobuf;

namespace Pelnetor.SDK.Common.Extensions
{
    public static class Vector3Extension
    {
        public static IVector3 FromVector3SerializerBytes(this byte[] payload)
        {
            try
            {
                // ParseFrom throws on malformed input; the catch wraps any failure in one
                // SerializationException that keeps the original as its inner exception.
                Protobuf.Vector3 protobufVector = Protobuf.Vector3.Parser.ParseFrom(payload);
                return new Vector3
                {
                    X = protobufVector.X,
                    Y = protobufVector.Y,
                    Z = protobufVector.Z
                };
            }
            catch (Exception ex)
            {
                throw new SerializationException("Failed deserializing [Protobuf.Vector3] into [Vector3]", ex);
            }
        }

        public static byte[] ToSerializerBytes(this IVector3 vector)
        {
            return new Protobuf.Vector3()
            {
                X = vector.X,
                Y = vector.Y,
                Z = vector.Z
            }.ToByteArray();
        }

        public static double AngleTo(this IVector3 a, IVector3 b)
        {
            // Reduces to 90 minus the polar angle atan2(dy, dx) in degrees. That is a bearing
            // clockwise from +Y, in [−90, 270) before the wrap below. Example: b along +X gives
            // 90, along +Y gives 0, and along −X gives −90, which wraps to 270.
            double bearing = 360 + ((Math.PI/2) - (Math.Atan2(b.Y - a.Y, b.X - a.X) + 2 * Math.PI)) * 180 / Math.PI;

            if (bearing < 0)
            {
                return 360 + bearing;
            }
            return bearing;
        }

        /// Returns the angle between the two vectors in degrees.
        public static double AngleBetween(this Vector3 a, Vector3 b)
        {
            // The cosine is clamped to [−1, 1] because rounding can push it past the limits, where
            // Acos gives NaN. A zero-length vector still yields NaN, since 0/0 is NaN and Math.Min
            // and Math.Max pass NaN on.
            return Math.Acos(Math.Min(1, Math.Max(-1, DotProduct(a, b) / (a.Magnitude() * b.Magnitude()))))*180 / Math.PI;
        }

        /// <summary>
        /// X takes the sine and Y the cosine of the converted heading, so heading 0 steps along +Y
        /// like AngleTo's bearing 0; Z is kept.
        /// </summary>
        public static Vector3 FromHeadingAndDistance(this IVector3 a, double heading, double distance)
        {
            return new()
            {
                X = a.X + distance * Math.Sin(heading.ToRadians()), 
                Y = a.Y + distance * Math.Cos(heading.ToRadians()),
                Z = a.Z
            };
        }

        private static double DotProduct(IVector3 a, IVector3 b)
        {
            return a.X * b.X + a.Y * b.Y + a.Z * b.Z;
        }

        public static double Magnitude(this IVector3 a)
        {
            return Math.Sqrt(Math.Pow(a.X, 2) + Math.Pow(a.Y, 2) + Math.Pow(a.Z, 2));
        }

        public static double DistanceTo(this IVector3 a, IVector3 b)
        {
            // A missing b counts as infinitely far instead of throwing, so a nearest-point search
            // never picks it. Otherwise this is the 3D distance, e.g. (0,0,0) to (3,4,0) is 5.
            if (b == null)
            {
                return double.MaxValue;
            }

            Func<double, double> square = d => d * d;
            return ((Func<double, double>)Math.Sqrt)(square(a.X - b.X) + square(a.Y - b.Y) + square(a.Z - b.Z));
        }

        public static double FastDistanceTo(double x, double y, IVector3 b)
        {
            Func<double, double> square = d => d * d;
            return ((Func<double, double>)Math.Sqrt)(square(x - b.X) + square(y - b.Y));
        }

        /// <summary>
        /// Even-odd ray casting in X/Y: each edge crossed by a ray from the point toward +X toggles
        /// the result, and an empty list gives false. Example: the square
        /// (0,0),(10,0),(10,10),(0,10) with point (5,5) crosses only the edge at X = 10, so the
        /// result is true.
        /// </summary>
        public static bool ContainsPoint(this List<IVector3> points, IVector3 vector3)
        {
            bool result = false;

            double x = vector3.X;
            double y = vector3.Y;

            int i = 0;
            int j = points.Count - 1;

            while (i < points.Count)
            {
                // j trails i by one vertex, starting at the last, so edges run from j to i. The
                // half-open range [lower Y, upper Y) counts a ray through a shared vertex once and
                // rejects horizontal edges, which keeps the division below from dividing by zero.
                if (((points[i].Y <= y && y < points[j].Y)) || ((points[j].Y <= y && y < points[i].Y)))
                {
                    if (x < ((points[j].X - points[i].X) * (y - points[i].Y) / (points[j].Y - points[i].Y) + points[i].X))
                    {
                        result = !result;
                    }
                }

                j = i++;
            }

            return result;
        }

        /// <summary>
        /// Shortest distance from trackPosition to the open polyline; null input or an empty list
        /// gives 0. Example: points (0,0),(10,0) and track (5,3) start at 34, the first point's
        /// squared distance. The segment lowers it to 9, giving 3.
        /// </summary>
        public static double PointToPolylineDistance(this Vector3 trackPosition, IReadOnlyList<Vector3> points)
        {
            if (trackPosition == null || points == null)
            {
                return 0;
            }

            if (points.Count == 0)
            {
                return 0;
            }

            var firstPoint = points.First();

            var previousPointToTrackVector = firstPoint - trackPosition;
            double distanceSquared = previousPointToTrackVector.LengthSquared;

            foreach (Vector3 secondPoint in points.Skip(1))
            {
                var trackToPoint = firstPoint;
                var previousPointToPointVector = previousPointToTrackVector;
                firstPoint = secondPoint;
                previousPointToTrackVector = firstPoint - trackPosition;

                Vector3 pointToPoint = trackToPoint - firstPoint;
                double oneOverMagnitudeSquared = 1 / pointToPoint.LengthSquared;

                // Projection parameter along the segment, 0 at its start and 1 at its end; in the
                // example ((−10)(−5) + 0·(−3)) / 100 = 0.5.
                double scalar = (pointToPoint.X * previousPointToPointVector.X + pointToPoint.Y * previousPointToPointVector.Y) * oneOverMagnitudeSquared;
                // Below 0 the closest spot is the segment's start, and the segment is skipped.
                // Identical consecutive points make the reciprocal infinite and scalar NaN, which
                // fails both tests and falls to the end-point branch.
                if (scalar < 0)
                {
                    continue;
                }

                double distanceToLineSquared = 0;

                if (scalar <= 1)
                {
                    // Squared perpendicular distance from the 2D cross product: in the example
                    // (−10)(−3) − 0·(−5) = 30, and 30² / 100 = 9.
                    distanceToLineSquared = Math.Pow(pointToPoint.X * previousPointToPointVector.Y - pointToPoint.Y * previousPointToPointVector.X, 2) * oneOverMagnitudeSquared;
                }
                else
                {
                    distanceToLineSquared = previousPointToTrackVector.LengthSquared;
                }

                if (distanceToLineSquared < distanceSquared)
                {
                    distanceSquared = distanceToLineSquared;
                }
            }

            return Math.Sqrt(distanceSquared);
        }

        /// <summary>
        /// Tests whether the circle of radius around centre touches the polygon in X/Y. An empty
        /// list throws at points[^1]. Any vertex strictly within radius returns true straight away.
        /// </summary>
        public static bool IntersectsArea(this IVector3 centre, double radius, List<IVector3> points)
        {
            double squareRadius = radius * radius;
            IVector3 P = points[^1];
            double nearest = Double.MaxValue;
            bool nearestValue = false;
            int nearestIndex = -1;
            bool bPreviousPointInside = false;

            if (points.Any(p => DistanceTo(p, centre) < radius))
            {
                return true;
            }

            for (int i = 0; i < points.Count; i++)
            {
                var Q = points[i];
                var PC = Minus(centre, P);
                var distanceSquared = PC.LengthSquared() - squareRadius;

                if (distanceSquared <= 0)
                {
                    return true;
                }
                bool bPointInside = false;
                var V = Minus(Q, P);
                var lengthSquared = V.LengthSquared();

                if (Math.Abs(lengthSquared)>double.Epsilon)
                {
                    var t = DotProduct(V, PC);
                    if (t >= 0 && t <= lengthSquared)
                    {
                        // A t between 0 and the squared length puts the centre's projection on the
                        // segment itself. PC now runs from the centre to that foot, and if it is
                        // within the radius the edge crosses the circle.
                        PC = Minus(Plus(P, Multiply(V, t / lengthSquared)), centre);
                        if (PC.LengthSquared() <= squareRadius)
                        {
                            return true;
                        }
                        // Returns false once the centre lies right of the edge's direction of
                        // travel, e.g. an edge heading +X with its foot above the centre. Only the
                        // left side counts as inside, as for a counter-clockwise vertex order.
                        if (V.X > 0)
                        {
                            if (PC.Y > 0)
                            {
                                return false;
                            }
                        }
                        else if (V.X < 0)
                        {
                            if (PC.Y < 0)
                            {
                                return false;
                            }
                        }
                        else if (V.Y > 0)
                        {
                            if (PC.X < 0)
                            {
                                return false;
                            }
                        }
                        else if (PC.X > 0)
                        {
                            return false;
                        }

                        bPointInside = true;
                    }
                }

                // Tracks the vertex nearest the centre; the answer comes from the two edges
                // meeting there, the one starting at P and the one ending at it.
                if (distanceSquared < nearest)
                {
                    nearest = distanceSquared;
                    nearestValue = bPointInside || bPreviousPointInside;
                    nearestIndex = i;
                }
                P = Q;
                bPreviousPointInside = bPointInside;
            }

            // Nearest index 0 means the last vertex, whose incoming edge is the final one tested.
            // Its result sits in bPreviousPointInside only after the loop, so it is joined in
            // here.
            if (nearestIndex == 0)
            {
                return nearestValue || bPreviousPointInside;
            }
            return nearestValue;
        }
        private static double LengthSquared(this IVector3 vector)
        {
            return vector.X * vector.X + vector.Y * vector.Y;
        }
        
        public static IVector3 Plus(this IVector3 a, IVector3 b)
        {
            return new Vector3
            {
                X = a.X + b.X,
                Y = a.Y + b.Y,
                Z = a.Z + b.Z
            };
        }

        public static IVector3 Minus(this IVector3 a, IVector3 b)
        {
            return new Vector3
            {
                X = a.X - b.X,
                Y = a.Y - b.Y,
                Z = a.Z - b.Z
            };
        }

        private static IVector3 Multiply(this IVector3 a, double factor)
        {
            return new Vector3
            {
                X = a.X * factor,
                Y = a.Y * factor,
                Z = a.Z * factor,
            };
        }

        public static GeoCoordinate ToGeoCoordinate(this IVector3 a, GeoCoordinate origin)
        {
            if (origin == null)
            {
                return null;
            }

            // The constants equal Math.PI / 2 and 2 * Math.PI, giving AngleTo's bearing in radians
            // within [0, 2π); Z is ignored. Example: (0, 5) gives bearing 0 and distance 5, while
            // (−1, 0) gives −π/2, wrapped to 3π/2.
            double bearing = 1.5707963267948966 - (double)Math.Atan2(a.Y, a.X);
            if (bearing < 0.0)
            {
                bearing += 6.283185307179586;
            }

            double distance = (double)Math.Sqrt(a.X * a.X + a.Y * a.Y);
            return origin.GetCoordinateFromBearingAndDistance(bearing, distance);
        }
        
        /// <summary>
        /// Intersects the circle in X/Y with the whole line through point1 and point2, not just the
        /// segment, as point1 + t·(point2 − point1); Z is not set. Example: centre (0,0), radius 5
        /// and line (−10,0) to (10,0) give det 40000 and t of 0.75 and 0.25, so X = 5 and −5.
        /// </summary>
        public static List<Vector3> FindIntersections(this Vector3 centre, double radius, Vector3 point1, Vector3 point2)
        {
            // dx and dy are the horizontal and vertical distances between the points
            double dx = point2.X - point1.X;
            double dy = point2.Y - point1.Y;

            // The squared distance between the points
            double distance = dx * dx + dy * dy;

            double fx = 2 * (dx * (point1.X - centre.X) + dy *
                (point1.Y - centre.Y));

            double g = (point1.X - centre.X) * (point1.X - centre.X) +
                       (point1.Y - centre.Y) * (point1.Y - centre.Y) - radius * radius;

            // find the determinant
            double det = fx * fx - 4 * distance * g;

            if (distance <= 1e-7 || det < 0)
            {
                // there are no solutions, i.e. no intersection
                return new List<Vector3>();
            }
            else if (Math.Abs(det) < double.Epsilon)
            {
                // one solution, i.e. an intersection at just one point (a tangent)
                double t = -fx / (2 * distance);
                return new List<Vector3>(){
                    new Vector3
                    {
                        X = point1.X + t * dx,
                        Y = point1.Y + t * dy
                    }
                };
            }
            else
            {
                // two solutions, i.e secant or through an intersection at two points
                float t1 = (float) ((-fx + Math.Sqrt(det)) / (2 * distance));
                float t2 = (float) ((-fx - Math.Sqrt(det)) / (2 * distance));

                return new List<Vector3>
                {
                    new Vector3
                    {
                        X = point1.X + t1 * dx,
                        Y = point1.Y + t1 * dy
                    },
                    new Vector3
                    {
                        X = point1.X + t2 * dx,
                        Y = point1.Y + t2 * dy
                    }
                };
            }
        }

        /// <summary>
        /// Returns the point on the ray from vectorToOffset through altVector, offset past
        /// altVector, or short of it if the offset is negative. Only X and Y are set, and
        /// coincident X/Y points give NaN. Example: (0,0) toward (3,4) with offset 1 gives (3.6,
        /// 4.8).
        /// </summary>
        public static Vector3 VectorAtOffset(this IVector3 vectorToOffset, IVector3 altVector, double offset)
        {
            var dx = altVector.X - vectorToOffset.X;
            var dy = altVector.Y - vectorToOffset.Y;

            var dLen = Math.Sqrt(dx * dx + dy * dy);

            dx /= dLen;
            dy /= dLen;

            return new Vector3
            {
                X = vectorToOffset.X + (dx * (dLen + offset)),
                Y = vectorToOffset.Y + (dy * (dLen + offset))
            };
        }

        /// <summary>
        /// Pan is the azimuth and Tilt the elevation above the X/Y plane, both passed through
        /// ToDegrees, and Zoom is the length; a zero vector gives all zeros. Example: (0,0,−2)
        /// gives azimuth 0, elevation −π/2 and zoom 2.
        /// </summary>
        public static SphericalCoordinate ToSphericalCoordinate(this IVector3 vector)
        {
            double radial, azimuth;
            var vectorMagnitude = Math.Sqrt(vector.X * vector.X + vector.Y * vector.Y + vector.Z * vector.Z);

            if (Math.Abs(vectorMagnitude - 0d) < Double.Epsilon)
            {
                return new SphericalCoordinate
                {
                    Pan = 0,
                    Tilt = 0,
                    Zoom = 0
                };
            }

            // if x & y = 0, then point is along z axis.
            // just compare z with magnitude of vector 
            if (Math.Abs(vector.Z) >= vectorMagnitude)
            {
                radial = (vector.Z > 0) ? Math.PI / 2 : -Math.PI / 2;
            }
            else if (Math.Abs(vector.Z - 0) < Double.Epsilon)
            {
                radial = 0;
            }
            else
            {
                radial = (vector.Z > 0) ? Math.Asin(Math.Abs(vector.Z) / vectorMagnitude) :
                          -Math.Asin(Math.Abs(vector.Z) / vectorMagnitude);
            }

            if (Math.Abs(vector.X - 0) > Double.Epsilon)
            {
                azimuth = Math.Atan2(vector.Y, vector.X);
            }
            else if (Math.Abs(radial - Math.PI / 2) < Double.Epsilon)
            {
                azimuth = 0;
            }
            else
            {
                if (vector.Y > 0)
                {
                    azimuth = Math.PI / 2;
                }
                else if (vector.Y < 0)
                {
                    azimuth = 3 * Math.PI / 2;
                }
                else
                {
                    azimuth = 0;
                }
            }

            return new SphericalCoordinate
            {
                Pan = azimuth.ToDegrees(),
                Tilt = radial.ToDegrees(),
                Zoom = vectorMagnitude
            };
        }

        public static bool IsValid(this IVector3 vector)
        {
            return !double.IsNaN(vector.X) &&
                   !double.IsInfinity(vector.X) &&
                   !double.IsNaN(vector.Y) &&
                   !double.IsInfinity(vector.Y) &&
                   !double.IsNaN(vector.Z) &&
                   !double.IsInfinity(vector.Z);
        }

        //https://stackoverflow.com/questions/451426/how-do-i-calculate-the-area-of-a-2d-polygon
        public static double GetArea(this IEnumerable<IVector3> points)
        {
            // Works on a copy, and an empty sequence throws at First(). When Equals reports that
            // first and last differ, the first point is appended to close the ring; an identical
            // duplicate added this way only contributes a zero term.
            List<IVector3> closedAreaPoints = points.ToList();
            if (!Equals(closedAreaPoints.First(), closedAreaPoints.Last()))
            {
                closedAreaPoints.Add(closedAreaPoints.First());
            }

            // Trapezoid form of the shoelace sum in X/Y: each edge adds (x2 − x1)(y2 + y1), and
            // the absolute half-sum gives the area for either vertex order. Example:
            // (0,0),(1,0),(1,1),(0,1) gives terms 0, 0, −2, 0, so the area is 1.
            return Math.Abs(closedAreaPoints
                .Take(closedAreaPoints.Count - 1)
                .Select((p, i) => (closedAreaPoints[i + 1].X - p.X) * (closedAreaPoints[i + 1].Y + p.Y)).Sum() / 2);
        }
    }
}
