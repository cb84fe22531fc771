/*
 * Tests, sets and clears TrackFlags bits and turns a flag name into sentence case.
 */
using System.Text.RegularExpressions;
using Pelnetor.SDK.Common.Enums;

namespace Pelnetor.SDK.Common.Extensions
{
	public static class TrackFlagsExtensions
	{
		public static bool IsFlagSet(this TrackFlags value, TrackFlags flag)
		{
			var newFlags = value;
			// True if any bit of flag is set, even for a multi-bit flag.
			return (newFlags & flag) != 0;
		}

		public static TrackFlags SetFlags(this TrackFlags value, TrackFlags flags, bool on)
		{
			if (on)
			{
				value |= flags;
			}
			else
			{
				value = (TrackFlags)((uint)value & (~(uint)flags));
			}

			return value;
		}

		public static string ToSentenceCase(this TrackFlags value)
		{
			// Inserts a space and lowercases at each lower-upper pair: AbCd becomes Ab cd.
			return Regex.Replace(value.ToString(), "[a-z][A-Z]", m => $"{m.Value[0]} {char.ToLower(m.Value[1])}");
		}
	}
}
