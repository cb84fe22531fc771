using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core.Performance
{
    /// <summary>
    /// Detached snapshot of a counter, converting timer and time-difference values from ticks to
    /// milliseconds.
    /// </summary>
    public class PerformanceCounterResult : ICloneable
    {
        public PerformanceCounterResult(IPerformanceCounter perfCounter)
        {
            Grouping = perfCounter.Grouping;
            Description = perfCounter.Description;
            NeverSet = perfCounter.NeverSet;

            // Both counter kinds store raw ticks divided by Stopwatch.Frequency; with Frequency
            // 10,000,000, a value of 25,000 becomes 2.5 ms.
            if (perfCounter is ITimerCounter || perfCounter is ITimeDifferenceCounter)
            {
                // Cast to double before dividing so sub-tick fractions survive; integer division
                // would truncate to whole seconds.
                LastValue = perfCounter.LastValue/(double) Stopwatch.Frequency*1000;
                MaxValue = perfCounter.MaxValue/(double) Stopwatch.Frequency*1000;
                // An unset counter's MinValue of long.MaxValue converts to a huge millisecond
                // figure; check NeverSet before showing extremes.
                MinValue = perfCounter.MinValue/(double) Stopwatch.Frequency*1000;
                AverageValue = perfCounter.AverageValue/Stopwatch.Frequency*1000;
                // TimeSpan ticks are 100 ns, so this conversion only matches milliseconds where
                // Stopwatch.Frequency equals TimeSpan.TicksPerSecond.
                Values = perfCounter.Values?.Select(v => v / Stopwatch.Frequency * 1000).ToList();
                IsTimeValue = true;
            }
            else
            {
                LastValue = perfCounter.LastValue;
                MaxValue = perfCounter.MaxValue;
                MinValue = perfCounter.MinValue;
                AverageValue = perfCounter.AverageValue;
                // Plain counters share no list with the counter, since the Values getter already
                // returns a new list.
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

        /// <summary>
        /// Shallow copy: the clone shares the same Values list instance.
        /// </summary>
        public object Clone()
        {
            return MemberwiseClone();
        }
    }
}
