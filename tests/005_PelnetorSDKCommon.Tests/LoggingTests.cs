/*
 * Checks the logging classes against real files and real streams. Logger writes per-level files
 * under the machine "Logs" folder and publishes on a PubSubManager bus. RadarLogger writes one
 * file per radar source. ConsoleLogger prints tab-separated lines to Console.Out, and syslog text
 * is parsed into a LogMessage. File checks poll through WaitForFile instead of reading once, so
 * they still pass when a file appears or fills after the logging call returns. Each file test
 * deletes the file it checked.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.IO;
using System.Threading;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Interfaces.Enums;

namespace Pelnetor.SDK.Common.Tests;

/// <summary>J4: file per logger and level, console, radar logs, syslog lines.</summary>
public class LoggingTests
{
    /// <summary>
    /// Polls up to 50 times with a 100 ms pause, about 5 seconds in all, and returns as soon as the
    /// file holds the text. On timeout it returns whatever the file holds, or null if the file
    /// never appeared, so the caller's assertion fails on the real content.
    /// </summary>
    private static string WaitForFile(string path, string text)
    {
        for (var i = 0; i < 50; i++)
        {
            if (File.Exists(path))
            {
                var content = File.ReadAllText(path);
                if (content.Contains(text)) return content;
            }
            Thread.Sleep(100);
        }
        return File.Exists(path) ? File.ReadAllText(path) : null;
    }

    [Fact]
    public void Logger_WritesOneFilePerLevel_AndPublishesOnTheBus()
    {
        var bus = new PubSubManager();
        var published = new BlockingCollection<LogMessage>();
        bus.Subscribe<LogMessage>(published.Add, true);
        // A fresh name per run keeps files left by earlier runs or other tests from satisfying the
        // checks.
        var name = "LoggerTest-" + Guid.NewGuid().ToString("N");
        var sourceId = Guid.NewGuid();
        var logger = new Logger(name, bus, sourceId);

        logger.Log("error line", "TestSource", LoggingLevel.Error);
        logger.Log("trace line", "TestSource", LoggingLevel.Trace);
        logger.Flush();

        var errorFile = FilePathHelper.GetMachineFilenamePath($"{name}_Error.txt", "Logs");
        var content = WaitForFile(errorFile, "error line");
        Assert.Contains("[TestSource]\terror line", content);
        // The trace line was logged above, yet no Trace file may exist for this logger.
        Assert.False(File.Exists(FilePathHelper.GetMachineFilenamePath($"{name}_Trace.txt", "Logs")));
        // Exactly one message must reach the bus, the error one. The 200 ms TryTake afterwards
        // proves the trace line was not published either.
        Assert.True(published.TryTake(out var message, 1000));
        Assert.Equal(LoggingLevel.Error, message.Level);
        Assert.Equal(sourceId, message.SourceId);
        Assert.False(published.TryTake(out _, 200));
        File.Delete(errorFile);
    }

    [Fact]
    public void RadarLogger_WritesEachRadarToItsOwnFile_OldestFirst()
    {
        var radarLogger = new RadarLogger();
        // The older message is created a minute earlier but passed second in the list, so the file
        // order proves sorting by Created rather than by list position.
        var older = new LogMessage(LoggingLevel.Info, "first") { Source = "Radar 1/A", Created = DateTime.UtcNow.AddMinutes(-1) };
        var newer = new LogMessage(LoggingLevel.Error, "second") { Source = "Radar 1/A" };
        radarLogger.LogRadarMessages(new List<LogMessage> { newer, older });

        // The source "Radar 1/A" is expected in the file name as "Radar_1-A", with the space and
        // slash replaced.
        var file = FilePathHelper.GetMachineFilenamePath("Galvaza Radars_Radar_1-A.txt", "Logs");
        var content = WaitForFile(file, "second");
        Assert.NotNull(content);
        Assert.True(content.IndexOf("first", StringComparison.Ordinal) < content.IndexOf("second", StringComparison.Ordinal));
        File.Delete(file);
    }

    [Fact]
    public void ConsoleLogger_PrintsLevelSourceAndMessage()
    {
        var output = new StringWriter();
        // Console.Out is swapped for a StringWriter and restored in finally, so a throwing Log
        // call cannot leave later tests writing into the capture.
        var original = Console.Out;
        Console.SetOut(output);
        try
        {
            new ConsoleLogger().Log("console line", "ConsoleSource", LoggingLevel.Warning);
        }
        finally
        {
            Console.SetOut(original);
        }
        Assert.Contains("\tWarning\tConsoleSource\tconsole line", output.ToString());
    }

    [Fact]
    public void SyslogLine_BecomesALogMessage()
    {
        var id = Guid.NewGuid();
        // "daemon.err" must map to Critical. The syslog stamp has no year, so the current UTC year
        // is expected, and the padded single-digit day "Mar  5" must still parse.
        var message = LogMessage.FromSyslogToLogMessage("Mar  5 07:08:09 radar01 daemon.err tracker lost lock", id, "radar01", "sys");
        Assert.Equal(LoggingLevel.Critical, message.Level);
        Assert.Equal("tracker lost lock", message.Message);
        Assert.Equal(new DateTime(DateTime.UtcNow.Year, 3, 5, 7, 8, 9), message.Created);
        Assert.Equal(id, message.SourceId);
        Assert.Equal("sys", message.Filter);

        // A two-digit day with "kern.notice" maps to Info.
        Assert.Equal(LoggingLevel.Info, LogMessage.FromSyslogToLogMessage("Mar 15 07:08:09 radar01 kern.notice up", id, "r", "s").Level);
    }
}
