/*
 * Drives a connection lifecycle through an Appccelerate active state machine, leaving the actual
 * connect and teardown work to a subclass. Connect queues a Connect event and starts the machine;
 * in Connecting, the subclass's ConnectHandler result fires either Connected or Fault. A fault
 * passes through Faulted into Disconnecting, which calls DisconnectedHandler and then fires
 * Disconnected. From Disconnected, the handler stops the machine, stops retrying at the limit, or
 * schedules a delayed Retry that fires Connect again. The retry counters, the disconnect flag and
 * one cancellation token source are shared between the entry handlers and the retry timer
 * continuation.
 */
using System;
using System.Threading;
using System.Threading.Tasks;
using Appccelerate.StateMachine;
using Appccelerate.StateMachine.Machine;

namespace Pelnetor.SDK.Common.StateMachine;

public abstract class ConnectionHandler
{
	#region Enums
	private enum Events
	{
		Connect,
		Connected,
		Disconnect,
		Disconnected,
		Fault,
		Retry
	}

	private enum States
	{
		Connecting,
		Connected,
		Disconnecting,
		Disconnected,
		Faulted,
		Retry
	}

	#endregion

	#region Fields
	private readonly IStateMachine<States, Events> _stateMachine;
	private CancellationTokenSource _cancellationTokenSource;
	/// <summary>
	/// Set by the public Disconnect so that DisconnectedEntryHandler stops the machine instead of
	/// scheduling a retry.
	/// </summary>
	private bool _disconnect;

	/// <summary>
	/// Incremented on each retry timer tick and reset to 0 both by Connect and on a successful
	/// connection.
	/// </summary>
	private int _retryCount;

	/// <summary>
	/// A value of 0 or below means retries are unlimited, because the limit check requires it to be
	/// positive.
	/// </summary>
	private int _retryLimit;

	/// <summary>
	/// Delay in milliseconds before a retry; 0 means a disconnect stops the machine rather than
	/// retrying.
	/// </summary>
	private int _retryTimeout;
	#endregion

	protected ConnectionHandler()
	{
		var machine =
			new StateMachineDefinitionBuilder<States, Events>();

		// Retry is fired only by DisconnectedEntryHandler; Connect here is the initial event
		// queued by the protected Connect.
		machine.In(States.Disconnected)
			.On(Events.Retry)
			.Goto(States.Retry)
			.Execute(RetryEntryHandler)
			.On(Events.Connect)
			.Goto(States.Connecting).Execute(ConnectEntryHandler);

		machine.In(States.Disconnecting)
			.On(Events.Disconnected)
			.Goto(States.Disconnected).Execute(DisconnectedEntryHandler);

		machine.In(States.Connecting)
			.On(Events.Connected)
			.Goto(States.Connected).Execute(ConnectedEntryHandler)
			.On(Events.Disconnect)
			.Goto(States.Disconnecting).Execute(DisconnectingEntryHandler)
			.On(Events.Fault)
			.Goto(States.Faulted).Execute(FaultedEntryHandler);

		machine.In(States.Connected)
			.On(Events.Disconnect)
			.Goto(States.Disconnecting).Execute(DisconnectingEntryHandler)
			.On(Events.Fault)
			.Goto(States.Faulted).Execute(FaultedEntryHandler);

		machine.In(States.Faulted)
			.On(Events.Disconnect)
			.Goto(States.Disconnecting)
			.Execute(DisconnectingEntryHandler);

		machine.In(States.Retry)
			.On(Events.Connect)
			.Goto(States.Connecting).Execute(ConnectEntryHandler)
			.On(Events.Disconnect)
			.Goto(States.Disconnecting).Execute(DisconnectingEntryHandler);

		machine.WithInitialState(States.Disconnected);

		_stateMachine = machine.Build().CreateActiveStateMachine();
	}

	protected virtual void Log(string msg)
	{
	}

	protected void Connect(int retryTimeout, int retryLimit)
	{
		_retryTimeout = retryTimeout;
		_retryLimit = retryLimit;
		_retryCount = 0;
		_disconnect = false;

		// The event is fired before Start, so it is queued and processed only once the active
		// machine runs.
		_stateMachine.Fire(Events.Connect);
		Log($"Connect - retryTimeout [{retryTimeout}], retryLimit [{retryLimit}]");
		_stateMachine.Start();
	}

	protected void Fault()
	{
		try
		{
			_stateMachine.Fire(Events.Fault);
			Log("Fault");
		}
		catch (Exception e)
		{
			// If firing Fault throws, teardown runs directly so the subclass still gets
			// DisconnectedHandler.
			Log("Fault [" + e.Message + "]");
			DisconnectingEntryHandler();
		}
	}

