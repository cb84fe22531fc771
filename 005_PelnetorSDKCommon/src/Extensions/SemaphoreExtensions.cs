/*
 * Runs a delegate while holding one SemaphoreSlim slot and releases it in finally, even when the
 * delegate throws.
 */
using System;
using System.Threading;
using System.Threading.Tasks;

namespace Pelnetor.SDK.Common.Extensions;

public static class SemaphoreExtensions
{
	public static T Lock<T>(this SemaphoreSlim semaphore, Func<T> func)
	{
		try
		{
			semaphore.Wait();
			return func();
		}
		finally
		{
			semaphore.Release();
		}
	}

	public static void Lock(this SemaphoreSlim semaphore, Action action)
	{
		try
		{
			semaphore.Wait();
			action();
		}
		finally
		{
			semaphore.Release();
		}
	}

	public static async Task Lock(this SemaphoreSlim semaphore, Func<Task> action)
	{
		try
		{
			await semaphore.WaitAsync();
			// The slot stays held until the awaited task completes, not just until it starts.
			await action();
		}
		finally
		{
			semaphore.Release();
		}
	}
}
