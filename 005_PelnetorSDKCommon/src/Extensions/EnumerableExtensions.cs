/*
 * Sequence and collection helpers that run an action per item, map a health info type to an alarm
 * category by name, sort an ObservableCollection in place and take a harmonic mean that tolerates
 * zeros.
 */
using System;
using System.Collections.Generic;
using System.Collections.ObjectModel;
using System.Linq;
using Pelnetor.SDK.Common.Enums;

namespace Pelnetor.SDK.Common.Extensions
{
    public static class EnumerableExtensions
    {
        public static void ForEach<T>(this IEnumerable<T> enumeration, Action<T> action)
        {
            foreach (T item in enumeration)
            {
                action(item);
            }
        }

        public static SystemAlarmCategory ToCategory(this HealthInfoType type)
        {
            // Matches by member name; when no SystemAlarmCategory has the same name, TryParse
            // leaves category at its default value, and that value is returned.
            var parsed = Enum.TryParse(type.ToString(), out SystemAlarmCategory category);
            return category;
        }

        /// <summary>
        /// Sorts through Move calls, so the collection raises move notifications instead of being
        /// rebuilt. For each position i it finds sorted[i] in the tail from i onward and moves it
        /// to i.
        /// </summary>
        public static void Sort<T>(ObservableCollection<T> collection) where T : IComparable
        {
            var sorted = collection.OrderBy(x => x).ToList();
            for (int i = 0; i < sorted.Count; i++)
                collection.Move(collection.Skip(i).ToList().IndexOf(sorted[i]) + i, i);
        }

        public static double HarmonicMean<TSource>(this IEnumerable<TSource> source, Func<TSource, double> selector)
        {
            var absoluteValues = source.Select(selector.Invoke).Select(Math.Abs).ToList();
            int totalNumbers = absoluteValues.Count;
            int numberOfZeros = absoluteValues.Count(d => Math.Abs(d) < double.Epsilon);
            // Empty input or input that is all zeros returns 0.
            if (totalNumbers == numberOfZeros)
            {
                return 0;
            }
            if (numberOfZeros > 0)
            {
                var countNonZeros = totalNumbers - numberOfZeros;
                double sum = absoluteValues.Where(d => Math.Abs(d) >= double.Epsilon).Sum(i => 1 / i);
                // Zeros are left out of the reciprocal sum, and the result is scaled by the share
                // of non-zero values. For 2, 4 and 0: 2 / 0.75 ≈ 2.667, times 2/3 ≈ 1.778.
                return countNonZeros / sum * ((double)countNonZeros / (totalNumbers * 1.0));
            }
            return totalNumbers / absoluteValues.Sum(i => 1 / i);
        }
    }
}
