using System;
using System.Threading;

namespace Pelnetor.SDK.Common.General
{
    /// <summary>
    /// This object is intended for use as a local variable to allow the
    /// same thread to delay a task multiple times
    ///
    /// It calls a timer on each RunTask, allowing for repeated delays
    /// prior to the Task being run
    /// </summary>
    public class DelayedTask
    {
        private Timer _timer;
        private Action _taskToDelay;

        /// <summary>
        /// Call to add a delay before the Task is Run on a Background Thread
        /// </summary>
        public void RunTask(TimeSpan delay, Action taskToDelay)
        {
            // Each call replaces the action, so only the most recent one runs when the timer
            // fires.
            _taskToDelay = taskToDelay;
            if (_timer == null)
            {
                // The timer is created once and reused; its callback runs on a thread-pool thread.
                _timer = new Timer(state =>
                {
                    _taskToDelay();
                });
            }
            // An infinite period makes this a single run, and each call restarts the delay.
            _timer.Change(dueTime: delay, period: Timeout.InfiniteTimeSpan);
        }

        /// <summary>
        /// Stops a delayed task from running
        /// </summary>
        public void Cancel()
        {
            // Does nothing before the first RunTask, because no timer exists yet.
            _timer?.Change(dueTime: Timeout.InfiniteTimeSpan, period: Timeout.InfiniteTimeSpan);
        }
    }
}
