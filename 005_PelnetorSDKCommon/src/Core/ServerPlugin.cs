/*
 * Base class for server plugins that adds a periodic timer tick and optional timing counters
 * around message handling and ticks. Subclasses override HandleProcessGenericMessage and
 * PluginTimerTick, and the base wraps each call with a TimerCounter when a performance controller
 * was given. Those counters are registered in Starting and removed in Stopping. Ticks run under
 * the base StateLock and only while the state is Processing.
 */
using System.Threading;
using Pelnetor.SDK.Common.Core.Performance;
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Enums;
using Pelnetor.SDK.Interfaces.Interfaces;
using ITimer = Pelnetor.SDK.Common.Interfaces.ITimer;

namespace Pelnetor.SDK.Common.Core
{
    public abstract class ServerPlugin : Plugin, IServerPlugin
    {
        private readonly ITimerCounter _processGenericMessageTimeCounter;
        private readonly ITimerCounter _processCoreTickTimeCounter;
        private readonly IPerformanceController _performanceController;
        protected readonly ITimer PluginTimer;

        protected ServerPlugin(IGalvazaContainer di, ILogger logger, IPubSubManager pubSubManager, IPerformanceController performanceController, ITimer timer = null) : base(di, logger, pubSubManager)
        {
            // An injected timer gets its callback pointed at BaseTimerTick, so it drives the same
            // tick path as a created one.
            if (timer != null)
                timer.Callback = BaseTimerTick;

            PluginTimer = timer ?? new GalvazaTimer(BaseTimerTick);

            _performanceController = performanceController;

            // Without a controller the counters stay null, and every use of them below is
            // null-conditional.
            if (_performanceController == null)
                return;

            _processGenericMessageTimeCounter = new TimerCounter(GetType().Name, "GenericMsgHandler");
            _processCoreTickTimeCounter = new TimerCounter(GetType().Name, "ServerPluginTimerTick");
        }

        protected override bool Starting()
        {
            _performanceController?.RegisterCounter(_processGenericMessageTimeCounter);
            _performanceController?.RegisterCounter(_processCoreTickTimeCounter);

            return true;
        }

        protected override void Stopping()
        {
            if (_processGenericMessageTimeCounter != null)
                _performanceController?.UnregisterCounter(_processGenericMessageTimeCounter.Key);

            if (_processCoreTickTimeCounter != null)
                _performanceController?.UnregisterCounter(_processCoreTickTimeCounter.Key);
        }

        public void ProcessGenericMessage(ISimpleNetworkMessage message)
        {
            _processGenericMessageTimeCounter?.Start();
            HandleProcessGenericMessage(message);
            _processGenericMessageTimeCounter?.Stop();
        }

        public virtual void CreateDefaultData()
        {
        }

        protected virtual void HandleProcessGenericMessage(ISimpleNetworkMessage message)
        {
        }

        private void BaseTimerTick(object state)
        {
            // The lock is held for the whole tick, so anything else taking StateLock waits until
            // PluginTimerTick returns.
            lock (StateLock)
            {
                // Prevent rules timer processing incoming requests
                if (CurrentState != ProcessState.Processing) 
                    return;

                _processCoreTickTimeCounter?.Start();

                PluginTimerTick();

                _processCoreTickTimeCounter?.Stop();
            }
        }

        protected virtual void PluginTimerTick()
        {

        }
    }
}
