/*
 * Times a section of work with a stopwatch: Start restarts it, and Stop halts it and records the
 * elapsed stopwatch ticks as one sample. PerformanceCounterResult later divides those ticks by
 * Stopwatch.Frequency to get milliseconds.
 */
using Pelnetor.SDK.Common.Interfaces;
using Pelnetor.SDK.Interfaces.Interfaces;

namespace Pelnetor.SDK.Common.Core.Performance
{
    public class TimerCounter : PerformanceCounter, ITimerCounter
    {
        private readonly IGalvazaStopwatch _timer;

        /// <summary>
        /// Creates its own GalvazaStopwatch; the other constructor accepts one from the caller.
        /// </summary>
        public TimerCounter(string grouping, string description, int queueLimit = 10, int decayTime = 1000) :
            this(grouping, description, new GalvazaStopwatch(), queueLimit, decayTime) { }

        public TimerCounter(string grouping, string description, IGalvazaStopwatch timer,int queueLimit = 10, int decayTime = 1000) : base(grouping, description, queueLimit, decayTime)
        {
            _timer = timer;
        }

        public void Start()
        {
            _timer.Restart();
        }

        public void Stop()
        {
            _timer.Stop();
            LastValue = _timer.ElapsedTicks;
        }
    }
}
