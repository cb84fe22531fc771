/*
 * Random helpers for a double scaled between min and max and a string drawn from given characters.
 */
using System;
using System.Linq;

namespace Pelnetor.SDK.Common.Extensions
{
	public static class RandomExtensions
	{
		public static double NextDouble(this Random rand, double min, double max)
		{
			return rand.NextDouble() * (max - min) + min;
		}

		public static string Next(this Random rand, int length, string chars)
		{
			// Next(length, length) returns length, so the string has exactly that many characters.
			return new string(Enumerable.Range(0, rand.Next(length, length))
				.Select(x => chars[rand.Next(0, chars.Length)])
				.ToArray());
		}
	}
}
