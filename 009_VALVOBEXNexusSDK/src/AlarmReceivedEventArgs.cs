/*
 * Event data for a received alarm that also carries a previous alarm, which a caller may supply or
 * replace through Previous.
 */
using System;

namespace VALVOBEX.Nexus.SDK
{
    public class AlarmReceivedEventArgs : EventArgs
    {
        private Alarm alarm;
        private Alarm previous;

        public AlarmReceivedEventArgs(Alarm alarm)
        {
            this.alarm = alarm;
            // With no previous alarm given, Previous starts as a fresh default Alarm rather than
            // null.
            previous = new Alarm();
        }

        public AlarmReceivedEventArgs(Alarm alarm, Alarm previous)
        {
            this.alarm = alarm;
            this.previous = previous;
        }

        public Alarm Alarm
        {
            get { return alarm; }
        }
        public Alarm Previous
        {
            get { return previous; }
            set { previous = value; }
        }
    }
}
