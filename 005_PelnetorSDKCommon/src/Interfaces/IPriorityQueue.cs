namespace Pelnetor.SDK.Common.Interfaces;

/// <summary>  
/// Interface for our priority queue
/// </summary>  
public interface IPriorityQueue<T>
{
	/// <summary>  
	/// Returns the number of elements in the priority queue
	/// </summary>  
	int Count { get; }

	/// <summary>  
	/// Returns the top of the priority queue
	/// </summary>  
	T Top { get; }

	/// <summary>  
	/// Adds a new value to the priority queue
	/// </summary>  
	void Push(T value);

	/// <summary>  
	/// Removes the top of the priority queue
	/// </summary>  
	void Pop();
}
