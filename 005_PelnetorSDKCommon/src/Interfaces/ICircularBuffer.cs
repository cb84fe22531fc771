/*
 * Circular buffer of T bounded by Capacity, offering push, pop, peek and an Empty method that
 * clears it.
 */
namespace Pelnetor.SDK.Common.Interfaces;

public interface ICircularBuffer<T>
{
    bool IsEmpty { get; }

    bool IsFull { get; }

    int Count { get; }

    int Capacity { get; }

    T Peek();

    T Pop();

    void Push(T itemToAdd);

    void Empty();
}
