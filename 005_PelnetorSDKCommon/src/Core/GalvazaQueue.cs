/*
 * A plain Queue<T> exposed as IQueue<T>; Enqueue and Dequeue only forward to the base, so Dequeue
 * on an empty queue still throws.
 */
using System.Collections.Generic;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    public class GalvazaQueue<T> : Queue<T>, IQueue<T>
    {
        public new void Enqueue(T item)
        {
            base.Enqueue(item);
        }

        public new T Dequeue()
        {
            return base.Dequeue();
        }
    }
}
