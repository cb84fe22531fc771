using System;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Common.Core
{
    public class LogMessage
    {
        public Guid SourceId { get; set; }

        public DateTime Created { get; set; }

        public string Filter { get; }
        public LoggingLevel Level { get; }
        public string Message { get; }
        public string Source { get; set; }

        public LogMessage(LoggingLevel level, string message, string filter = "None")
        {
            Level = level;
            Message = message;
            Filter = filter;
            // Created is in UTC.
            Created = DateTime.UtcNow;
            Source = String.Empty;
        }
        public override string ToString()
        {
            return $"{Level} - {Message}";
        }

        /// <summary>
        /// Converts a syslog message into a Log Message
        /// </summary>
        /// <param name="syslogMessage">Messge got from Syslog</param>
        /// <param name="sourceId">SourceId this message is originating from</param>
        /// <param name="source">If this message is coming from a specific component, this may be required</param>
        /// <param name="subType">Subtype of message</param>
        /// <returns>Log Message</returns>
        public static LogMessage FromSyslogToLogMessage(string syslogMessage, Guid sourceId, string source, string subType)
        {
            string actualMessage;
            var logLevel = GetLogLevel(syslogMessage, out actualMessage);


            var logMessage = new LogMessage(logLevel, actualMessage, subType)
            {
                SourceId = sourceId,
                Source = source,
                Created = ParseSyslogDate(syslogMessage.Substring(0, 15).Trim())
            };

            return logMessage;
        }
        private static DateTime ParseSyslogDate(string logDate)
        {
            try
            {

                // Collapses the double space that pads single-digit days.
                var arr = logDate.Replace("  ", " ").Split(' ');
                // A wrong part count gives MinValue, but any parse failure below falls through to
                // UtcNow.
                if (arr.Length != 3)
                    return DateTime.MinValue;

                var time = arr[2].Split(':');


                // Syslog timestamps carry no year, so the current UTC year is assumed. An unknown
                // month gives 0, which throws here and so ends in UtcNow.
                return new DateTime(DateTime.UtcNow.Year, GetMonthNumber(arr[0]), int.Parse(arr[1]), int.Parse(time[0]), int.Parse(time[1]), int.Parse(time[2]), DateTimeKind.Utc);

            }
            catch
            { }

            return DateTime.UtcNow;

        }
        private static int GetMonthNumber(string month)
        {
            switch (month.Trim().ToLower())
            {
                case "jan":
                    return 1;
                case "feb":
                    return 2;
                case "mar":

                    return 3;
                case "apr":

                    return 4;
                case "may":

                    return 5;
                case "jun":

                    return 6;
                case "jul":

                    return 7;
                case "aug":

                    return 8;
                case "sep":

                    return 9;
                case "oct":

                    return 10;
                case "nov":

                    return 11;
                case "dec":

                    return 12;
            }

            return 0;
        }

        /// <summary>
        /// Extracts the log level from a syslog message and gets the actual message only.
        /// </summary>
        /// <param name="syslogMessage">The syslog message</param>
        /// <param name="message">The actual message that is shorn of all the syslog info (is out param)</param>
        /// <returns>The log level parsed from the syslog message</returns>
        private static LoggingLevel GetLogLevel(string syslogMessage, out string message)
        {
            // Text after the 16-character timestamp: host, then facility.severity, then the
            // message.
            var actualMsg = syslogMessage.Substring(16, syslogMessage.Length - 16).Trim();


            var firstSpace = actualMsg.IndexOf(' ');
            // This index is relative to the trimmed remainder, not to actualMsg.
            var secondSpace = actualMsg.Substring(firstSpace).Trim().IndexOf(' ');
            var arr = actualMsg.Substring(firstSpace + 1, secondSpace).Trim().Split('.');

            //get the actual log message and not all the syslog header stuff
            message = actualMsg.Substring(firstSpace + 1 + secondSpace).Trim();
            if (arr.Length != 2)
                return LoggingLevel.Info;

            // debug maps to Debug; alert, err, emerg, crit and critical map to Critical; every other
            // severity maps to Info.
            switch (arr[1].ToLower())
            {
                case "debug":
                   
                    return LoggingLevel.Debug;

                case "alert":
                case "err":
                case "emerg":
                case "crit":
                case "critical":
                    return LoggingLevel.Critical;


                default:                    
                    return LoggingLevel.Info;
            }
        }

    }
}
