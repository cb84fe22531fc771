/*
 * Writes log entries through NLog to a per-logger, per-level file under the machine folder,
 * optionally to a coloured console, and republishes qualifying entries as LogMessage events on the
 * pub/sub manager. The constructor derives a log name and calls SetupNlog, which replaces NLog's
 * process-wide configuration and builds the async file and console targets. Log filters by level,
 * builds one LogEventInfo and writes it directly to those targets rather than through NLog rules.
 * MaxFileSize and MaxArchiveFiles read and change every FileTarget in the current global
 * configuration.
 */
using System;
using System.Diagnostics;
using System.Linq;
using Pelnetor.SDK.Common.Extensions;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using NLog;
using NLog.Config;
using NLog.Layouts;
using NLog.Targets;
using NLog.Targets.Wrappers;
using LogLevel = NLog.LogLevel;
using ILogger = Pelnetor.SDK.Interfaces.Interfaces.ILogger;

namespace Pelnetor.SDK.Common.Core
{
    public class Logger : ILogger
    {
        #region Fields

        /// <summary>
        /// Only its Name is read, and that name is stamped on each event.
        /// </summary>
        private NLog.Logger _logger;
        private readonly IPubSubManager _pubSubManager;
        private readonly bool _useConsole;
        /// <summary>
        /// Null unless useConsole was true at construction.
        /// </summary>
        private Target _asyncConsoleTarget;
        private Target _asyncFileTarget;
        /// <summary>
        /// Lowest level that is sent to the console and published. It also gates file writes when
        /// the console is on.
        /// </summary>
        private readonly LoggingLevel _consoleLoggingLevel;

        #endregion

        #region Properties

        /// <summary>
        /// Gets or sets this sensor's GUID
        /// </summary>
        public Guid SourceId { get; set; }

        /// <summary>
        /// Reads NLog's global configuration, so it reflects whatever the most recently constructed
        /// Logger installed.
        /// </summary>
        protected LoggingConfiguration Configuration
        {
            get
            {
                return NLog.LogManager.Configuration;
            }
        }

        #region Implementation of ILogger

        /// <summary>
        /// Max individual logfile size, in bytes. This is not the size of the log directory. Only limited by the size of a long (max 9,223,372,036,854,775,807)
        /// </summary>
        public long MaxFileSize
        {
            //Only supporting FileTargets
            get
            {
                // Reports the first file target's limit, or 0 when the configuration has no file
                // target. The setter writes the same value to every file target.
                if (GetLogTargets<FileTarget>().Any())
                    return GetLogTargets<FileTarget>().First().ArchiveAboveSize;

                return 0;
            }
            set
            {
                // Skipping an unchanged value avoids a needless ReconfigExistingLoggers.
                if (MaxFileSize == value)
                    return;

                GetLogTargets<FileTarget>().ForEach(t => t.ArchiveAboveSize = value); //is set in bytes
                // Applies the changed target settings to loggers already handed out.
                NLog.LogManager.ReconfigExistingLoggers();
            }
        }

        /// <summary>
        /// maximum number of files kept in the archive.
        /// </summary>
        public int MaxArchiveFiles
        {
            get
            {
                if (GetLogTargets<FileTarget>().Any())
                    return GetLogTargets<FileTarget>().First().MaxArchiveFiles;

                return 0;
            }
            set
            {
                if (MaxArchiveFiles == value)
                    return;

                GetLogTargets<FileTarget>().ForEach(t => t.MaxArchiveFiles = value);
                NLog.LogManager.ReconfigExistingLoggers();
            }
        }

        /// <inheritdoc/>
        public LoggingLevel MinLoggingLevel { get; set; }

        #endregion

        #endregion

        #region Functions

        /// <summary>
        /// Returns an empty list rather than null when there is no configuration or target set, so
        /// callers can use Any or ForEach directly.
        /// </summary>
        private static System.Collections.Generic.List<T> GetLogTargets<T>()
        {
            if (LogManager.Configuration != null && LogManager.Configuration.AllTargets != null)
                return LogManager.Configuration.AllTargets.OfType<T>().ToList();
            
            return new System.Collections.Generic.List<T>();
        }

        #region Implementation of ILogger

        /// <inheritdoc/>
        public void Flush()
        {
            // The console target is absent unless useConsole was set, while the file target always
            // exists after construction. The empty continuations discard flush errors.
            _asyncConsoleTarget?.Flush(ex => { });
            _asyncFileTarget.Flush(ex => { });
        }

        #endregion

