/*
 * A counter fed with measured time spans; each update stores the span's TimeSpan ticks as one
 * sample.
 */
using System;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core.Performance
{
    public class TimeDifferenceCounter : PerformanceCounter, ITimeDifferenceCounter
    {
        public TimeDifferenceCounter(string grouping, string description, int queueLimit = 10, int decayTime = 1000) : base(grouping, description, queueLimit, decayTime)
        {
        }

        public void UpdateTimeDifference(TimeSpan difference)
        {
            LastValue = difference.Ticks;
        }
    }
}
