/*
 * A disposable timer started with a due time, a period and optional state, and calling its
 * Callback.
 */
using System;
using System.Threading;

namespace Pelnetor.SDK.Common.Interfaces;

public interface ITimer : IDisposable
{
	bool Start(int dueTime, int period, object state = null);

	void Stop();

	TimerCallback Callback { get; set; }
}
