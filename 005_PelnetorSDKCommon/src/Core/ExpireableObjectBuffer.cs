/*
 * Holds IExpireable values in a concurrent dictionary keyed by the supplied key selector, and
 * drops values that have gone unseen too long. A timer calls ExpireData, which compares each
 * value's LastSeen with the injected clock and removes any value older than its own ExpirePeriod.
 * Each value removed this way is passed to the optional remove action. Expiry checks run only
 * after the timer is started, either by Start or by changing CheckExpiredPeriod. Stop halts the
 * timer and empties the buffer.
 */
using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Threading;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;
using ITimer = Pelnetor.SDK.Common.Interfaces.ITimer;

namespace Pelnetor.SDK.Common.Core
{
    /// <inheritdoc cref="Interfaces.IExpireableObjectBuffer{TKey,TValue}" />
    public class ExpireableObjectBuffer<TKey, TValue> : IExpireableObjectBuffer<TKey, TValue> where TValue : class, IExpireable
    {
        private readonly ITimer _timer;
        /// <summary>
        /// The public members and the timer callback both use this dictionary, and every access
        /// goes through ConcurrentDictionary's own atomic operations.
        /// </summary>
        private readonly ConcurrentDictionary<TKey, TValue> _buffer = new ConcurrentDictionary<TKey, TValue>();
        private readonly Func<TValue, TKey> _keySelector;
        /// <summary>
        /// Merges an existing value (first argument) with an incoming one (second). When this is
        /// null, AddOrUpdate simply replaces the existing value.
        /// </summary>
        private readonly Func<TValue, TValue, TValue> _updateFunc;
        /// <summary>
        /// Called with each value that expiry removes, and by Remove only when callRemoveAction is
        /// true.
        /// </summary>
        private readonly Action<TValue> _removeAction;
        private readonly IClock _clock;

        /// <inheritdoc />
        public List<TValue> Buffer => _buffer.Values.Select(b => b).ToList();

        private int _checkExpiredPeriod;

        /// <inheritdoc />
        public int CheckExpiredPeriod
        {
            get => _checkExpiredPeriod;
            set
            {
                // Assigning the current value does nothing, so a running timer is never restarted
                // needlessly.
                if (_checkExpiredPeriod == value) return;

                _checkExpiredPeriod = value;
                // Restarts the timer with the new period as both the first delay and the interval,
                // so assigning a new value begins expiry checks even if Start was never called.
                _timer.Start(CheckExpiredPeriod, CheckExpiredPeriod);
            }
        }

        /// <summary>
        ///     Constructor for ObjectBuffer
        /// </summary>
        /// <param name="keySelector">The function used to query for the key.</param>
        /// <param name="removeAction">The action to be taken when a buffer is expired, nullable.</param>
        /// <param name="updateFunc">The action to be taken when AddAndUpdate method invoked, nullable.</param>
        /// <param name="checkExpiredPeriod">The period on which buffer check will be done.</param>
        /// <param name="timer">Timer object to use for expiry checks, nullable</param>
        public ExpireableObjectBuffer(
            Func<TValue, TKey> keySelector,
            Action<TValue> removeAction = null,
            Func<TValue, TValue, TValue> updateFunc = null,
            int checkExpiredPeriod = 1000,
            ITimer timer = null,
            IClock clock = null)
        {
            if (timer == null)
            {
                _timer = new GalvazaTimer(ExpireData, null, -1, -1);
            }
            else
            {
                _timer = timer;
                // The supplied timer's own callback is overwritten so that the timer drives
                // ExpireData.
                _timer.Callback = ExpireData;
            }
            _keySelector = keySelector;
            _removeAction = removeAction;
            _updateFunc = updateFunc;

            // Written to the field directly, because the property setter would start the timer
            // during construction. Checks begin with Start.
            _checkExpiredPeriod = checkExpiredPeriod;

            _clock = clock ?? new GalvazaClock();
        }

        /// <inheritdoc />
        public void Start()
        {
            // A zero first delay runs an expiry pass at once, then repeats every
            // CheckExpiredPeriod.
            _timer.Start(0, CheckExpiredPeriod);
        }

        /// <inheritdoc />
        public void Stop()
        {
            _timer?.Stop();

            // Clearing drops the remaining values without invoking the remove action.
            Clear();
        }

        /// <inheritdoc />
        public void Clear()
        {
            _buffer.Clear();
        }

        /// <inheritdoc />
        public TValue this[TKey key]
        {
            get
            {
                _buffer.TryGetValue(key, out var result);

                return result;
            }
            set
            {
                // Stores the value under the caller's key as given, without consulting the key
                // selector, unlike Add and AddOrUpdate.
                _buffer.AddOrUpdate(key, value, (updateKey, updateValue) => value);
            }
        }

        /// <inheritdoc />
        public bool TryGetValue(TKey key, out TValue data)
        {
            return _buffer.TryGetValue(key, out data);
        }

        /// <inheritdoc />
        public bool Add(TValue data)
        {
            // Returns false and leaves the stored value untouched when a value with the same
            // selected key is already present.
            return _buffer.TryAdd(_keySelector(data), data);
        }

        /// <inheritdoc />
        public TValue AddOrUpdate(TValue data)
        {
            // For an existing key the stored value becomes _updateFunc(existing, incoming), or
            // just incoming when no update function was given. The return value is whatever ends
            // up stored.
            return _buffer.AddOrUpdate(_keySelector(data), data, (key, value) => _updateFunc != null ? _updateFunc(value, data) : data);
        }

        /// <inheritdoc />
        public TValue Remove(TKey key, bool callRemoveAction = false)
        {
            _buffer.TryRemove(key, out var result);

            // A missing key yields null, and the remove action is then skipped.
            if (callRemoveAction && result != null)
                _removeAction?.Invoke(result);

            return result;
        }


        /// <inheritdoc />
        public TValue Remove(TValue data, bool callRemoveAction = false)
        {
            _buffer.TryRemove(_keySelector(data), out var result);

            if (callRemoveAction &&  result != null)
                _removeAction?.Invoke(result);

            return result;
        }

        /// <summary>
        /// Timer callback. The state argument is ignored.
        /// </summary>
        private void ExpireData(object state)
        {
            // Matching keys are copied into a list before anything is removed, so the dictionary
            // is not changed while its values are being filtered. For example, a value last seen
            // 1,500 ms ago with an ExpirePeriod of 1,000 is selected, while one seen 800 ms ago
            // stays.
            _buffer.Values.Where(b => (_clock.Now - b.LastSeen).TotalMilliseconds > b.ExpirePeriod).Select(b => _keySelector(b)).ToList().ForEach(e =>
            {
                // TryRemove fails if another call removed the key after the snapshot, and the
                // remove action is then not run from here.
                if (_buffer.TryRemove(e, out var removedObject))
                {
                    _removeAction?.Invoke(removedObject);
                }
            });
        }
    }
}
