using System;
using System.IO;
using System.Text;

namespace Pelnetor.SDK.Common.Extensions;

public static class TextReaderExtensions
{
	/// <summary>
	/// Read a line from TextReader (return null if no data). Throw exception if too long datagrams.
	/// </summary>
	public static string ReadLineSafe(this TextReader reader, int maxLength)
	{
		// Accepts \n, \r or \r\n as the terminator, which is consumed but not returned. More than
		// maxLength characters without a terminator throws.
		var ret = new StringBuilder();
		do
		{
			var c = reader.Read();
			if (c == -1)
			{
				if (ret.Length > 0)
				{
					return ret.ToString();
				}

				// null is returned only at end of stream with nothing read. A final unterminated
				// line is still returned.
				return null;
			}

			if (c != '\r' && c != '\n')
			{
				ret.Append((char)c);
				continue;
			}

			if (c == '\r' && reader.Peek() == '\n')
			{
				reader.Read();
			}

			return ret.ToString();
		} while (ret.Length <= maxLength);

		throw new InvalidOperationException("Line is too long");
	}
}
