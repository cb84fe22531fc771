/*
 * Wraps a list of counter snapshots; the constructor stores the given list without copying it.
 */
using System.Collections.Generic;

namespace Pelnetor.SDK.Common.Core.Performance
{
    public class PerformanceCounterResults
    {
        public List<PerformanceCounterResult> Results { get; private set; }

        public PerformanceCounterResults(List<PerformanceCounterResult> results)
        {
            Results = results;
        }
    }
}
