using System;
using System.Threading;
using System.Threading.Tasks;

namespace Pelnetor.SDK.Common.Core
{
    /// <summary>
    /// A state machine to manage the state of a process correctly so that it is not able to be started or stopped more than once, and that multiple start or stop attempts known
    /// </summary>
    public abstract class ProcessStateMachine : IProcessStateMachine
    {
        private enum State
        {
            Started,
            Stopped
        }

        private enum StateTrigger
        {
            Start,
            Stop
        }

        private State _currentState = State.Stopped;
        /// <summary>
        /// One permit lets a single transition run at a time.
        /// </summary>
        private readonly SemaphoreSlim _stateLock = new SemaphoreSlim(1, 2);
        private readonly int _transitionTimeoutMs;

        protected ProcessStateMachine(int transitionTimeoutMs = 3000)
        {
            _transitionTimeoutMs = transitionTimeoutMs;
        }

        public async Task Start()
        {
            await ChangeState(StateTrigger.Start).ConfigureAwait(false);
        }

        public async Task Stop()
        {
            await ChangeState(StateTrigger.Stop).ConfigureAwait(false);
        }

        private async Task ChangeState(StateTrigger trigger)
        {
            // If the timed wait expires, another transition still holds the lock and this one does not run.
            if (!await _stateLock.WaitAsync(TimeSpan.FromMilliseconds(_transitionTimeoutMs)).ConfigureAwait(false))
            {
                throw new TimeoutException("Timed out waiting for the current state transition to finish.");
            }

            try
            {
                switch (_currentState)
                {
                    case State.Started:
                        // A trigger that matches the current state does nothing; the state changes
                        // only when the hook returns true, so a failed hook can be retried.
                        if (trigger == StateTrigger.Stop && StopProcess())
                        {
                            _currentState = State.Stopped;
                        }
                        break;
                    case State.Stopped:
                        if (trigger == StateTrigger.Start && StartProcess())
                        {
                            _currentState = State.Started;
                        }
                        break;
                }
            }
            finally
            {
                // The permit is returned even if a hook throws.
                _stateLock.Release();
            }
        }
        
        /// <summary>
        /// Override to do the actual work; returning false leaves the state unchanged.
        /// </summary>
        protected virtual bool StartProcess()
        {
            return true;
        }

        protected virtual bool StopProcess()
        {
            return true;
        }
    }
}
