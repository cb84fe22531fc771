/*
 * Minimal queue contract that enqueues and dequeues items of type T.
 */
namespace Pelnetor.SDK.Common.Interfaces;

public interface IQueue<T>
{
	void Enqueue(T item);

	T Dequeue();
}
