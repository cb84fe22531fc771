#nullable disable
using System;
using System.Linq;


namespace Pelnetor.SDK.Common.Extensions
{
	public static class NumericExtensions
	{
		private const double DegDivPi = 180 / Math.PI;
		private const double PiDivDeg = Math.PI / 180;

		/// <summary>
		/// Converts Degrees to Radians
		/// </summary>
		/// <param name="degrees">Degrees value to convert</param>
		/// <returns>Radians value</returns>
		public static double ToRadians(this double degrees)
		{
			return PiDivDeg * degrees;
		}

		/// <summary>
		/// Converts Radians to Degrees
		/// </summary>
		/// <param name="radians">Radians value to convert</param>
		/// <returns>Degrees value</returns>
		public static double ToDegrees(this double radians)
		{
			return radians * DegDivPi;
		}

		/// <summary>
		/// Normalises the value to be between 0 (inclusive) and 360 (exclusive)
		/// </summary>
		/// <param name="angleDegs">The angle to normalise between [0-360[</param>
		/// <returns>A normalised value [0-360[</returns>
		public static double ToNormalisedAngle(this double angleDegs)
		{
			// C# % keeps the sign of the dividend: -90 % 360 is -90, and adding 360 gives 270.
			var angle = angleDegs % 360;
			if (angle < 0) angle += 360;
			return angle;
		}

		/// <summary>
		/// Normalises the value to be between 0 and 360
		/// </summary>
		/// <param name="angleRads">The angle to normalise between [0-360[</param>
		/// <returns>A normalised value [0-360[</returns>
		public static double ToNormalisedAngleFromRadians(this double angleRads)
		{
			// The input is in radians, but the result is in degrees [0, 360).
			var angle = angleRads.ToDegrees();
			angle %= 360;
			if (angle < 0) angle += 360;
			return angle;
		}

		/// <summary>
		/// Converts a host order <paramref name="hostshort"/> to a network byte order short unsigned integer
		/// </summary>
		/// <param name="hostshort">The short unsigned integer to be converted from host byte order to network byte order</param>
		/// <returns>The original <paramref name="hostshort"/> in network byte order</returns>
		public static ushort HostToNetworkUInt16(this ushort hostshort)
		{
			// Network order is big-endian, so bytes are swapped only on little-endian hosts. For
			// example, 0x1234 becomes 0x3412.
			return BitConverter.IsLittleEndian
			? SwapUInt16(hostshort)
			: hostshort;
		}

		/// <summary>
		/// Converts a network byte order <paramref name="hostshort"/> to a host order short unsigned integer
		/// </summary>
		/// <param name="hostshort">The short unsigned integer to be converted from network byte order to host byte order</param>
		/// <returns>The original <paramref name="hostshort"/> in host byte order</returns>
		public static ushort NetworkToHostUInt16(this ushort hostshort)
		{
			// A byte swap is its own inverse, so this mirrors HostToNetworkUInt16.
			return BitConverter.IsLittleEndian
			? SwapUInt16(hostshort)
			: hostshort;
		}

		/// <summary>
		/// Converts a host order <paramref name="hostuint32"/> to a network byte order unsigned integer #32
		/// </summary>
		/// <param name="hostuint32">The unsigned integer #32 to be converted from host byte order to network byte order</param>
		/// <returns>The original <paramref name="hostuint32"/> in network byte order</returns>
		public static uint HostToNetworkUInt32(this uint hostuint32)
		{
			return BitConverter.IsLittleEndian
			? SwapUInt32(hostuint32)
			: hostuint32;
		}

		/// <summary>
		/// Converts a host order <paramref name="hostint32"/> to to a network byte order integer #32
		/// </summary>
		/// <param name="hostint32">The integer #32 to be converted from host byte order to network byte order</param>
		/// <returns>The original <paramref name="hostint32"/> in network byte order</returns>
		public static int HostToNetworkInt32(this int hostint32)
		{
			// In the default unchecked context, the int/uint casts keep the bit pattern, so
			// negative values are swapped like any other.
			return BitConverter.IsLittleEndian
			? (int)SwapUInt32((uint)hostint32)
			: hostint32;
		}