        /// <summary>
        /// Instantiates a new Logger
        /// </summary>
        /// <param name="logName">Name of the application or Component that will be logging - not logging output location</param>
        /// <param name="pubSubManager">PubSubManager within application to publish LogMessage events to</param>
        /// <param name="sourceId">SourceId associated with this logger</param>
        /// <param name="useConsole">If true, logs to the console and Debug Output of VS</param>
        /// <param name="consoleLoggingLevel">If logging to the console, this enum describes the lowest logging level to output to the console</param>
        public Logger(string logName, IPubSubManager pubSubManager, Guid sourceId, bool useConsole = false,
            LoggingLevel consoleLoggingLevel = LoggingLevel.Debug)
        {
            _pubSubManager = pubSubManager;
            _consoleLoggingLevel = consoleLoggingLevel;
            SourceId = sourceId;
            MinLoggingLevel = LoggingLevel.Debug;
            _useConsole = useConsole;

            if (string.IsNullOrEmpty(logName))
            {
                // Frame 1 is the method that called this constructor, so an empty name becomes the
                // calling class's name.
                StackTrace stackTrace = new StackTrace();
                Type callingType = stackTrace.GetFrame(1).GetMethod().DeclaringType;
                if (callingType != null)
                {
                    logName = callingType.Name;
                }
            }

            //Colons in logname result in invalid file names - replace with -
            logName = logName?.Replace(":", "-") ?? "Galvaza";

            // Must run after the fields above are set, because it reads _useConsole.
            SetupNlog(logName);
        }

        /// <inheritdoc/>
        public void Log(string msg, object messageSource, LoggingLevel level = LoggingLevel.Info, Guid sourceId = new Guid())
        {
            //Must be equal to or greater than MinLevel, otherwise it does not need to be logged
            if (!(level >= MinLoggingLevel) && !_useConsole ||
                _useConsole && level < _consoleLoggingLevel)
            {
                // Returns early when the console is off and the level is below MinLoggingLevel, or
                // when the console is on and the level is below the console level. So with the
                // console on, a level under the console level is dropped entirely, file included,
                // even if it meets MinLoggingLevel.
                return;
            }

            // A string source is used as given, any other object contributes its runtime type's
            // full name, and null gives an empty string.
            var source = messageSource != null ? messageSource as string ?? messageSource.GetType().FullName : "";

            var theEvent = new LogEventInfo(MapSystemLogLevel(level), _logger.Name, msg);
            // galvazaLogLevel feeds the file name pattern, and messageSource feeds the second CSV
            // column.
            theEvent.Properties.Add("galvazaLogLevel", level);
            theEvent.Properties.Add("messageSource", source);
            // Records the UTC time of the call, separate from NLog's own timestamp.
            theEvent.Properties.Add("messageRaised", DateTime.UtcNow.ToString("yyyy-MM-dd HH:mm:ss.ffff"));

            // Written straight to the async file target, bypassing NLog's logging rules. Errors
            // passed to the continuation are ignored.
            if (level >= MinLoggingLevel)
                _asyncFileTarget.WriteAsyncLogEvent(theEvent.WithContinuation(ex => { }));


            // Levels below the console level stop here, so they are neither shown on the console
            // nor published, even when the console is off.
            if (level < _consoleLoggingLevel)
                return;

            if (_useConsole)
                _asyncConsoleTarget.WriteAsyncLogEvent(theEvent.WithContinuation(ex => { }));


            // Guid.Empty, which is the default argument, falls back to the logger's own SourceId.
            var sourceIdCheck = sourceId == Guid.Empty ? SourceId : sourceId;
            
            // Publishing is skipped when no pub/sub manager was supplied.
            _pubSubManager?.Publish(new LogMessage(level, msg, "None") { SourceId = sourceIdCheck, Source = source });

        }

        private static LogLevel MapSystemLogLevel(LoggingLevel systemLoglevel)
        {
            // Only the NLog level comes from here. File names use the galvazaLogLevel property
            // instead.
            switch (systemLoglevel)
            {
                case LoggingLevel.Info:
                    return LogLevel.Info;
                case LoggingLevel.Error:
                    return LogLevel.Error;
                case LoggingLevel.Debug:
                    return LogLevel.Debug;
                case LoggingLevel.Critical:
                    // Critical shares NLog's Error level, so the console shows it as ERROR.
                    return LogLevel.Error;
                case LoggingLevel.Trace:
                    return LogLevel.Trace;
                default:
                    // Any unlisted value is treated as Info.
                    return LogLevel.Info;
            }
        }

