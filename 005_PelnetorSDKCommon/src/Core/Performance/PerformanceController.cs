/*
 * Keeps a thread-safe registry of performance counters keyed by Guid and publishes a snapshot of
 * them through the pub/sub manager when PublishCounters is called. The constructor records the
 * thread pool maxima and registers two built-in counters. Each publish first feeds those two the
 * count of busy pool threads, then ticks every registered counter in key order and sends all
 * results as one message.
 */
using System;
using System.Collections.Concurrent;
using System.Linq;
using System.Threading;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core.Performance
{
    public class PerformanceController : IPerformanceController
    {
        private readonly IPubSubManager _pubSubManager;
        private readonly ConcurrentDictionary<Guid, IPerformanceCounter> _counters;
        private readonly int _maxThreadpoolThreads; 
        private readonly int _maxThreadpoolIOThreads;
        /// <summary>
        /// Both thread pool counters are registered by the public constructor and updated only
        /// inside PublishCounters.
        /// </summary>
        private readonly ITotalCounter _threadpoolCounter = new TotalCounter("Threading", "PoolThreads", 10, 1000);
        private readonly ITotalCounter _threadpoolIOCounter = new TotalCounter("Threading", "PoolIOThreads", 10, 1000);

        public PerformanceController(IPubSubManager pubSubManager)
        {
            _pubSubManager = pubSubManager;
            _counters = new ConcurrentDictionary<Guid, IPerformanceCounter>();
		    ThreadPool.GetMaxThreads(out _maxThreadpoolThreads, out _maxThreadpoolIOThreads);
		    RegisterCounter(_threadpoolCounter);
		    RegisterCounter(_threadpoolIOCounter);
        }

        /// <summary>
        /// The public constructor runs first, so the built-in thread pool counters go into the
        /// dictionary it creates; that dictionary is then replaced by the supplied one.
        /// </summary>
        internal PerformanceController(IPubSubManager pubSubManager, ConcurrentDictionary<Guid, IPerformanceCounter> counters)
        :this(pubSubManager)
        {
            _counters = counters;
        }
        
        public void RegisterCounter(IPerformanceCounter counter)
        {
            // TryAdd leaves an existing entry in place, so a second counter with the same key is
            // ignored.
            _counters.TryAdd(counter.Key, counter);
        }

        public IPerformanceCounter GetCounter(Guid key)
        {
            if (!_counters.TryGetValue(key, out var pc))
                return null;

            return pc;
        }

        public void ResetCounters()
        {
            // ToList takes a snapshot, so counters added or removed concurrently do not affect
            // this pass.
            foreach (var counter in _counters.Values.ToList())
            {
                counter.Reset();
            }
        }

        public void UnregisterCounter(Guid key)
        {
            _counters.TryRemove(key, out _);
        }

        public void UnregisterCounter(IPerformanceCounter counter)
        {
            _counters.TryRemove(counter.Key, out _);
        }

        public void PublishCounters()
        {
			ThreadPool.GetAvailableThreads(out var availableThreads, out var availableIOThreads);
			// Busy threads are the maximum minus the available count, e.g. a maximum of 32 with 30
			// available counts 2.
			_threadpoolCounter.Count(_maxThreadpoolThreads - availableThreads);
			_threadpoolIOCounter.Count(_maxThreadpoolIOThreads - availableIOThreads);

            // ToList runs every Tick and builds every result before Publish is called.
            _pubSubManager.Publish(new PerformanceCounterResults(_counters.Values.OrderBy(c => c.Key).Select(pc =>
            {
                pc.Tick();
                return new PerformanceCounterResult(pc);
            }).ToList()));
        }
    }
}
