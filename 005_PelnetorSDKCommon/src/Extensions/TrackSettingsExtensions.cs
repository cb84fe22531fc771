/*
 * Tests, sets and clears TrackSettings bits; SetFlags returns the changed value rather than
 * altering the caller's variable.
 */
using Pelnetor.SDK.Common.Enums;

namespace Pelnetor.SDK.Common.Extensions
{
	public static class TrackSettingsExtensions
	{
		public static bool IsFlagSet(this TrackSettings value, TrackSettings flag)
		{
			var newFlags = value;
			// Any overlapping bit counts as set.
			return (newFlags & flag) != 0;
		}

		public static TrackSettings SetFlags(this TrackSettings value, TrackSettings flags, bool on)
		{
			if (on)
			{
				value |= flags;
			}
			else
			{
				value = (TrackSettings)((int)value & ~(int)flags);
			}

			return value;
		}
	}
}
