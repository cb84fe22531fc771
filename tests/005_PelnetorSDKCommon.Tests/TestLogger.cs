/*
 * Stands in for the product's ILogger in tests: each message given to Log goes into two
 * collections, and a test calls WaitFor to block until a logged line matches. Level, source and id
 * are ignored.
 */
using System;
using System.Collections.Concurrent;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Tests;

/// <summary>Collects what the product logs, so a test can wait for a line.</summary>
public sealed class TestLogger : ILogger
{
    public long MaxFileSize { get; set; }
    public int MaxArchiveFiles { get; set; }
    public LoggingLevel MinLoggingLevel { get; set; }
    public Guid SourceId { get; set; }
    /// <summary>
    /// WaitFor takes lines from here, so a line it takes and rejects is gone from Lines but stays
    /// in All.
    /// </summary>
    public BlockingCollection<string> Lines { get; } = new();
    public ConcurrentQueue<string> All { get; } = new();

    public void Log(string msg, object messageSource, LoggingLevel level = LoggingLevel.Info, Guid uniqueId = default)
    {
        All.Enqueue(msg);
        Lines.Add(msg);
    }

    public bool WaitFor(Func<string, bool> match, int timeoutMs = 5000)
    {
        var end = DateTime.UtcNow.AddMilliseconds(timeoutMs);
        // Math.Max keeps the wait from going negative once the deadline passes, and with a wait of
        // zero TryTake still returns a line that is already queued, so those lines are still
        // checked.
        while (Lines.TryTake(out var line, Math.Max(0, (int)(end - DateTime.UtcNow).TotalMilliseconds)))
        {
            if (match(line)) return true;
        }
        return false;
    }
}
