/*
 * Abstract lifecycle base for plugins built with a logger and a pub/sub manager. Start and Stop
 * hold StateLock while calling the subclass's Starting or Stopping. CurrentState steps through
 * Starting and then Started or Stopped, or through Stopping and then Stopped. CurrentStateChanged
 * fires on each actual change, inside the lock.
 */
using System;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    public abstract class PluginBase : IProcessPlugin
    {
        protected readonly ILogger Logger;
        protected readonly IPubSubManager PubSubManager;

        protected abstract bool Starting();
        protected abstract void Stopping();

        public virtual string Name => string.Empty;

        private ProcessState _currentState;
        public virtual ProcessState CurrentState
        {
            get => _currentState;
            private set
            {
                // Same-value writes return early, so the hook sees only real transitions.
                if (value == _currentState) return;
                _currentState = value;
                CurrentStateChanged();
            }
        }

        public virtual Guid PluginId => Guid.Empty;

        protected readonly object StateLock = new object();
        protected PluginBase(ILogger logger, IPubSubManager pubSubManager)
        {
            Logger = logger;
            PubSubManager = pubSubManager;
        }

        public bool Start()
        {
            Logger.Log($"Starting plugin {Name} ...", this);
            lock (StateLock)
            {
                // Calling Start on a started plugin returns true without calling Starting again.
                if (CurrentState == ProcessState.Started) return true;
                CurrentState = ProcessState.Starting;
                var result = Starting();
                Logger.Log(result ? $"Plugin {Name} has started." : $"Plugin {Name} failed to start.", this);
                // A false result leaves the plugin Stopped and able to restart; an exception from
                // Starting instead leaves it at Starting.
                CurrentState = result ? ProcessState.Started : ProcessState.Stopped;
                return result;
            }
        }

        public void Stop()
        {
            Logger.Log($"Stopping plugin {Name} ...", this);
            lock (StateLock)
            {
                // Stop on a stopped plugin does nothing, and no hook runs.
                if (CurrentState == ProcessState.Stopped) return;
                CurrentState = ProcessState.Stopping;
                Stopping();
                Logger.Log($"Plugin {Name} has stopped.", this);
                CurrentState = ProcessState.Stopped;
            }
        }

        protected virtual void CurrentStateChanged()
        {
        }
    }
}
