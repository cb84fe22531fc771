/*
 * Runs items in order through a single background worker thread, using the handler in WorkOnTask.
 * Producers call EnqueueTask, which adds an item under _locker and pulses the worker waiting in
 * WorkEngine. A null item is the stop signal that Stop enqueues, and it ends the loop. In tryTask
 * mode an item stays at the head until the handler returns true; a false result makes the worker
 * sleep and retry it. Start and Stop create and discard the worker thread, and they register and
 * unregister two counters when a performance controller is given.
 */
using Pelnetor.SDK.Interfaces.Interfaces;
using System;
using System.Collections.Generic;
using System.Threading;
using Pelnetor.SDK.Common.Core.Performance;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    public class ThreadedQueue<T> : IThreadedQueue<T> where T : class
    {
        /// <summary>
        /// Guarded by _locker; it also carries the null stop signal.
        /// </summary>
        private readonly Queue<T> _tasks;
        /// <summary>
        /// Set by Stop after its stop signal is queued. While it is set, EnqueueTask refuses items;
        /// Start clears it.
        /// </summary>
        private bool _stopping;
        private Thread _worker;
        /// <summary>
        /// A worker that was still alive when Stop returned; Start joins it before starting
        /// another.
        /// </summary>
        private Thread _stoppedWorker;
        private readonly IPerformanceController _performanceController;
        private ITimerCounter _workOnTaskTimerCounter;
        private ITotalCounter _averageQueueLengthCounter;
        private readonly bool _tryTask;
        private readonly int _tryFailureWait;
        private readonly object _locker = new object();
        private string _threadName = $"ThreadedQueue-{typeof(T).Name}";

        /// <summary>
        /// Without a performance controller no counters are created and tryTask stays off.
        /// MaxQueueLength is also the initial capacity of the queue.
        /// </summary>
        public ThreadedQueue(int maxQueueLength = 5000)
        {
            _worker = new Thread(WorkEngine)
            {
                IsBackground = true
            };
            MaxQueueLength = maxQueueLength;
            _tasks = new Queue<T>(MaxQueueLength);
        }

        public ThreadedQueue(IPerformanceController performanceController, int maxQueueLength = 5000,
            bool tryTask = false, int tryFailureWait = 100)
        {
            _tryTask = tryTask;
            _tryFailureWait = tryFailureWait;
            _worker = new Thread(WorkEngine)
            {
                IsBackground = true
            };
            MaxQueueLength = maxQueueLength;
            _tasks = new Queue<T>(MaxQueueLength);
            _performanceController = performanceController;
        }

        public WorkOnTaskHandler<T> WorkOnTask { get; set; }

        /// <summary>
        /// The setter names the current worker only if it has no name yet. The constructors create
        /// the worker unnamed, and Start names any thread it creates with this value.
        /// </summary>
        public string Name
        {
            get => _threadName;
            set
            {
                _threadName = value;

                if (_worker != null && _worker.Name == null)
                {
                    _worker.Name = _threadName;
                }
            }
        }
        public bool IsRunning => _worker != null && !Interrupted && _worker.IsAlive;
        public int MaxQueueLength { get; set; }
        public bool Interrupted { get; private set; }

        public void Clear()
        {
            lock (_locker)
            {
                _tasks.Clear();
            }
        }

        public int TasksLeft
        {
            get
            {
                lock (_locker)
                {
                    return _tasks.Count;
                }
            }
        }

        /// <summary>
        /// Worker loop: waits under _locker for an item, then runs the item outside the lock. It
        /// exits on a null item, or on an InvalidOperationException or ThreadInterruptedException,
        /// setting Interrupted in the two exception cases.
        /// </summary>
        private void WorkEngine()
        {
            while (true)
            {
                try
                {
                    T t;

                    lock (_locker)
                    {
                        while (_tasks == null || _tasks.Count == 0)
                        {
                            Monitor.Wait(_locker);
                        }

                        // In tryTask mode the item is only peeked, so it stays queued and is
                        // retried until the handler succeeds.
                        t = _tryTask ? _tasks.Peek() : _tasks.Dequeue();
                    }

                    if (t == null)
                    {
                        if (_tryTask)
                        {
                            lock (_locker)
                            {
                                // Removes the null stop signal, which was only peeked.
                                _tasks.Dequeue();
                            }
                        }

                        break;
                    }

                    _workOnTaskTimerCounter?.Start();
                    bool result;
                    try
                    {
                        // With no handler set, the item counts as done.
                        result = WorkOnTask?.Invoke(t) ?? true;
                    }
                    catch (InvalidOperationException)
                    {
                        // The handler's own failure fails this item only; the catch below is for
                        // the queue itself.
                        result = false;
                    }

                    if (_tryTask)
                    {
                        if (result)
                        {
                            lock (_locker)
                            {
                                // The head is compared by reference because Clear or a clearing
                                // EnqueueTask may have replaced it while the handler ran; in that
                                // case nothing is removed.
                                if (_tasks.Count > 0 && ReferenceEquals(_tasks.Peek(), t))
                                {
                                    _tasks.Dequeue();
                                }
                            }
                        }
                        else
                        {
                            // The failed item stays at the head, so after this pause it is taken
                            // again.
                            Thread.Sleep(_tryFailureWait);
                        }
                    }
                    _workOnTaskTimerCounter?.Stop();
                    if (_workOnTaskTimerCounter != null)
                    {
                        var result2 = new PerformanceCounterResult(_workOnTaskTimerCounter);
                    }
                }
                catch (InvalidOperationException)
                {
                    Interrupted = true;

                    break;
                }
                catch (ThreadInterruptedException)
                {
                    Interrupted = true;

                    break;
                }
            }
        }

        /// <summary>
        /// May follow Stop. A thread cannot be restarted, so a new worker is created when Stop has
        /// dropped the old one. Counters are created and registered once per start.
        /// </summary>
        public void Start()
        {
            // A worker left running by Stop is allowed to reach its stop signal first.
            _stoppedWorker?.Join();
            _stoppedWorker = null;
            if (_stopping)
            {
                lock (_locker)
                {
                    // A worker interrupted before it reached the stop signal leaves it queued; the
                    // new worker would take it and end at once.
                    if (_tasks.Count > 0 && _tasks.Peek() == null)
                    {
                        _tasks.Dequeue();
                    }
                }
            }
            _stopping = false;

            if (_performanceController != null && _workOnTaskTimerCounter == null)
            {
                _workOnTaskTimerCounter = new TimerCounter(_threadName, "WorkOnTask", 10, 1000);
                _performanceController.RegisterCounter(_workOnTaskTimerCounter);
            }

            if (_performanceController != null && _averageQueueLengthCounter == null)
            {
                _averageQueueLengthCounter = new TotalCounter(_threadName, "AvgQueueLength", 10, 1000);
                _performanceController.RegisterCounter(_averageQueueLengthCounter);
            }

            if (_worker == null)
            {
                _worker = new Thread(WorkEngine)
                {
                    IsBackground = true,
                    Name = _threadName
                };
            }

            if (!_worker.IsAlive)
            {
                _worker.Start();
            }
        }

        /// <summary>
        /// With wait, the worker handles every item queued before the stop signal, and this call
        /// blocks until the worker exits. Without wait, pending items are cleared, and a worker
        /// blocked in Wait or Sleep is interrupted and given up to one second to end.
        /// </summary>
        public void Stop(bool wait)
        {
            if (_worker != null && _worker.IsAlive)
            {
                // force lets the stop signal in even at MaxQueueLength. _stopping is set only
                // after this call because EnqueueTask rejects everything once it is true.
                EnqueueTask(null, true, !wait);

                _stopping = true;
                Interrupted = !wait;

                if (wait)
                {
                    _worker.Join();
                }
                else if ((_worker.ThreadState & ThreadState.WaitSleepJoin) == ThreadState.WaitSleepJoin)
                {
                    _worker.Interrupt();
                    _worker.Join(1000);
                }
            }

            // A worker that is still running is kept for Start to join. _worker is dropped in
            // every case, so Start builds a new thread.
            _stoppedWorker = _worker != null && _worker.IsAlive ? _worker : null;
            _worker = null;
            Interrupted = false;

            if (_performanceController != null && _workOnTaskTimerCounter != null)
            {
                _performanceController.UnregisterCounter(_workOnTaskTimerCounter.Key);
            }

            if (_performanceController != null && _averageQueueLengthCounter != null)
            {
                _performanceController.UnregisterCounter(_averageQueueLengthCounter.Key);
            }

            _workOnTaskTimerCounter = null;
            _averageQueueLengthCounter = null;
        }

        /// <summary>
        /// Returns false without queuing while stopping or, unless force is set, when the queue
        /// already holds MaxQueueLength items. clear empties the queue first, so the new item
        /// becomes the only one. Example: with the default of 5000 and 5000 items queued, only a
        /// forced call is accepted.
        /// </summary>
        public bool EnqueueTask(T task, bool force = false, bool clear = false)
        {
            if (_tasks == null || _stopping)
            {
                return false;
            }

            if (_tasks.Count >= MaxQueueLength && !force)
            {
                return false;
            }

            lock (_locker)
            {
                if (clear)
                {
                    _tasks.Clear();
                }

                _tasks.Enqueue(task);
                _averageQueueLengthCounter?.Count(_tasks.Count);
                // Wakes the worker if it is waiting in WorkEngine.
                Monitor.Pulse(_locker);
            }

            return true;
        }
    }
}
