/*
 * Checks that a WorkerQueue whose handler throws on one item keeps going: the next item is still
 * handled and IsRunning stays true.
 */
using System;
using System.Collections.Concurrent;
using Pelnetor.SDK.Common.Core;

namespace Pelnetor.SDK.Common.Tests;

public class WorkerQueueTests
{
    [Fact]
    public void AThrowingTask_DoesNotStopTheQueue()
    {
        var done = new BlockingCollection<string>();
        var queue = new WorkerQueue<string>(10)
        {
            WorkOnTask = (s, token) => { if (s == "bad") throw new FormatException(); done.Add(s); return true; }
        };
        queue.Start();
        Assert.True(queue.EnqueueTask("bad"));
        Assert.True(queue.EnqueueTask("good"));
        Assert.True(done.TryTake(out var s, 5000));
        Assert.Equal("good", s);
        Assert.True(queue.IsRunning);
        queue.Stop();
    }
}
