using System.Threading;
using ITimer = Pelnetor.SDK.Common.Interfaces.ITimer;

namespace Pelnetor.SDK.Common.Core
{
    public class GalvazaTimer : ITimer
    {
        // class level
        private Timer _timer;
        private object _state;
        private readonly object _callbackLock = new object();

        public GalvazaTimer()
        {
            // needs empty constructor for di
        }

        /// <summary>
        /// With the default dueTime and period of -1, the timer is created but never fires until
        /// Start is given real values.
        /// </summary>
        public GalvazaTimer(TimerCallback callback, object state = null, int dueTime = -1, int period = -1)
        {
            Callback = callback;
            _state = state;
            Start(dueTime, period);
        }

        /// <summary>
        /// Repeated calls reuse one Timer and only change its schedule; a dueTime of -1 keeps it
        /// idle.
        /// </summary>
        public bool Start(int dueTime, int period, object state = null)
        {
            if (state != null)
            {
                _state = state;
            }

            if (_timer == null)
            {
                //NOTE: Only create a new timer if there is not one setup already!!
                _timer = new Timer(ActualCallback, _state, dueTime, period);
            }

            // Return value: true if the timer was successfully updated; otherwise, false
            return _timer.Change(dueTime: dueTime, period: period);
        }

        /// <summary>
        /// Stop keeps the Timer so a later Start can resume it; only Dispose releases it.
        /// </summary>
        public void Stop()
        {
            // Change the timer period to Infinite
            _timer?.Change(-1, -1);
        }

        public TimerCallback Callback { get; set; }

        private void ActualCallback(object state)
        {
            // make sure that our callback does not happen while it's already running
            // this can only happen when the timer fires while our callback is still running
            if (!Monitor.TryEnter(_callbackLock)) return;
            try
            {
                // do not disable the timer or change it to burst mode
                // leave it running with the configured interval; ticks that
                // arrive while the callback is still running are skipped

                // execute the actual callback
                Callback?.Invoke(_state);
            }
            finally
            {
                Monitor.Exit(_callbackLock);
            }
        }

        public void Dispose()
        {
            _timer?.Dispose();
        }
    }
}
