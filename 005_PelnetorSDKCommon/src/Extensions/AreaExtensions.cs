/*
 * Geometry tests that treat an area's points as a closed polygon, checked against circles, line
 * segments and rays. IntersectsWithCircle combines a containment test, a vertex distance check and
 * a per-edge LineIntersectsWithCircle. RangesAroundPoint casts one ray per degree from a centre
 * and clips each ray at an edge it crosses, found through IntersectPoint, to give per-angle
 * ranges. IsOutSide uses GetSide to check whether every vertex lies on one side of a line.
 * IntersectPoint and GetSide read only X and Y, so they work in the plane.
 */
using System;
using System.Linq;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.General;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Extensions
{
    public static class AreaExtensions
    {
        public static bool IntersectsWithCircle(this IArea area, Vector3 circleCentre, double circleRadius)
        {
            var points = area.Points;
            // An area with no points never intersects, even before the containment test runs.
            if (points.Count == 0)
                return false;
            if (area.ContainsPoint(circleCentre))
                return true;
            // This only counts a vertex strictly closer than the radius; a vertex at exactly the
            // radius falls through to the edge tests.
            if (points.Any(p => p.DistanceTo(circleCentre) < circleRadius))
                return true;
            for (var i = 0; i < points.Count; i++)
            {
                // The last index pairs with the first point so the closing edge is tested too;
                // with 3 points, i = 2 tests points[2] to points[0].
                var nextPoint = points.First();
                if (i < (points.Count - 1)) nextPoint = points[i + 1];
                if (LineIntersectsWithCircle(circleCentre, circleRadius, points[i], nextPoint))
                {
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Solves |start + t*(end - start) - centre|^2 = r^2 as the quadratic a*t^2 + b*t + c = 0;
        /// the segment touches the circle when a root t lies in [0,1]. Example: centre (0,0), r 1,
        /// start (-2,0), end (2,0) gives a 16, b -16, c 3, discriminant 64, t1 0.25 and t2 0.75, so
        /// it returns true. A segment wholly inside the circle returns false.
        /// </summary>
        public static bool LineIntersectsWithCircle(Vector3 centre, double r, Vector3 start, Vector3 end)
        {
            var d = end - start;
            var f = start - centre;

            var a = d.DotProduct(d);
            var b = 2 * f.DotProduct(d);
            var c = f.DotProduct(f) - (r * r);

            // A negative discriminant means the infinite line through the segment misses the
            // circle entirely.
            var discriminant = b * b - 4 * a * c;
            if (discriminant < 0)
            {
                // no intersection
            }
            else
            {
                // ray didn't totally miss sphere,
                // so there is a solution to
                // the equation.

                discriminant = Math.Sqrt(discriminant);

                // either solution may be on or off the ray so need to test both
                // t1 is always the smaller value, because BOTH discriminant and
                // a are nonnegative.
                var t1 = (-b - discriminant) / (2 * a);
                var t2 = (-b + discriminant) / (2 * a);

                // 3x HIT cases:
                //          -o->             --|-->  |            |  --|->
                // Impale(t1 hit,t2 hit), Poke(t1 hit,t2>1), ExitWound(t1<0, t2 hit), 

                // 3x MISS cases:
                //       ->  o                     o ->              | -> |
                // FallShort (t1>1,t2>1), Past (t1<0,t2<0), CompletelyInside(t1<0, t2>1)

                if (t1 >= 0 && t1 <= 1)
                {
                    // t1 is the intersection, and it's closer than t2
                    // (since t1 uses -b - discriminant)
                    // Impale, Poke
                    return true;
                }

                // here t1 didn't intersect so we are either started
                // inside the sphere or completely past it
                if (t2 >= 0 && t2 <= 1)
                {
                    // ExitWound
                    return true;
                }
            }
            return false;
        }

        /// <summary>
        /// Segment-segment intersection in the plane: r is the fraction along line1 and s the
        /// fraction along line2. Null is returned when the lines are parallel or the crossing falls
        /// outside either segment. Example: (0,0)-(2,2) against (0,2)-(2,0) gives a denominator of
        /// -8, r 0.5 and s 0.5, so the result is (1,1). Only X and Y are set on the result.
        /// </summary>
        public static Vector3 IntersectPoint(this Line line1, Line line2)
        {
            var denominator = ((line1.End.X - line1.Start.X) * (line2.End.Y - line2.Start.Y)) - ((line1.End.Y - line1.Start.Y) * (line2.End.X - line2.Start.X));
            // This tolerance catches only a denominator that is effectively exactly zero, which
            // happens for parallel or collinear lines.
            if (Math.Abs(denominator - 0.0) < double.Epsilon) return null;

            var numerator = ((line1.Start.Y - line2.Start.Y) * (line2.End.X - line2.Start.X)) - ((line1.Start.X - line2.Start.X) * (line2.End.Y - line2.Start.Y));

            var r = numerator / denominator;

            var numerator2 = ((line1.Start.Y - line2.Start.Y) * (line1.End.X - line1.Start.X)) - ((line1.Start.X - line2.Start.X) * (line1.End.Y - line1.Start.Y));

            var s = numerator2 / denominator;

            if ((r < 0 || r > 1) || (s < 0 || s > 1)) return null;

            return new Vector3
            {
                X = line1.Start.X + (r * (line1.End.X - line1.Start.X)),
                Y = line1.Start.Y + (r * (line1.End.Y - line1.Start.Y))
            };
        }

        /// <summary>
        /// One ray result: a whole-degree angle and a range.
        /// </summary>
        public class AngleRanges
        {
            public ushort Angle { get; set; }
            public ushort Range { get; set; }

            /// <summary>
            /// Holds only Range, passed through NumericExtensions.HostToNetworkUInt16 before
            /// BitConverter; Angle is not included.
            /// </summary>
            public System.Collections.Generic.IEnumerable<byte> Bytes
            {
                get { return BitConverter.GetBytes(NumericExtensions.HostToNetworkUInt16(Range)).ToArray(); }
            }
        }

        /// <summary>
        /// An immutable segment between two points, used for both polygon edges and rays.
        /// </summary>
        public class Line
        {
            public Vector3 Start { get; }
            public Vector3 End { get; }

            public Line(Vector3 start, Vector3 end)
            {
                this.Start = start;
                this.End = end;
            }
        }
        /// <summary>
        /// Returns 360 entries, one per degree. Each ray runs from circleCentre out to range and is
        /// cut short where it first crosses an area edge. Results are rounded up and capped at
        /// maxRangeInBins.
        /// </summary>
        public static System.Collections.Generic.List<AngleRanges> RangesAroundPoint(this Area area, Vector3 circleCentre, double range, int maxRangeInBins, double offset)
        {
            var points = area.Points.ToArray();
            var lines = new System.Collections.Generic.List<Line>();
            for (var i = 0; i < points.Length - 1; i++)
            {
                lines.Add(new Line(points[i], points[i + 1]));
            }
            // This closing edge joins the last point back to the first, so the polygon is closed.
            lines.Add(new Line(points.Last(), points.First()));

            var ranges = new System.Collections.Generic.List<AngleRanges>();
            for (ushort angle = 0; angle < 360; angle++)
            {
                // With offset 0, angle 0 gives (cx, cy + range) and angle 90 gives (cx + range,
                // cy), so angle 0 points along +Y and angle 90 along +X. Offset adds to every
                // angle.
                var x = circleCentre.X + (range * Math.Cos(((90 - angle - offset) * Math.PI) / 180.0));
                var y = circleCentre.Y + (range * Math.Sin(((90 - angle - offset) * Math.PI) / 180.0));

                var line = new Line(circleCentre, new Vector3 {X = x, Y = y});
                // The crossing used is the one on the first edge, in point order, that the ray
                // crosses.
                var result = lines.Select(areaLine => line.IntersectPoint(areaLine)).FirstOrDefault(result => result != null);
                // The distance is clamped to between 0 and range; a ray that crosses no edge keeps
                // the full range.
                var newRange = result != null ? Math.Min(Math.Max(0, circleCentre.DistanceTo(result)), range) : range;

                // A distance of 12.3 becomes 13 and is then capped at maxRangeInBins before the
                // cast to ushort.
                ranges.Add(new AngleRanges { Angle = angle, Range = (ushort) Math.Min(Math.Ceiling(newRange), maxRangeInBins) });
            }
            return ranges;
        }
        /// <summary>
        /// Returns true when every vertex lies strictly on the same side of the infinite line
        /// through start and end. An area with no points counts as outside.
        /// </summary>
        public static bool IsOutSide(this Area area, Vector3 start, Vector3 end)
        {
            var points = area.Points.ToArray();

            if (!points.Any()) return true;
            var side = GetSide(start, end, points.First());

            // If the first vertex lies exactly on the line, the area is never reported as outside.
            if (side == 0) return false;
            return points.All(x => GetSide(start, end, x) == side);
        }

        // queryP is considered to be to the right hand side of the vector if this is a positive number
        private static int GetSide(IVector3 lineP1, IVector3 lineP2, IVector3 queryP)
        {
            // Sign of the 2D cross product of (lineP2 - lineP1) and (queryP - lineP1), which is 0
            // for collinear points. Example: line (0,0)-(1,0) with query (0,1) gives 1*1 - 0*0 =
            // 1.
            return Math.Sign(((lineP2.X - lineP1.X) * (queryP.Y - lineP1.Y)) - ((lineP2.Y - lineP1.Y) * (queryP.X - lineP1.X)));
        }


    }
}
