/*
 * Runs one background consumer that takes items from a bounded blocking queue and passes each to
 * the WorkOnTask delegate, optionally retrying until it succeeds or a time limit passes. Start
 * first calls Stop to end any previous run. When a performance controller is present it registers
 * fresh counters, then creates a new collection and token source and launches the consumer.
 * EnqueueTask feeds the current collection, and Stop completes, cancels and drains it.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using System.Threading.Tasks;
using Pelnetor.SDK.Common.Core.Performance;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Attributes;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    public class WorkerQueue<T>:IWorkerQueue<T> where T:class
    {
        public string Name { get; } = $"WorkerQueue-{typeof(T).Name}";

        private readonly IPerformanceController _performanceController;
        private ITimerCounter _workOnTaskTimerCounter;
        private ITotalCounter _averageQueueLengthCounter;
        /// <summary>
        /// Replaced on every Start; items enqueued before the first Start go into the constructor's
        /// collection and are drained by the Stop that Start calls.
        /// </summary>
        private BlockingCollection<T> _tasks;
        private bool _started;
        private readonly bool _tryTask;
        private readonly int _tryFailureWaitMs;
        private readonly int _retryDelayMs;
        private CancellationTokenSource _cancellationSource;

        public WorkerQueue(int maxQueueLength = 5000)
        {
            MaxQueueLength = maxQueueLength;
            // BlockingCollection needs a bounded capacity of at least 1, so maxQueueLength must be
            // positive.
            _tasks = new BlockingCollection<T>(MaxQueueLength);
            _cancellationSource = new CancellationTokenSource();
        }

        public WorkerQueue(IPerformanceController performanceController, int maxQueueLength = 5000
            , bool tryTask = false, int tryFailureWaitMs = 30000, int retryDelayMs = 100)
        :this(maxQueueLength)
        {
            _tryTask = tryTask;
            _tryFailureWaitMs = tryFailureWaitMs;
            _retryDelayMs = retryDelayMs;
            _performanceController = performanceController;
        }

        public WorkerTask<T> WorkOnTask { get; set; }

        /// <summary>
        /// After Stop, adding is completed and the queue is drained, so IsCompleted is true and
        /// this reads false even while _started remains set.
        /// </summary>
        public bool IsRunning => _started && !_tasks.IsCompleted;

        public int MaxQueueLength { get; }

        public int TasksLeft => _tasks.Count;

        private void WorkEngine(CancellationToken token)
        {
            // Holds the collection this run started with, so the loop keeps reading it even after
            // a later Start replaces _tasks.
            var tasks = _tasks;
            _started = true;

            while (true)
            {
                try
                {
                    if (token.IsCancellationRequested)
                        break;

                    // Take blocks until an item arrives. It throws OperationCanceledException when
                    // the token is cancelled and InvalidOperationException once the collection is
                    // completed and empty.
                    var taskData = tasks.Take(token);

                    if (token.IsCancellationRequested)
                        break;

                    // A null item ends the loop, since T is a reference type and null can be
                    // enqueued.
                    if (taskData == null)
                        break;

                    _ = DateTime.UtcNow;
                    _workOnTaskTimerCounter?.Start();
                    TryAndRunTask(taskData, token, _tryTask, _tryFailureWaitMs);
                    _workOnTaskTimerCounter?.Stop();

                    if (_workOnTaskTimerCounter != null)
                    {
                        _ = new PerformanceCounterResult(_workOnTaskTimerCounter).LastValue;
                    }
                }
                catch (OperationCanceledException) when (token.IsCancellationRequested)
                {
                    break;
                }
                catch (Exception)
                {
                    // Any other exception, including one thrown by WorkOnTask, is swallowed; the
                    // loop continues unless adding has been completed.
                    if (tasks.IsAddingCompleted)
                        break;
                }
            }

            // When the loop ended without cancellation, it marks its own collection complete, so
            // later enqueues to it return false.
            if (!token.IsCancellationRequested)
            {
                tasks.CompleteAdding();
                _started = false;
            }
        }

        private void TryAndRunTask(T data, CancellationToken token, bool tryTask = false, int tryFailureWaitMs=0)
        {
            if (!tryTask)
            {
                WorkOnTask?.Invoke(data, token);
            }
            else
            {
                using (var tryCancellationSource = new CancellationTokenSource(tryFailureWaitMs))
                {
                    while (!tryCancellationSource.IsCancellationRequested)
                    {
                        // With a null WorkOnTask the expression yields false and the loop breaks
                        // at once; a false return from the delegate retries, and true stops.
                        if (!WorkOnTask?.Invoke(data, token) ?? false)
                        {
                            if (tryCancellationSource.IsCancellationRequested)
                                break;

                            // Waits up to _retryDelayMs between attempts but wakes early when the
                            // try deadline fires; e.g. limits of 30000 ms and 100 ms allow roughly
                            // 300 attempts.
                            tryCancellationSource.Token.WaitHandle.WaitOne(TimeSpan.FromMilliseconds(_retryDelayMs));
                        }
                        else
                        {
                            break;
                        }
                    }
                }
            }
        }
        
        public void Start()
        {
            // Stop ends any running consumer and unregisters and clears the counters, so with a
            // controller present new counters are created on each Start.
            Stop();

            if (_performanceController != null && _workOnTaskTimerCounter == null)
            {
                _workOnTaskTimerCounter = new TimerCounter(Name, "WorkOnTask", 10, 1000);
                _performanceController.RegisterCounter(_workOnTaskTimerCounter);
            }

            if(_performanceController != null && _averageQueueLengthCounter == null)
            {
                _averageQueueLengthCounter = new TotalCounter(Name, "AvgQueueLength", 10, 1000);
                _performanceController.RegisterCounter(_averageQueueLengthCounter);
            }

            _cancellationSource = new CancellationTokenSource();
            _tasks = new BlockingCollection<T>(MaxQueueLength);
            Task.Run(() => WorkEngine(_cancellationSource.Token), _cancellationSource.Token);
        }

        public void Stop()
        {
            _tasks.CompleteAdding();
            // Cancelling wakes a consumer blocked in Take; the drain then discards every item
            // still queued.
            _cancellationSource.Cancel();
            T taskData;
            while (_tasks.TryTake(out taskData)) {}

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

        public bool EnqueueTask(T task)
        {
            // Returns false without blocking when adding is completed or the bound is reached,
            // since TryAdd without a timeout does not wait.
            if (_tasks.IsAddingCompleted)
                return false;

            if (!_tasks.TryAdd(task))
                return false;

            // Passes the queue length after this add to the average-length counter.
            _averageQueueLengthCounter?.Count(_tasks.Count);
            return true;
        }
    }
}
