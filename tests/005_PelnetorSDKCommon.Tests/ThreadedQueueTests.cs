/*
 * Checks that ThreadedQueue survives two hazards: a restart that comes while its handler is in the
 * middle of an item, and a handler that throws. In both tests the handler reports each finished
 * item into a BlockingCollection, which the test reads with a 5 s timeout.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using Pelnetor.SDK.Common.Core;

namespace Pelnetor.SDK.Common.Tests;

public class ThreadedQueueTests
{
    [Fact]
    public void StopWithoutWaitWhileBusy_ThenStart_KeepsWorking()
    {
        var busy = new ManualResetEventSlim();
        var done = new BlockingCollection<string>();
        var queue = new ThreadedQueue<string>(10) { WorkOnTask = s => { busy.Set(); if (s == "a") Thread.Sleep(1000); done.Add(s); return true; } };
        queue.Start();
        queue.EnqueueTask("a");
        Assert.True(busy.Wait(5000));
        Thread.Sleep(100); // the worker is asleep in "a" when Stop comes
        queue.Stop(false);
        // Item "a" still has about 900 ms of sleep left, so "b" coming out of done first shows
        // that the restarted queue handles it without waiting for the old worker to finish "a".
        queue.Start();
        Assert.True(queue.EnqueueTask("b"));
        Assert.True(done.TryTake(out var s, 5000));
        Assert.Equal("b", s);
    }

    [Fact]
    public void HandlerThrowingInvalidOperation_LeavesTheWorkerTakingLaterItems()
    {
        var done = new BlockingCollection<string>();
        // For any item other than "bad", the handler returns the result of adding that item to
        // done.
        var queue = new ThreadedQueue<string>(10) { WorkOnTask = s => s == "bad" ? throw new InvalidOperationException("bad item") : done.TryAdd(s) };
        queue.Start();
        Assert.True(queue.EnqueueTask("bad"));
        Assert.True(queue.EnqueueTask("next"));
        Assert.True(done.TryTake(out var s, 5000));
        Assert.Equal("next", s);
        Assert.True(queue.IsRunning);
        queue.Stop(true);
    }
}
