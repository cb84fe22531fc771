/*
 * Tests the ServerPlugin start and stop lifecycle through TickPlugin, which counts plugin timer
 * ticks. It also tests that PerformanceController publishes registered counters as
 * PerformanceCounterResults on the bus. TickPlugin starts its timer inside Starting before
 * returning StartResult. The failed-start test can therefore show that a false result from
 * Starting still leaves the plugin stopped with no ticks.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Pelnetor.SDK.Common.Core;
using Pelnetor.SDK.Common.Core.Performance;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Tests;

/// <summary>J14 plug-in lifecycle bases, J15 performance counters.</summary>
public class PluginAndCounterTests
{
    /// <summary>
    /// Ticks is raised with Interlocked.Increment, so no count is lost when the timer callback runs
    /// while the test thread reads it.
    /// </summary>
    private sealed class TickPlugin : ServerPlugin
    {
        public int Ticks;
        public bool StartResult = true;

        public TickPlugin(IPerformanceController controller) : base(null, new ConsoleLogger(), new PubSubManager(), controller) { }

        protected override bool Starting()
        {
            base.Starting();
            // The timer runs with no initial delay and a 20 ms period. It is started before the
            // result is known, even when StartResult is false.
            PluginTimer.Start(0, 20);
            return StartResult;
        }

        protected override void PluginTimerTick() => Interlocked.Increment(ref Ticks);
    }

    [Fact]
    public void ServerPlugin_TicksOnlyWhileStarted()
    {
        var plugin = new TickPlugin(null);
        Assert.True(plugin.Start());
        Assert.Equal(ProcessState.Started, plugin.CurrentState);
        // At least two ticks must arrive within 5 seconds.
        Assert.True(SpinWait.SpinUntil(() => plugin.Ticks > 1, 5000));
        plugin.Stop();
        // The 50 ms pause lets a tick already in flight finish. The next 200 ms, ten periods, must
        // then add none.
        Thread.Sleep(50);
        var atStop = plugin.Ticks;
        Thread.Sleep(200);
        Assert.Equal(atStop, plugin.Ticks);
        Assert.Equal(ProcessState.Stopped, plugin.CurrentState);
    }

    [Fact]
    public void Plugin_ThatFailsToStart_StaysStopped_AndDoesNotTick()
    {
        var plugin = new TickPlugin(null) { StartResult = false };
        Assert.False(plugin.Start());
        // 200 ms is ten 20 ms periods; none may produce a tick after the failed start.
        Thread.Sleep(200);
        Assert.Equal(ProcessState.Stopped, plugin.CurrentState);
        Assert.Equal(0, plugin.Ticks);
    }

    [Fact]
    public void PublishCounters_SendsMillisecondResultsOnTheBus()
    {
        var bus = new PubSubManager();
        var published = new BlockingCollection<PerformanceCounterResults>();
        bus.Subscribe<PerformanceCounterResults>(published.Add, true);
        var controller = new PerformanceController(bus);
        var difference = new TimeDifferenceCounter("test", "difference");
        // The difference counter gets a fixed 25 ms, and the timer counter measures a 50 ms sleep.
        difference.UpdateTimeDifference(TimeSpan.FromMilliseconds(25));
        var timer = new TimerCounter("test", "timer");
        timer.Start();
        Thread.Sleep(50);
        timer.Stop();
        controller.RegisterCounter(difference);
        controller.RegisterCounter(timer);

        controller.PublishCounters();

        Assert.True(published.TryTake(out var results, 5000));
        // The expected 25, checked to three decimal places, shows results are published in
        // milliseconds.
        Assert.Equal(25, results.Results.Single(r => r.Description == "difference").LastValue, 3);
        var timed = results.Results.Single(r => r.Description == "timer").LastValue;
        // The wide 40 to 2000 ms range allows for sleep inaccuracy on slow hosts.
        Assert.InRange(timed, 40, 2000);
        // Neither registered counter has a "Threading" grouping, so the controller adds such
        // entries itself.
        Assert.Contains(results.Results, r => r.Grouping == "Threading");
    }
}
