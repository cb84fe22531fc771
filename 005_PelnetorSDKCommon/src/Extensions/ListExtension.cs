#nullable disable
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;


namespace Pelnetor.SDK.Common.Extensions
{
	public static class ListExtension
	{
		/// <summary>
		/// trcValue is the total fraction trimmed, split evenly between both ends. With 10 values
		/// and trcValue 0.2, mVal = floor(0.2*10/2) = 1, so the lowest and highest values are
		/// dropped and the other 8 averaged. An empty list reaches Average, which throws.
		/// </summary>
		public static double TruncatedMean(this List<double> data, double trcValue)
		{
			// m = number to trim on either-hand, zmin >= mean >= zmax.
			var mVal = (int)Math.Floor(trcValue * data.Count / 2);

			// Default Case: mVal == 0, i.e. just take the mean
			if (mVal == 0)
			{
				return data.Average();
			}

			// Other extreme: m == n/2, then just pick the midmost point, or the mean of the two middle elements.
			if (mVal * 2 >= data.Count)
			{
				return Median(data);
			}

			// Otherwise, we need to do some work.  Sort a copy of the input.
			var sorted = data.OrderBy(d => d).ToList();

			// Sum the elements between m and n - m.
			double total = 0;
			var totalCount = 0;
			for (var i = mVal; i < sorted.Count - mVal; i++)
			{
				total += sorted[i];
				++totalCount;
			}

			return total / totalCount;
		}

		/// <summary>
		/// 	Returns the median of a series of <see cref="IEnumerable{T}" /> doubles.
		/// </summary>
		/// <param name="data">
		/// 	The input data. This input data need not be ordered.
		/// </param>
		/// <returns>
		/// 	The median of the data.
		/// </returns>
		public static double Median(this IEnumerable<double> data)
		{
			var sorted = data.OrderBy(d => d).ToList();
			// An empty sequence gives 0 instead of throwing.
			if (sorted.Count == 0)
			{
				return 0;
			}

			return sorted.Count % 2 == 1 ? sorted[sorted.Count / 2] : (sorted[sorted.Count / 2 - 1] + sorted[sorted.Count / 2]) / 2;
		}


		/// <summary>
		/// Calculates the standard deviation of a list of values
		/// </summary>
		/// <param name="values">A list of values</param>
		/// <returns>The standard deviation</returns>
		public static double StdDev(this List<double> values)
		{
			// This is the population deviation, dividing by n rather than n-1. Fewer than two
			// values give 0.
			double stdDev = 0;
			var count = values.Count();
			if (count <= 1) return stdDev;
			{
				//Compute the Average      
				var avg = values.Average();

				//Perform the Sum of (value-avg)^2      
				var sum = values.Sum(d => (d - avg) * (d - avg));

				//Put it all together      
				stdDev = Math.Sqrt(sum / count);
			}

			return stdDev;
		}


		/// <summary>
		/// chunksize must be positive. Each chunk is a deferred Take over the list as it stood at
		/// that step, and the last chunk may be shorter.
		/// </summary>
		public static IEnumerable<IEnumerable<T>> Chunk<T>(this List<T> source, int chunksize)
		{
			while (source.Any())
			{
				yield return source.Take(chunksize);
				source = source.Skip(chunksize).ToList();
			}
		}

		/// <summary>
		/// Yields n-1 results for n items, and nothing for 0 or 1 items.
		/// </summary>
		public static IEnumerable<TResult> SelectWithPrevious<TSource, TResult>(
			this IEnumerable<TSource> source,
			Func<TSource, TSource, TResult> projection)
		{
			using var iterator = source.GetEnumerator();
			if (!iterator.MoveNext())
			{
				yield break;
			}

			var previous = iterator.Current;

			while (iterator.MoveNext())
			{
				yield return projection(previous, iterator.Current);
				previous = iterator.Current;
			}
		}

		public static ConcurrentDictionary<T, TU> ToConcurrentDictionary<T, TU>(this IEnumerable<TU> list, Func<TU, T> keySelector) {
			var d = new ConcurrentDictionary<T, TU>();
			// On duplicate keys the later item replaces the earlier one.
			foreach (var item in list) d.AddOrUpdate(keySelector(item), item, (key, value) => item);

			return d;
		}

	}
}
