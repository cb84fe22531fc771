/*
 * Exercises the queue, buffer and timer helpers. It covers ThreadedQueue's bounded FIFO work,
 * WorkerQueue's retries of failing tasks, CircularBuffer overwriting, ExpireableObjectBuffer's
 * expiry and merging, GalvazaTimer start and stop, and DelayedTask replacement and cancellation.
 * The tests sync with worker threads through BlockingCollection, ManualResetEventSlim and
 * SpinWait, each bounded at 5 seconds. Fixed sleeps are used only where the absence of an event
 * must be shown.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.General;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Tests;

/// <summary>J16: the queues, buffers and timers that 003/012 build on.</summary>
public class QueueAndTimerTests
{
    /// <summary>
    /// Expired once more than ExpirePeriod milliseconds have passed since LastSeen, which defaults
    /// to creation time. An item with a 100 ms period therefore expires about 100 ms after it is
    /// built.
    /// </summary>
    private sealed class Item : IExpireable
    {
        public string Key { get; init; }
        public int ExpirePeriod { get; init; }
        public DateTime LastSeen { get; init; } = DateTime.UtcNow;
        public bool Expired => (DateTime.UtcNow - LastSeen).TotalMilliseconds > ExpirePeriod;
    }

    [Fact]
    public void ThreadedQueue_WorksItemsInOrder_AndRefusesWhenFullOrStopped()
    {
        var done = new BlockingCollection<string>();
        var gate = new ManualResetEventSlim();
        // The queue takes two items, and the worker blocks on the gate, so items pile up behind
        // the first one.
        var queue = new ThreadedQueue<string>(2) { WorkOnTask = s => { gate.Wait(5000); done.Add(s); return true; } };
        queue.Start();
        Assert.True(queue.EnqueueTask("a"));
        SpinWait.SpinUntil(() => queue.TasksLeft == 0, 5000); // the worker holds "a"
        Assert.True(queue.EnqueueTask("b"));
        Assert.True(queue.EnqueueTask("c"));
        // "d" is refused because "b" and "c" fill both slots while the worker holds "a". The limit
        // counts queued items, not the one being worked.
        Assert.False(queue.EnqueueTask("d"));
        // Opening the gate lets all three run, and they must finish in enqueue order.
        gate.Set();
        foreach (var expected in new[] { "a", "b", "c" })
        {
            Assert.True(done.TryTake(out var s, 5000));
            Assert.Equal(expected, s);
        }
        queue.Stop(true);
        Assert.False(queue.IsRunning);
    }

    [Fact]
    public void WorkerQueue_RetriesAFailedTask_AndRefusesAfterStop()
    {
        var tries = 0;
        var done = new ManualResetEventSlim();
        // The task returns false twice and true on the third try, so a retrying queue must call it
        // exactly three times.
        var queue = new WorkerQueue<string>(null, 10, tryTask: true, tryFailureWaitMs: 5000, retryDelayMs: 10)
        {
            WorkOnTask = (s, token) => { if (++tries < 3) return false; done.Set(); return true; }
        };
        queue.Start();
        Assert.True(queue.EnqueueTask("job"));
        Assert.True(done.Wait(5000));
        Assert.Equal(3, tries);
        queue.Stop();
        // After Stop, new work is refused.
        Assert.False(queue.EnqueueTask("late"));
    }

    [Fact]
    public void CircularBuffer_DropsTheOldestWhenFull()
    {
        // With room for two, pushing "3" drops "1". Pop yields the oldest remaining item, and an
        // empty buffer pops null.
        var buffer = new CircularBuffer<string>(2);
        buffer.Push("1");
        buffer.Push("2");
        buffer.Push("3");
        Assert.Equal("2", buffer.Pop());
        Assert.Equal("3", buffer.Pop());
        Assert.Null(buffer.Pop());
    }

    [Fact]
    public void ExpireableObjectBuffer_RemovesExpiredEntries_AndMergesUpdates()
    {
        var removed = new BlockingCollection<Item>();
        var buffer = new ExpireableObjectBuffer<string, Item>(i => i.Key, removed.Add,
            (old, update) => new Item { Key = old.Key, ExpirePeriod = update.ExpirePeriod }, 50);
        buffer.Add(new Item { Key = "short", ExpirePeriod = 100 });
        buffer.Add(new Item { Key = "long", ExpirePeriod = 60000 });
        Assert.False(buffer.Add(new Item { Key = "long", ExpirePeriod = 1 }));
        // Expiry runs only after Start, and the 100 ms item reaches the removal callback.
        buffer.Start();
        Assert.True(removed.TryTake(out var gone, 5000));
        Assert.Equal("short", gone.Key);
        Assert.Equal(60000, buffer["long"].ExpirePeriod);
        Assert.Equal(5, buffer.AddOrUpdate(new Item { Key = "long", ExpirePeriod = 5 }).ExpirePeriod);
        buffer.Stop();
        // Stop leaves the buffer empty even though "long" had not expired.
        Assert.Empty(buffer.Buffer);
    }

    [Fact]
    public void GalvazaTimer_FiresOnlyAfterStart_AndStopHaltsIt()
    {
        var ticks = 0;
        using var timer = new GalvazaTimer(_ => Interlocked.Increment(ref ticks));
        // 100 ms with no tick shows the timer does not run before Start.
        Thread.Sleep(100);
        Assert.Equal(0, ticks);
        timer.Start(0, 20);
        Assert.True(SpinWait.SpinUntil(() => ticks > 1, 5000));
        timer.Stop();
        // The 50 ms pause lets a tick in flight finish, then 200 ms must add none.
        Thread.Sleep(50);
        var atStop = ticks;
        Assert.True(atStop > 1);
        Thread.Sleep(200);
        Assert.Equal(atStop, ticks);
    }

    [Fact]
    public void DelayedTask_RunsOnlyTheLastAction_AndCancelStopsIt()
    {
        var ran = new BlockingCollection<string>();
        var task = new DelayedTask();
        task.RunTask(TimeSpan.FromMilliseconds(50), () => ran.Add("first"));
        // The second call comes before the first 50 ms delay ends and replaces it, so only
        // "second" runs.
        task.RunTask(TimeSpan.FromMilliseconds(50), () => ran.Add("second"));
        Assert.True(ran.TryTake(out var s, 5000));
        Assert.Equal("second", s);
        task.RunTask(TimeSpan.FromMilliseconds(100), () => ran.Add("cancelled"));
        // Cancel comes within the 100 ms delay, and 300 ms with no output shows the action was
        // dropped.
        task.Cancel();
        Assert.False(ran.TryTake(out _, 300));
    }
}
