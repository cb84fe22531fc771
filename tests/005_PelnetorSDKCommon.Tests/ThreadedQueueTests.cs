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
        var queue = new ThreadedQueue<string>(10) { WorkOnTask = s => { busy.Set(); if (s == "a") Thread.Sleep(300); done.Add(s); return true; } };
        queue.Start();
        queue.EnqueueTask("a");
        // Stop has to arrive while "a" is still sleeping inside WorkOnTask. That busy case is what
        // this test covers.
        Assert.True(busy.Wait(5000));
        queue.Stop(false);
        queue.Start();
        Assert.True(queue.EnqueueTask("b"));
        Assert.True(done.TryTake(out var s, 5000));
        Assert.Equal("b", s);
    }
}
