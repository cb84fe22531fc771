/*
 * Groups 2-D points into clusters and returns each cluster's mean point. Each pass starts from the
 * point with the smallest x and takes every point within the threshold of it by Euclidean
 * distance. Those points are averaged into a centroid and removed from the input lists, and passes
 * repeat until the lists are empty.
 */
using System;
using System.Collections.Generic;
using System.Linq;

namespace Pelnetor.Core.MachineLearning.TrackFiltering
{
    public static class Clustering
    {
        /// <summary>
        /// Pairs x and y by position, so y must be at least as long as x; extra y values are
        /// ignored.
        /// </summary>
        public static double GetEuclideanDistance(IEnumerable<double> x, IReadOnlyList<double> y)
        {
            return Math.Sqrt((x.Select((t, i) => Math.Pow(t - y[i], 2))).Sum());
        }

        /// <summary>
        /// Returns the centroids as (x, y) pairs, in the order found; two may share an x. Both lists
        /// are emptied in place.
        /// </summary>
        public static List<KeyValuePair<double, double>> GetClusterCentroids(List<double> xData, List<double> yData, double threshold)
        {
            var clusterCentroids = new List<KeyValuePair<double, double>>();

            // Empty or mismatched lists return no centroids and leave the inputs untouched.
            if (xData.Count < 1 || yData.Count < 1 || xData.Count != yData.Count) return clusterCentroids;

            while (xData.Count > 0)
            {
                // IndexOf picks the first index holding the minimum, so a tie goes to the earlier
                // point.
                var closestElementIndex = xData.IndexOf(xData.Min());

                var initialPoint = new List<double>()
                    {xData.ElementAt(closestElementIndex), yData.ElementAt(closestElementIndex)};

                // OriginalIndex is the position in xData and yData as they stand in this pass,
                // which is what the removal below relies on.
                var orderedDistances = xData.Select((n, i) => new {n, i})
                    .Zip(yData.Select((w, i) => new {w, i}), (f, s) => new {x = f.n, y = s.w})
                    .Select(tp => GetEuclideanDistance(initialPoint, new List<double> {tp.x,tp.y}))
                    .Select((x, i) => new {value = x, OriginalIndex = i})
                    .OrderBy(x => x.value)
                    .ToList();

                var distances = orderedDistances.Select(s => s.value).ToList();
                var ordinalIndices = orderedDistances.Select(s => s.OriginalIndex).ToList();

                var j = 0;

                var xPoints = new List<double>();
                var yPoints = new List<double>();
                var pointIndices = new List<int>();

                // With a non-negative threshold the start point, at distance 0, is always taken,
                // so each pass shrinks the lists.
                while (j < distances.Count && distances.ElementAt(j) <= threshold)
                {
                    xPoints.Add(xData.ElementAt(ordinalIndices.ElementAt(j)));
                    yPoints.Add(yData.ElementAt(ordinalIndices.ElementAt(j)));
                    pointIndices.Add(ordinalIndices.ElementAt(j));
                    j++;
                }

                clusterCentroids.Add(new KeyValuePair<double, double>(xPoints.Average(), yPoints.Average()));

                // Removing from the highest index down keeps the lower indices valid during
                // deletion.
                pointIndices.Sort();
                pointIndices.Reverse();

                foreach (var value in pointIndices)
                {
                    xData.RemoveAt(value);
                    yData.RemoveAt(value);
                }

                // A single leftover point is dropped without becoming a centroid of its own.
                if (xData.Count == 1)
                {
                    xData.RemoveAt(0);
                    yData.RemoveAt(0);
                }
            }
            return clusterCentroids;
        }
    }
}
