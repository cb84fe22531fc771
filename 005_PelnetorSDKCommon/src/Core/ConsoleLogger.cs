/*
 * Writes each log entry as one tab-separated line on the console, coloured by level. The line
 * holds a UTC timestamp, the level, an optional source and the message. Warnings show in yellow,
 * errors in red, and every other level in the default colour. The colour is reset after each line.
 */
using System;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    public class ConsoleLogger : ILogger
    {
        public long MaxFileSize { get; set; }
        public int MaxArchiveFiles { get; set; }
        public LoggingLevel MinLoggingLevel { get; set; }
        public Guid SourceId { get; set; }

        public void Log(string msg, object messageSource, LoggingLevel level = LoggingLevel.Info, Guid uniqueId = default)
        {
            var source = string.Empty;
            if (messageSource != null)
            {
                // A string source is printed as given; any other object is shown by the full name
                // of its runtime type.
                source = messageSource as string ?? messageSource.GetType().FullName;
            }

            SetLineColour(level);
            // The timestamp has four fractional-second digits, and the source column is left out
            // when the source is null or empty.
            Console.WriteLine(string.IsNullOrEmpty(source) ? $"{DateTime.UtcNow:yyyy-MM-dd HH:mm:ss.ffff}\t{level}\t{msg}" : $"{DateTime.UtcNow:yyyy-MM-dd HH:mm:ss.ffff}\t{level}\t{source}\t{msg}");
            // Resetting here stops the level colour from carrying over to later console output.
            Console.ResetColor();
        }

        private static void SetLineColour(LoggingLevel level)
        {
            switch (level)
            {
                case LoggingLevel.Warning:
                    Console.ForegroundColor = ConsoleColor.Yellow;
                    break;
                case LoggingLevel.Error:
                    Console.ForegroundColor = ConsoleColor.Red;
                    break;
                default:
                    Console.ResetColor();
                    break;
            }
        }
    }
}