		/// <summary>
		/// Converts a network byte order <paramref name="hostuint32"/> to a host byte order unsigned integer #32
		/// </summary>
		/// <param name="hostuint32">The unsigned integer #32 to be converted from network byte order to host byte order</param>
		/// <returns>The original <paramref name="hostuint32"/> in host byte order</returns>
		public static uint NetworkToHostUInt32(this uint hostuint32)
		{
			return BitConverter.IsLittleEndian
			? SwapUInt32(hostuint32)
			: hostuint32;
		}

		/// <summary>
		/// Converts a network byte order <paramref name="hostint32"/> to a host byte order integer #32
		/// </summary>
		/// <param name="hostint32">The integer #32 to be converted from network byte order to host byte order</param>
		/// <returns>The original <paramref name="hostint32"/> in host byte order</returns>
		public static int NetworkToHostInt32(this int hostint32)
		{
			return (int)NetworkToHostUInt32((uint)hostint32);
		}
		public static short ToShortNoOverflow(this int number)
		{
			// Values above 32767 become 32767.
			return (short)(number > short.MaxValue
			? short.MaxValue
			: number);
		}

		public static byte ToByteNoOverflow(this double number)
		{
			// Values above 255 become 255. The cast drops any fractional part.
			return (byte)(number > byte.MaxValue
			? byte.MaxValue
			: number);
		}

		public static byte ToByteNoOverflow(this int number)
		{
			return (byte)(number > byte.MaxValue
			? byte.MaxValue
			: number);
		}

		/// <summary>
		/// Each 16-bit half is byte-swapped and the halves exchanged: 0x11223344 becomes
		/// 0x44332211.
		/// </summary>
		private static uint SwapUInt32(uint value)
		{
			return (((uint)SwapUInt16((ushort)((value) & 0xffff)) << 16) |
			((uint)SwapUInt16((ushort)(((value) >> 16) & 0xffff))));
		}

		private static ushort SwapUInt16(ushort value)
		{
			return (ushort)((((value) & 0xff) << 8) | (((value) >> 8) & 0xff));
		}

		/// <summary>
		/// rounder is the number of digits before the decimal point. For 1234.5 with 3 digits,
		/// rounder is 4 and factor is 10000; 0.12345 rounds to 0.123, giving 1230, and decimals =
		/// -1 selects "#,#", so the result is "1,230". For 0.012345 with 2 digits, rounder is -1
		/// and decimals is 3, giving "0.012".
		/// </summary>
		public static string RoundSignificantFigures(this double value, int digits, IFormatProvider formatProvider)
		{
			// Log10 of zero is negative infinity, so zero is handled before it is reached.
			if (Math.Abs(value) < double.Epsilon) return "0";
			// Calculate the factor to be used for rounding and formatting.
			var rounder = (int)(Math.Floor(Math.Log10(Math.Abs(value))) + 1);
			var factor = Math.Pow(10, rounder);

			// Round the displayed value.
			value = factor * Math.Round(value / factor, Math.Min(digits, 15));

			// Calculate the number of decimals to show.
			var decimals = digits - rounder;

			// Build the format string.
			var format = "{0:#,#}";
			// Forces exactly the significant decimals, keeping trailing zeros.
			if (decimals > 0) format = "{0:#,0." + new string('0', decimals) + "}";

			// Format and return the result.
			return string.Format(formatProvider, format, value);
		}

		public static string RoundSignificantFigures(this int value, int digits, IFormatProvider formatProvider)
		{
			if (Math.Abs(value) < double.Epsilon) return "0";
			// Calculate the factor to be used for rounding and formatting.
			var rounder = (int)(Math.Floor(Math.Log10(Math.Abs(value))) + 1);
			// factor is a double, so value / factor below is floating division. For 1234 with 2
			// digits this gives 0.12, then 1200, shown as "1,200".
			var factor = Math.Pow(10, rounder);

			// Round the displayed value.
			value = (int)(factor * Math.Round(value / factor, Math.Min(digits, 15)));

			return string.Format(formatProvider, "{0:#,#}", value);
		}

	}
}