        /// <summary>
        /// Function to setup all NLog settings
        /// </summary>
        /// <param name="logName">The logger name</param>
        private void SetupNlog(string logName)
        {
            #region Setup log file

            // Replaces the global configuration, discarding the targets and rules of any Logger
            // built earlier. Those earlier instances still hold their own target references.
            LogManager.Configuration = new LoggingConfiguration();
            // Tab-separated columns with no header line. Auto quoting adds the quote character
            // around a field only when its content requires it.
            var layout = new CsvLayout()
            {
                //Must have the quotes so that tha messages source and message itself doent have invalid column counts (as they can/will contain commas)
                Quoting = CsvQuotingMode.Auto,
                QuoteChar = "\"",
                Delimiter = CsvColumnDelimiterMode.Tab,
                WithHeader = false
            };

            layout.Columns.Add(new CsvColumn()
            {
                Layout = new SimpleLayout("${longdate}"),
                Name = "date"
            }
            );

            layout.Columns.Add(new CsvColumn()
            {
                Layout = new SimpleLayout("[${event-context:item=messageSource}]"),
                Name = string.Format("messageSource")
            }
            );

            layout.Columns.Add(new CsvColumn()
            {
                Layout = new SimpleLayout("${message}"),
                Name = string.Format("message")
            }
            );

            // One file per logger name and level. For example, a logger named Camera logging at
            // Info writes Camera_Info.txt in the Logs subfolder of the machine folder. Files roll
            // over daily or above 6,000,000 bytes into Logs/Archives with a five-digit sequence
            // number, keeping up to 1000 archives.
            var fileTarget = new FileTarget { 
                Name = "logfile",
                Layout = layout,
                FileName = FilePathHelper.GetMachineFilenamePath("${logger}_${event-context:item=galvazaLogLevel}.txt", "Logs"),
                ArchiveFileName = FilePathHelper.GetMachineFilenamePath("${logger}_${event-context:item=galvazaLogLevel}.{#####}.txt", System.IO.Path.Combine("Logs", "Archives")),
                ArchiveAboveSize = 6000000,
                ArchiveEvery = FileArchivePeriod.Day,
                ArchiveNumbering = ArchiveNumberingMode.Sequence,
                MaxArchiveFiles = 1000,
                ConcurrentWrites = true
            };


            #endregion

            #region Configure console based on debug or not

            if (_useConsole)
            {
                // The level is rendered in uppercase between pipes, so the highlighting rules
                // below can match tokens such as |INFO|.
                string layoutConsole = "${time}|${level:uppercase=true}|${logger}|${message}";
                var coloredConsoleTarget = new ColoredConsoleTarget()
                {
                    Layout = layoutConsole,
                    DetectConsoleAvailable = true,
                    DetectOutputRedirected = true
                };

                // Only the level token is coloured. Critical renders as ERROR and so falls under
                // the red rule.
                coloredConsoleTarget.WordHighlightingRules.Add(new ConsoleWordHighlightingRule
                {
                    Regex = @"(\|INFO\|)",
                    CompileRegex = true,
                    ForegroundColor = ConsoleOutputColor.Green
                });

                coloredConsoleTarget.WordHighlightingRules.Add(new ConsoleWordHighlightingRule
                {
                    Regex = @"(\|ERROR\|)",
                    CompileRegex = true,
                    ForegroundColor = ConsoleOutputColor.Red
                });
                coloredConsoleTarget.WordHighlightingRules.Add(new ConsoleWordHighlightingRule
                {
                    Regex = "(\\|DEBUG\\|)",
                    CompileRegex = true,
                    ForegroundColor = ConsoleOutputColor.DarkGray
                });

                coloredConsoleTarget.WordHighlightingRules.Add(new ConsoleWordHighlightingRule
                {
                    Regex = "(\\|TRACE\\|)",
                    CompileRegex = true,
                    ForegroundColor = ConsoleOutputColor.Gray
                });

                // Wrapped so that console writes are queued and performed on a background thread.
                _asyncConsoleTarget = new AsyncTargetWrapper(coloredConsoleTarget);
                Configuration.AddTarget("console",
                    _asyncConsoleTarget);
                // Matches every logger from Trace upward. It is added before the file rule, so the
                // file rule's Final flag does not cut the console off.
                Configuration.LoggingRules.Add(new LoggingRule("*", LogLevel.Trace, _asyncConsoleTarget));
            }

            #endregion

            #region Configure overall target
            _asyncFileTarget = new AsyncTargetWrapper(fileTarget);
            LogManager.Configuration.AddTarget("logfile",
                _asyncFileTarget);
            // Final stops any rules added after this one from also receiving these events.
            LogManager.Configuration.LoggingRules.Add(new LoggingRule("*", LogLevel.Trace, _asyncFileTarget) { Final = true });
            LogManager.ReconfigExistingLoggers();
            // Makes NLog raise its internal errors as exceptions to the caller instead of
            // swallowing them.
            LogManager.ThrowExceptions = true;
            #endregion

            // This name becomes ${logger} in the file names and the console layout.
            _logger = LogManager.GetLogger(logName);
           
        }
        #endregion


    }
}
