using System.Threading;

namespace Pelnetor.SDK.Common.Interfaces
{
    /// <summary>
    /// Work on task.   Return true On error if the item should be enqueued to try again.
    /// </summary>
    public delegate bool WorkOnTaskHandler<in T>(T item);

    /// <summary>
    /// Same contract as WorkOnTaskHandler with an optional token, so long work can stop when the
    /// queue stops.
    /// </summary>
    public delegate bool WorkerTask<in T>(T item, CancellationToken token = default);

    /// <summary>
    /// Class constraint lets a queue slot hold null for an empty entry.
    /// </summary>
    public interface IWorkerQueue<T> where T : class
    {
        /// <summary>
        /// Work on task.   Return true On error if the item should be enqueued to try again.
        /// </summary>
        WorkerTask<T> WorkOnTask { get; set; }

        /// <summary>
        /// Name of the queue, such as for logs or thread names.
        /// </summary>
        string Name { get; }

        /// <summary>
        /// True if the queue is currently running
        /// </summary>
        bool IsRunning { get; }

        /// <summary>
        /// The maximum number items that can be backlogged to wait for a thread.  -1 is count is infinite.
        /// 0 (Default) is the same as the number of worker threads
        /// If count >= 1 and if the queue is full the enqueue process will throw an exception
        /// </summary>
        int MaxQueueLength { get; }

        /// <summary>
        /// Number of items left in the queue waiting for a thread to become available.
        /// </summary>
        int TasksLeft { get; }

        /// <summary>
        /// Start the queue running
        /// </summary>
        void Start();

        /// <summary>
        /// Stop the queue running
        /// </summary>
        void Stop();

        /// <summary>
        /// Add a task to the queue.  Return true if added; false if not.  If limited queue length is reached, NotSupportedException is thrown
        /// </summary>
        bool EnqueueTask(T task);
    }
}
