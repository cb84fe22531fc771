/*
 * Array helpers that copy a sub-range into a new array, join two arrays into a new one, and render
 * elements as a comma-separated string for messages.
 */
using System;
using System.Linq;

namespace Pelnetor.SDK.Common.Extensions
{
    public static class ArrayExtensions
    {
        /// <summary>
        /// Copies indexes start up to end (exclusive) into a new array. A negative end becomes
        /// Length - start - end - 1; for Length 10, start 2 and end -1 that is 8, so indexes 2 to 7
        /// are copied.
        /// </summary>
        public static T[] Slice<T>(this T[] source, int start, int end)
        {
            // Handles negative ends.
            if (end < 0)
                end = source.Length - start - end - 1;

            var res = new T[end - start];

            Array.Copy(source, start, res, 0, end - start);

            return res;
        }

        public static T[] Merge<T>(this T[] source, T[] newData)
        {
            var res = new T[source.Length + newData.Length];

            Array.Copy(source, 0, res, 0, source.Length);
            Array.Copy(newData, 0, res, source.Length, newData.Length);

            return res;
        }

        public static string ToMsgString<T>(this T[] source)
        {
            // Null and empty arrays both give this fixed text instead of an empty string.
            if (source == null || !source.Any())
                return "Null or Empty list";

            return string.Join(",", source);
        }
    }
}
