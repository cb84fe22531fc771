/*
 * A counter whose samples are values the caller supplies; Count stores each one, updating the
 * history and the extremes.
 */
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core.Performance
{
    public class TotalCounter : PerformanceCounter, ITotalCounter
    {
        public TotalCounter(string grouping, string description, int queueLimit = 10, int decayTime = 1000) : base(grouping, description, queueLimit, decayTime)
        {
        }

        public void Count(long value)
        {
            LastValue = value;
        }
    }
}
