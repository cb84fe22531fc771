/*
 * Parses one syslog-style text line into a log record. The first 15 characters are read as the
 * timestamp, and the rest as a host, a facility.level tag and the message text. The constructor
 * calls ParseSyslogDate on the prefix and GetLogLevel on the whole line, which also returns the
 * message body. The source id and source name are stored as given.
 */
namespace Pelnetor.SDK.IMS.Shared
{
    public class RadarLogMessage
    {
        public Guid SourceId { get; }

        public string Source { get; }

        public Network.IMSLoggingLevel LogLevel { get; }

        public DateTime Created { get; }

        public string Message { get; }

        public RadarLogMessage(string syslogMessage, Guid sourceId, string source)
        {
            SourceId = sourceId;
            Source = source;
            // The line needs at least 16 characters, because both this Substring and the one in
            // GetLogLevel throw on shorter input.
            Created = ParseSyslogDate(syslogMessage.Substring(0, 15).Trim());
            LogLevel = GetLogLevel(syslogMessage, out string m);
            Message = m;
        }

        private static DateTime ParseSyslogDate(string logDate)
        {
            try
            {
                // eg. Mar 16 23:13:54 
                var timeSplit = logDate.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
                // "Mar 16 23:13:54" splits into exactly three parts; any other shape returns
                // DateTime.MinValue.
                if (timeSplit.Length != 3)
                {
                    return DateTime.MinValue;
                }

                var secondsSplit = timeSplit[2].Split(':');
                // The prefix carries no year, so the current UTC year is used. "Mar 16 23:13:54"
                // becomes 16 March of this year at 23:13:54 UTC.
                return new DateTime(DateTime.UtcNow.Year,
                    GetMonthNumber(timeSplit[0]), int.Parse(timeSplit[1]),
                    int.Parse(secondsSplit[0]), int.Parse(secondsSplit[1]), int.Parse(secondsSplit[2]),
                    DateTimeKind.Utc);
            }
            catch
            {
                //Do Nothing.
            }

            // Reached when any part fails to parse, including an unknown month: GetMonthNumber
            // returns 0 and the DateTime constructor then throws.
            return DateTime.UtcNow;
        }

        private static int GetMonthNumber(string month)
        {
            // Matches three-letter month abbreviations regardless of case or surrounding spaces.
            switch (month.Trim().ToLower())
            {
                case "jan": return 1;
                case "feb": return 2;
                case "mar": return 3;
                case "apr": return 4;
                case "may": return 5;
                case "jun": return 6;
                case "jul": return 7;
                case "aug": return 8;
                case "sep": return 9;
                case "oct": return 10;
                case "nov": return 11;
                case "dec": return 12;
                default: return 0;
            }
        }

        private static Network.IMSLoggingLevel GetLogLevel(string syslogMessage, out string message)
        {
            // Trim time from log string
            var logString = syslogMessage.Substring(16, syslogMessage.Length - 16).Trim();
            // logString = local7.info[4061]: ....
            var appNameIndex = logString.IndexOf(' ');
            // For "radar local7.info[4061]: started", appNameIndex is 5. The trimmed remainder
            // "local7.info[4061]: started" has its next space at 18, so secondIndex is 18.
            var secondIndex = logString.Substring(appNameIndex).Trim().IndexOf(' ');
            // Continuing the trace, this slices "local7.info[4061]:" and splits it into "local7"
            // and "info[4061]:".
            var levelSplit = logString.Substring(appNameIndex + 1, secondIndex).Trim().Split('.');

            // Here 1 + 5 + 18 = 24 skips the host and the tag, leaving "started".
            message = logString.Substring(1 + appNameIndex + secondIndex).Trim();
            // A tag with no dot, or with more than one, defaults to Info.
            if (levelSplit.Length != 2)
            {
                return Network.IMSLoggingLevel.Info;
            }

            // Only debug, alert, err, emerg and crit/critical are recognised; anything else, including
            // "warning", becomes Info.
            switch (levelSplit[1].Split('[', ':')[0].ToLower())
            {
                case "debug":
                    return Network.IMSLoggingLevel.Debug;
                case "alert": // execution of an action should be immediately taken.
                case "err": // An Error
                case "emerg": // this level indicates that the system or app is no longer usable, and no further execution is possible.
                    return Network.IMSLoggingLevel.Error;
                case "crit":
                case "critical":
                    return Network.IMSLoggingLevel.Critical;
            }

            return Network.IMSLoggingLevel.Info; // Default
        }
    }
}