	public void Disconnect()
	{
		try
		{
			Log("Disconnect");
			_disconnect = true;
			_stateMachine.Fire(Events.Disconnect);
		}
		catch (Exception e)
		{
			Log("Disconnect - Error [" + e.Message + "]");
		}
	}

	private void RetryEntryHandler()
	{
		try
		{
			Log("RetryEntryHandler");
			// Cancelling any earlier timer keeps two pending retries from both firing Connect.
			_cancellationTokenSource?.Cancel();
			_cancellationTokenSource = new CancellationTokenSource();
			// With _retryTimeout 5000, after 5 s the count rises by one and Connect moves Retry to
			// Connecting; a cancelled token prevents the continuation from running.
			Task.Delay(_retryTimeout, _cancellationTokenSource.Token).ContinueWith(_ =>
			{
				try
				{
					Log("RetryTimerHandler");
					_retryCount++;
					_stateMachine.Fire(Events.Connect);
				}
				catch (Exception e)
				{
					Log("RetryTimerHander - Error [" + e.Message + "]");
				}
			}, _cancellationTokenSource.Token);
		}
		catch (TaskCanceledException)
		{
			//Ignore
		}
		catch (Exception e)
		{
			Log("RetryEntryHandler - Error [" + e.Message + "]");
		}
	}

	private void FaultedEntryHandler()
	{
		try
		{
			Log("FaultedEntryHandler");
			_stateMachine.Fire(Events.Disconnect);
		}
		catch (Exception e)
		{
			Log("FaultedEntryHandler - Error [" + e.Message + "]");
		}
	}
	
	private void ConnectedEntryHandler()
	{
		try
		{
			Log("ConnectedEntryHandler");

            Connected = true;
			_retryCount = 0;
			
			ConnectedHandler();
		}
		catch (Exception e)
		{
			Log("ConnectedEntryHandler - Error [" + e.Message + "]");
		}
	}

	protected abstract bool ConnectHandler();

	private void ConnectEntryHandler()
	{
		try
		{
			Log("ConnectEntryHandler");

			_cancellationTokenSource?.Cancel();

			// A false result goes Connecting to Faulted, then to Disconnecting and Disconnected,
			// which may start another retry.
			_stateMachine.Fire(ConnectHandler() ? Events.Connected : Events.Fault);
		}
		catch (Exception e)
		{
			Log("ConnectEntryHandler - Error [" + e.Message + "]");
		}
	}

	private void DisconnectedEntryHandler()
	{
		try
		{
			// Stop runs on a continuation 250 ms later rather than inside this transition action.
			if (_retryTimeout == 0 || _disconnect)
			{
				Log("DisconnectedEntryHandler - Stop, _retryTimeout == 0 or disconnect requested");
				_cancellationTokenSource?.Cancel();
				Task.Delay(250).ContinueWith( _ =>
				{
					_stateMachine.Stop();
				});
				return;
			}

			// With a limit of 3, the third timer tick makes the count 3, so the next disconnect
			// ends retrying and leaves the machine running in Disconnected.
			if (_retryLimit > 0 && _retryCount >= _retryLimit)
			{
				Log("DisconnectedEntryHandler - Stop,_retryLimit > 0 && _retryCount >= _retryLimit");
				_cancellationTokenSource?.Cancel();
				return;
			}

			Log("DisconnectedEntryHandler - Retry");
			_stateMachine.Fire(Events.Retry);
		}
		catch (Exception e)
		{
			Log("DisconnectedEntryHandler - Error [" + e.Message + "]");
		}
	}

	protected abstract void DisconnectedHandler();
	
	private void DisconnectingEntryHandler()
	{
		try
		{
			Log("DisconnectingEntryHandler");
			// Connected is cleared before DisconnectedHandler runs, so the subclass already sees
			// false.
			Connected = false;

			_cancellationTokenSource?.Cancel();
			DisconnectedHandler();

            //On the next tick we can fire the dusconnected event, this is so 
            //we dont re enter into the stop statemachine with in the event
            //handler
            _stateMachine.Fire(Events.Disconnected);
		}
		catch (Exception e)
		{
			Log("DisconnectingEntryHandler - [" + e.Message + "]");
		}
	}

    protected abstract void ConnectedHandler();
    /// <summary>
    /// Only the connected and disconnecting entry handlers change this value.
    /// </summary>
    public virtual bool Connected { get; private set; }
}
