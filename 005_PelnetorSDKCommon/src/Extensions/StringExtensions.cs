/*
 * Fills composite-format placeholders from a string array.
 */
#nullable disable
using System.Linq;

namespace Pelnetor.SDK.Common.Extensions
{
	public static class StringExtensions
	{
		public static string FormatWithParams(this string unformattedString, string[] formatParams)
		{
			if (string.IsNullOrEmpty(unformattedString)) return string.Empty;
			if (!formatParams.Any()) return unformattedString;

			try
			{
				// A malformed format or a placeholder index past the array throws, so the
				// unformatted string is returned instead.
				return string.Format(unformattedString, formatParams.ToArray());
			}
			catch
			{
				return unformattedString;
			}
		}
	}
}
