/*
 * Abstract base for a plugin with a guarded start/stop lifecycle. Subclasses supply Starting and
 * Stopping, and Start and Stop run them while holding StateLock. CurrentState moves from Starting
 * to Started or Stopped, and from Stopping to Stopped, with the CurrentStateChanged hook called on
 * each real change. The container, logger and pub/sub manager are kept for subclasses.
 */
using System;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    public abstract class Plugin : IProcessPlugin
    {
        protected readonly ILogger Logger;
        protected readonly IGalvazaContainer Di;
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
                // Writing the same state again is ignored, so CurrentStateChanged runs only on an
                // actual change and always inside StateLock.
                if (value == _currentState) return;
                _currentState = value;
                CurrentStateChanged();
            }
        }

        public virtual Guid PluginId => Guid.Empty;

        protected readonly object StateLock = new object();
        protected Plugin(IGalvazaContainer di, ILogger logger, IPubSubManager pubSubManager)
        {
            Di = di;
            Logger = logger;
            PubSubManager = pubSubManager;
        }

        public bool Start()
        {
            Logger.Log($"Starting plugin {Name} ...", this);
            lock (StateLock)
            {
                // An already started plugin is not started twice; Start just reports success.
                if (CurrentState == ProcessState.Started) return true;
                CurrentState = ProcessState.Starting;
                var result = Starting();
                Logger.Log(result
                    ? $"Plugin {Name} has started."
                    : $"Plugin {Name} failed to start.", this);
                // A false result from Starting puts the state back to Stopped, so a later Start
                // tries again. If Starting throws, the state is left at Starting.
                CurrentState = result ? ProcessState.Started : ProcessState.Stopped;
                return result;
            }
        }

        public void Stop()
        {
            Logger.Log($"Stopping plugin {Name} ...", this);
            lock (StateLock)
            {
                if (CurrentState == ProcessState.Stopped) return;
                CurrentState = ProcessState.Stopping;
                // If Stopping throws, the state stays at Stopping and the exception leaves Stop.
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
