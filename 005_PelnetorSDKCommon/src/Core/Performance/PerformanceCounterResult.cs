/*
 * Takes a snapshot of a performance counter as plain doubles that can be cloned and handed on.
 * Counters that measure time are converted to milliseconds here, and IsTimeValue records that
 * unit; all other counters are copied unchanged. Clone is shallow, so a clone shares the Values
 * list with the original.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core.Performance
{
    public class PerformanceCounterResult : ICloneable
    {
        public PerformanceCounterResult(IPerformanceCounter perfCounter)
        {
            Grouping = perfCounter.Grouping;
            Description = perfCounter.Description;
            NeverSet = perfCounter.NeverSet;

            // Timer counters store Stopwatch ticks and time-difference counters TimeSpan ticks;
            // each is divided by its own ticks per second, so 25,000 TimeSpan ticks become 2.5 ms.
            if (perfCounter is ITimerCounter || perfCounter is ITimeDifferenceCounter)
            {
                // TimeDifferenceCounter is tested first, so a counter that implements both
                // interfaces is treated as TimeSpan ticks.
                double ticksPerSecond = perfCounter is ITimeDifferenceCounter ? TimeSpan.TicksPerSecond : Stopwatch.Frequency;
                LastValue = perfCounter.LastValue/ticksPerSecond*1000;
                MaxValue = perfCounter.MaxValue/ticksPerSecond*1000;
                // The MinValue of a counter that was never set is long.MaxValue and converts to a
                // huge number, so check NeverSet before using it.
                MinValue = perfCounter.MinValue/ticksPerSecond*1000;
                AverageValue = perfCounter.AverageValue/ticksPerSecond*1000;
                // A null Values list stays null; each sample is converted the same way as
                // LastValue.
                Values = perfCounter.Values?.Select(v => v / ticksPerSecond * 1000).ToList();
                IsTimeValue = true;
            }
            else
            {
                LastValue = perfCounter.LastValue;
                MaxValue = perfCounter.MaxValue;
                MinValue = perfCounter.MinValue;
                AverageValue = perfCounter.AverageValue;
                // This keeps the list the counter returned; PerformanceCounter builds a fresh copy
                // on each read.
                Values = perfCounter.Values;
                IsTimeValue = false;
            }
        }

        public bool NeverSet { get; set; }
        public bool IsTimeValue { get; set; }
        public string Grouping { get; set; }
        public string Description { get; set; }
        public double LastValue { get; set; }
        public double MaxValue { get; set; }
        public double MinValue { get; set; }
        public double AverageValue { get; set; }
        public List<double> Values { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
