/*
 * Keeps a bounded history of long samples together with last, minimum, maximum and average values,
 * and serves as the base of the timer, total and time-difference counters. Derived classes record
 * a sample through the protected LastValue setter, which queues it, updates the extremes and
 * stamps the time from the clock. When called, Tick pushes a zero once no sample has arrived
 * within the decay time, so a silent source drifts toward zero. Reset, which the constructor also
 * runs, empties the history and returns the counter to the unset state. A lock guards the queue,
 * while the extremes and last value are written outside it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core.Performance
{
    public abstract class PerformanceCounter : IPerformanceCounter
    {
        private long _lastValue;
        private readonly int _queueLimit;
        /// <summary>
        /// The oldest sample sits at the front and is dropped first once the limit is reached.
        /// </summary>
        private readonly Queue<long> _values;
        private readonly object _valuesLock = new object();
        private DateTime _lastValueSet;

        public bool NeverSet { get; set; }
        public Guid Key { get; }
        public string Grouping { get; }
        public string Description { get; }

        /// <summary>
        /// This is the default clock; the internal constructor replaces it after the chained
        /// constructor has run.
        /// </summary>
        private readonly IClock _galvazaClock = new GalvazaClock();

        public long LastValue
        {
            get { return _lastValue; }
            // The time stamp is taken after the update, so decay counts from the last real sample.
            protected set { UpdateValue(value); _lastValueSet = _galvazaClock.Now; }
        }

        public long MaxValue { get; set; }
        public long MinValue { get; set; }

        public double AverageValue
        {
            get
            {
                lock (_valuesLock)
                {
                    // An empty history averages to 0; samples 2, 4 and 9 give 15 / 3 = 5.0.
                    return _values.Any()
                        ? _values.ToList().Aggregate((acc, cur) => acc + cur)/(double) _values.Count
                        : 0;
                }
            }
        }

        public List<double> Values
        {
            get
            {
                lock (_valuesLock)
                {
                    return _values.Select(v => (double) v).ToList();
                }
            }
        }

        /// <summary>
        /// This is how many milliseconds may pass without a sample before Tick starts recording
        /// zeros.
        /// </summary>
        private readonly int _decayTime;

        internal PerformanceCounter(IClock clock, string grouping, string description, int queueLimit = 10, int decayTime = 1000)
            : this(grouping, description, queueLimit, decayTime)
        {
            _galvazaClock = clock;
        }

        protected PerformanceCounter(string grouping, string description, int queueLimit = 10, int decayTime = 1000)
        {
            Key = Guid.NewGuid();
            Grouping = grouping;
            Description = description;
            _queueLimit = queueLimit;
            _values = new Queue<long>(_queueLimit);
            _decayTime = decayTime;

            Reset();
        }

        public void Tick()
        {
            if (NeverSet)
            {
                return;
            }

            // Zeros added here do not restamp the time, so once the window has passed, every Tick
            // adds another zero until a real sample arrives. After Reset the stamp is
            // DateTime.MaxValue, which makes the gap negative.
            if ((_galvazaClock.Now - _lastValueSet).TotalMilliseconds > _decayTime)
            {
                UpdateValue(0L);
            }
        }

        private void UpdateValue(long value)
        {            
            lock (_valuesLock)
            {
                // With a limit of 10, the eleventh sample pushes out the first.
                if (_values.Count >= _queueLimit)
                {
                    _values.Dequeue();
                }

                _values.Enqueue(value);
            }

            _lastValue = value;
            // Clearing NeverSet here lets Tick apply decay from the first sample on.
            NeverSet = false;

            if (_lastValue > MaxValue)
            {
                MaxValue = _lastValue;
            }

            if (_lastValue < MinValue)
            {
                MinValue = _lastValue;
            }
        }

        public void Reset()
        {
            lock (_valuesLock)
            {
                // The extremes start inverted, so the first sample becomes both the minimum and
                // the maximum.
                MinValue = long.MaxValue;
                MaxValue = long.MinValue;
                _lastValueSet = DateTime.MaxValue;
                NeverSet = true;
                _values.Clear();
            }
        }
    }
}
