/*
 * Keeps the most recent items, oldest first, up to a fixed capacity on top of a ConcurrentQueue.
 * Push drops the oldest item once Count reaches the capacity and then enqueues. Peek reads the
 * oldest item and Pop removes it. Empty swaps in a new queue.
 */
using System.Collections.Concurrent;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    public class CircularBuffer<T> : ICircularBuffer<T> where T : class
    {
        private readonly int _capacity;
        private ConcurrentQueue<T> _buffer;
        public bool IsEmpty => _buffer.Count <= 0;
        public bool IsFull => _buffer.Count >= _capacity;
        public int Count => _buffer.Count;
        public int Capacity => _capacity;

        public CircularBuffer(int capacity)
        {
            _capacity = capacity;
            _buffer = new ConcurrentQueue<T>();
        }

        /// <summary>
        /// With capacity 3 holding A, B, C, pushing D dequeues A and leaves B, C, D.
        /// </summary>
        public void Push(T itemToAdd)
        {
            if (IsFull)
            {
                // remove first item
                T dummy;
                _buffer.TryDequeue(out dummy);
            }
            // add item
            _buffer.Enqueue(itemToAdd);
        }

        public T Peek()
        {
            if (IsEmpty)
            {
                return null;
            }
            T ret;
            // Null stands both for an empty buffer and for a TryPeek that finds nothing.
            return !_buffer.TryPeek(out ret) ? null : ret;
        }
        
        public T Pop()
        {
            if (IsEmpty)
            {
                return null;
            }
            T ret;
            return !_buffer.TryDequeue(out ret) ? null : ret;
        }

        public void Empty()
        {
            _buffer = new ConcurrentQueue<T>();
        }
    }
}
