using System;

namespace Pelnetor.SDK.Common.Interfaces;

public interface IPubSubManager
{
	/// <summary>
	/// Publish a payload
	/// </summary>
	/// <typeparam name="T"></typeparam>
	/// <param name="payload"></param>
	void Publish<T>(T payload) where T : class;

	/// <summary>
	/// Subscribe to a payload
	/// </summary>
	/// <typeparam name="T"></typeparam>
	/// <param name="handler"></param>
	/// <param name="useStrongReference"></param>
	/// <param name="useUiThread"></param>
	void Subscribe<T>(Action<T> handler, bool useStrongReference = false, bool useUiThread = false) where T : class;

	/// <summary>
	/// Pass the same handler instance that was subscribed, or nothing is removed.
	/// </summary>
	void Unsubscribe<T>(Action<T> handler) where T : class;
}
