/*
 * Describes one schedule entry: a name, a sensor id, an interval value, start and end
 * day/hour/minute, and a DVR configuration. Setting a property raises nothing. Subscribers to
 * IntervalPropertyChanged hear about changes only when a caller invokes UpdateValues after its
 * edits. The copy constructor duplicates an entry field by field and hands the configuration to
 * DVRConfigData's own constructor.
 */
using System;
using System.Xml.Schema;
using System.Xml.Serialization;

namespace VALVOBEX.Nexus.SDK
{
    public class ScheduleData
    {
        short interval;
        short sensorID;
        string name;
        short startDay;
        short startHour;
        short startMinute;
        short endDay;
        short endHour;
        short endMinute;
        DVRConfigData configuration;

        public ScheduleData()
        {
        }

        public event EventHandler IntervalPropertyChanged;

        /// <summary>
        /// Throws NullReferenceException if interval is null. The event's delegate is copied too,
        /// so the new object notifies the same subscribers as the source. Delegates are immutable,
        /// so later subscriptions on either object do not reach the other.
        /// </summary>
        public ScheduleData(ScheduleData interval)
        {
            this.configuration = new DVRConfigData(interval.configuration);
            this.interval = interval.interval;
            this.sensorID = interval.sensorID;
            this.name = interval.name;
            this.startDay = interval.startDay;
            this.startHour = interval.startHour;
            this.startMinute = interval.startMinute;
            this.endDay = interval.endDay;
            this.endHour = interval.endHour;
            this.endMinute = interval.endMinute;
            this.IntervalPropertyChanged = interval.IntervalPropertyChanged;
        }

        #region Fields
        public short Interval
        {
            get { return this.interval; }
            set { this.interval = value; }
        }
        public DVRConfigData Configuration
        {
            get { return this.configuration; }
            set { this.configuration = value; }
        }
        public short SensorID
        {
            get { return this.sensorID; }
            set { this.sensorID = value; }
        }
        public string Name
        {
            get { return this.name; }
            set { this.name = value; }
        }
        public short StartDay
        {
            get { return this.startDay; }
            set { this.startDay = value; }
        }
        public short StartHour
        {
            get { return this.startHour; }
            set { this.startHour = value; }
        }
        public short StartMinute
        {
            get { return this.startMinute; }
            set { this.startMinute = value; }
        }
        public short EndDay
        {
            get { return this.endDay; }
            set { this.endDay = value; }
        }
        public short EndHour
        {
            get { return this.endHour; }
            set { this.endHour = value; }
        }
        public short EndMinute
        {
            get { return this.endMinute; }
            set { this.endMinute = value; }
        }
        #endregion

        /// <summary>
        /// Virtual so subclasses can add work around the notification. The null-conditional call
        /// makes raising the event with no subscribers a no-op.
        /// </summary>
        protected virtual void OnIntervalPropertyChanged()
        {
            this.IntervalPropertyChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// The only public way to raise IntervalPropertyChanged; call it after changing properties.
        /// </summary>
        public void UpdateValues()
        {
            this.OnIntervalPropertyChanged();
        }
    }
}
