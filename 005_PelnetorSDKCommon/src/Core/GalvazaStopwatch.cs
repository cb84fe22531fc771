/*
 * Forwards every IGalvazaStopwatch member to one private Stopwatch, so starting, stopping and
 * reading all act on that instance.
 */
using System.Diagnostics;
using Pelnetor.SDK.Common.Interfaces;

namespace Pelnetor.SDK.Common.Core
{
    /// <summary>
    /// The IGalvazaStopwatch over System.Diagnostics.Stopwatch.
    /// </summary>
    public class GalvazaStopwatch : IGalvazaStopwatch
    {
        private readonly Stopwatch _stopwatch = new Stopwatch();

        public void Start() => _stopwatch.Start();

        public void Stop() => _stopwatch.Stop();

        public void Restart() => _stopwatch.Restart();

        /// <summary>
        /// These are Stopwatch ticks, at Stopwatch.Frequency per second, not TimeSpan ticks.
        /// </summary>
        public long ElapsedTicks => _stopwatch.ElapsedTicks;

        public long ElapsedMilliseconds => _stopwatch.ElapsedMilliseconds;
    }
}
