/*
 * Writes batches of radar log messages to per-source text files through NLog. The constructor
 * registers an async file target and a rule for one named logger. LogRadarMessages builds each
 * event by hand and writes it straight to that target. The event properties set there fill both
 * the tab-separated columns and the file name.
 */
using NLog;
using NLog.Common;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;
using NLog.Targets.Wrappers;
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Common.Core
{
    public class RadarLogger : IRadarLogger
    {
        private NLog.Logger _nlogLogger;
        private Target _asyncFileTarget;

        public RadarLogger()
        {
            //Ensure logger is setup
            SetupNlog("Galvaza Radars");
        }

        public void LogRadarMessages(List<LogMessage> logList)
        {
            // Messages are written oldest first by Created, whatever the list order. OrderBy is
            // stable, so equal times keep their list order.
            foreach (LogMessage message in logList.OrderBy(m => m.Created))
            {
                // The level goes through MapSystemLogLevel, and the original level value is also
                // stored as a property and printed in its own column.
                var logEvent = new LogEventInfo(
                    MapSystemLogLevel(message.Level),
                    _nlogLogger.Name,
                    message.Message);
                logEvent.Properties.Add("galvazaLogLevel", message.Level);
                // radarInfo is part of the file name pattern, so each distinct source writes to
                // its own file.
                logEvent.Properties.Add("radarInfo", MakeRadarNameFileSafe(message.Source));
                logEvent.Properties.Add("subType", message.Filter);
                logEvent.Properties.Add("date", message.Created);
                logEvent.Properties.Add("messageSource", message.Source);

                try
                {
                    // Writing to the target directly skips the logging rules, and the empty
                    // continuation discards the result. The catch stops write errors, which
                    // ThrowExceptions lets through, from reaching the caller.
                    _asyncFileTarget?.WriteAsyncLogEvent(logEvent.WithContinuation(_ => { }));
                }
                catch
                {
                    // ignored
                }
            }
        }

        private static string MakeRadarNameFileSafe(string radarName)
        {
            // Invalid file-name and path characters become '-', then spaces become '_'. For
            // example, "Radar 1/North" gives "Radar_1-North".
            radarName = Path.GetInvalidFileNameChars().Aggregate(radarName, (current, i) => current.Replace(i, '-'));
            return Path.GetInvalidPathChars().Aggregate(radarName, (current, i) => current.Replace(i, '-')).Replace(" ", "_");
        }

        private static LogLevel MapSystemLogLevel(LoggingLevel systemLoglevel)
        {
            switch (systemLoglevel)
            {
                // Unknown values also fall back to Info.
                case LoggingLevel.Info:
                    return LogLevel.Info;
                case LoggingLevel.Debug:
                    return LogLevel.Debug;
                case LoggingLevel.Error:
                    return LogLevel.Error;
                case LoggingLevel.Trace:
                    return LogLevel.Trace;
                default:
                    return LogLevel.Info;
            }
        }

        private void SetupNlog(string logName)
        {
            // Reuses any existing NLog configuration and only adds to it.
            if (LogManager.Configuration == null)
            {
                LogManager.Configuration = new LoggingConfiguration();
            }

            // Columns are tab-separated, with no header and quotes only where needed. A line reads
            // date, [level], [source], [subType], then the message.
            var csvLayout = new CsvLayout
            {
                Quoting = CsvQuotingMode.Auto,
                QuoteChar = "\"",
                Delimiter = CsvColumnDelimiterMode.Tab,
                WithHeader = false
            };

            csvLayout.Columns.Add(new CsvColumn()
            {
                Layout = new SimpleLayout { Text = "${event-context:item=date}" },
                Name = "date"
            });
            csvLayout.Columns.Add(new CsvColumn()
            {
                Layout = new SimpleLayout { Text = "[${event-context:item=galvazaLogLevel}]" },
                Name = "galvazaLogLevel"
            });
            csvLayout.Columns.Add(new CsvColumn()
            {
                Layout = new SimpleLayout { Text = @"[${event-context:item=messageSource}]" },
                Name = "messageSource"
            });
            csvLayout.Columns.Add(new CsvColumn()
            {
                Layout = new SimpleLayout { Text = "[${event-context:item=subType}]" },
                Name = "subType"
            });
            csvLayout.Columns.Add(new CsvColumn()
            {
                Layout = new SimpleLayout { Text = @"${message}" },
                Name = "message"
            });


            // Files roll into the Archives folder under Logs when they pass 6,000,000 bytes or
            // when the minute changes. Archives are numbered in sequence with five digits, and at
            // most 1000 are kept.
            FileTarget logfile = new FileTarget
            {
                Name = logName,
                FileName = FilePathHelper.GetMachineFilenamePath("${logger}_${event-context:item=radarInfo}.txt", "Logs"),
                ArchiveFileName = FilePathHelper.GetMachineFilenamePath("${logger}_${event-context:item=radarInfo}.{#####}.txt", System.IO.Path.Combine("Logs", "Archives")),
                ArchiveAboveSize = 6000000,
                ArchiveEvery = FileArchivePeriod.Minute,
                ArchiveNumbering = ArchiveNumberingMode.Sequence,
                MaxArchiveFiles = 1000,
                ConcurrentWrites = true,
                Layout = csvLayout
            };

            // The async wrapper queues events and writes them on a background thread, so
            // LogRadarMessages does not wait for disk I/O.
            _asyncFileTarget = new AsyncTargetWrapper(logfile);

            LogManager.Configuration.AddTarget("radarlogfile", _asyncFileTarget);

            // Final stops later rules from also receiving these events. The rule matches only
            // this logger, so other logging in the process is not affected.
            LogManager.Configuration.LoggingRules.Add(new LoggingRule(logName, LogLevel.Trace, _asyncFileTarget) { Final = true });
            // Existing loggers pick up the new rule only after this call.
            LogManager.ReconfigExistingLoggers();
            // This applies to all of NLog in the process: logging errors are thrown instead of
            // swallowed.
            LogManager.ThrowExceptions = true;
            // This logger's name also fills ${logger} in the file names.
            _nlogLogger = LogManager.GetLogger(logName);
        }
    }
}
