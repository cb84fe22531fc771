using System;
using System.ComponentModel;
using System.IO;
using System.Linq;
using System.Timers;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// Base for monitored devices whose health decays on a timer when no status messages arrive.
    /// Property-change notices go through PropertyChanged, while ElementChanged fires here only
    /// when the timer lowers health.
    /// </summary>
    public abstract class BaseElement : INotifyPropertyChanged
    {
        public const string PROPERTY_NAME_ID = "Id";
        public const string PROPERTY_NAME_HEALTH = "Health";
        public const string PROPERTY_NAME_LAST_BIT_RESULT = "LastBITResult";
        public const string PROPERTY_NAME_LAST_UDPNOTIFICATION = "LastUDPNotification";
        public const string PROPERTY_NAME_LOCKED = "Locked";
        public const string PROPERTY_NAME_ACTIVE = "Active";
        public const string PROPERTY_NAME_REFRESH_TIMEOUT = "RefreshTimeout";

        private byte id;
        private short health;
        private short lastBitResult;
        private Boolean locked;
        private Timer updateTimer;
        private short refreshTimeout;
        private String lastUDPNotification;
        private StreamWriter streamWriterLog;
        private Boolean enableLog;
        private Boolean active;

        //For use when this NexusElement is build from a UDPNotification (Opcode = Heartbeat): this method, when implemented in derived classes,
        //will provide all necessary steps to initialize a new NexusElement from this notification. In other derived classes, this method can
        //be called when the associated property is changed : (ex : Volume = MixerStatusElement.LastUDPNotification) to update numerous fields
        //in one operation.
        protected abstract void InitializeFromUDPNotification(String udpNotification);

        internal event EventHandler ElementChanged;
        public event PropertyChangedEventHandler PropertyChanged;

        /// <summary>
        /// Initializes a new instance of the <see cref="BaseElement"/> class.
        /// </summary>
        public BaseElement(){
            refreshTimeout = 2;
            // Sets the field directly, so no notification is raised and no timer is touched during
            // construction.
            health = (int)DeviceStatus.Unavailable;
            locked = false;
            enableLog = false;
            active = false;
        }

        protected Boolean EnableLog
        {
            get { return enableLog; }
            set { enableLog = value; }
        }

        protected StreamWriter StreamWriterLog
        {
            get { return streamWriterLog; }
            set { streamWriterLog = value; }
        }

        public virtual Boolean Active
        {
            get { return active; }

            set
            {
                if (active == value)
                    return;

                ProcessActiveValue(value);
                OnPropertyChanged(PROPERTY_NAME_ACTIVE);
            }
        }

        public virtual String LastUDPNotification{
            get { return lastUDPNotification; }
            set{
                if (lastUDPNotification == value)
                    return;

                lastUDPNotification = value;
                OnPropertyChanged(PROPERTY_NAME_LAST_UDPNOTIFICATION);
                // Listeners are notified before the derived class parses the message, so they may
                // read fields that are not yet updated. An identical repeated string is ignored
                // and not re-parsed.
                InitializeFromUDPNotification(lastUDPNotification);
            }
        }

        /// <summary>
        /// Gets or sets a value indicating whether this <see cref="BaseElement"/> is locked.
        /// </summary>
        /// <value>
        ///   <c>true</c> if locked; otherwise, <c>false</c>.
        /// </value>
        public virtual Boolean Locked{
            get { return locked; }
            set{
                if (locked == value)
                    return;
                locked = value;
                OnPropertyChanged(PROPERTY_NAME_LOCKED);
            }
        }


        /// <summary>
        /// Gets or sets the refresh timeout.
        /// </summary>
        /// <value>
        /// The refresh timeout.
        /// </value>
        public virtual short RefreshTimeout{
            get { return refreshTimeout; }
            set{
                if (refreshTimeout == value)
                    return;
                
                ProcessRefreshTimeoutValue(value);
                OnPropertyChanged(PROPERTY_NAME_REFRESH_TIMEOUT);
            }
        }


        /// <summary>
        /// Gets or sets the identifier of this instance.
        /// </summary>
        /// <value>
        /// The identifier.
        /// </value>
        public virtual byte Id{
            get { return id; }
            set{
                if (id == value)
                    return;

                id = value;
                OnPropertyChanged(PROPERTY_NAME_ID);
            }
        }

        /// <summary>
        /// Gets or sets the health.
        /// </summary>
        /// <value>
        /// The health.
        /// </value>
        public virtual short Health{
            get { return health; }
            set{
                if (health != value){
                    health = value;
                    OnPropertyChanged(PROPERTY_NAME_HEALTH);
                }

                // Runs on every assignment, even an unchanged value, so each status update
                // restarts the countdown while the element is active.
                ProcessRefreshTimeoutValue(refreshTimeout);
            }
        }


        /// <summary>
        /// Gets or sets the last value returned from a BIT operation.
        /// </summary>
        /// <value>
        /// The last bit result.
        /// </value>
        public virtual short LastBITResult{
            get { return lastBitResult; }
            set{
                if (lastBitResult == value)
                    return;
                lastBitResult = value;
                OnPropertyChanged(PROPERTY_NAME_LAST_BIT_RESULT);
            }
        }


        /// <summary>
        /// Called when [property changed].
        /// </summary>
        /// <param name="name">The name.</param>
        protected virtual void OnPropertyChanged(String name)
        {
            PropertyChanged?.Invoke(this, new PropertyChangedEventArgs(name));
        }

        /// <summary>
        /// Called when [element changed].
        /// </summary>
        protected virtual void OnElementChanged()
        {
            ElementChanged?.Invoke(this, new EventArgs());
        }

        /// <summary>
        /// Processes the refresh timeout value.
        /// </summary>
        /// <param name="timeout">The timeout.</param>
        private void ProcessRefreshTimeoutValue(short timeout)
        {
            refreshTimeout = timeout;
            if (updateTimer != null && active)
            {
                updateTimer.Stop();
                // Interval is in milliseconds, so the default 2 gives 2000 ms. It must be
                // positive, because Timer.Interval throws for zero or negative values. A short
                // times 1000 cannot overflow an int.
                updateTimer.Interval = timeout * 1000;
                updateTimer.Start();
            }
        }

        /// <summary>
        /// Processes the active value.
        /// </summary>
        /// <param name="value">if set to <c>true</c> [value].</param>
        private void ProcessActiveValue(Boolean value)
        {
            active = value;

            if (value)
            {
                // The timer is created lazily on first activation, and its handler is attached
                // only once, so toggling Active never stacks handlers.
                if (updateTimer == null)
                {
                    updateTimer = new Timer();
                    updateTimer.Elapsed += UpdateTimer;
                }
                // Stopping first makes the new interval count from now rather than from the
                // previous start.
                updateTimer.Stop();
                updateTimer.Interval = refreshTimeout * 1000;
                updateTimer.Start();
            }
            else if (updateTimer != null)
                updateTimer.Stop();
        }

        /// <summary>
        /// Updates the timer.
        /// </summary>
        /// <param name="sender">The sender.</param>
        /// <param name="args">The <see cref="ElapsedEventArgs"/> instance containing the event data.</param>
        private void UpdateTimer(object sender, ElapsedEventArgs args)
        {
            Boolean statusChanged = false;

            // Logging happens only for Server instances that have a writer assigned.
            if (this is Server && StreamWriterLog != null)
            {
                // statusChanged is always false at this point.
                StreamWriterLog.WriteLine("[" + DateTime.Now.ToString() + "]" + ((Server)this).Name + " UpdateTimer In" + statusChanged.ToString());
            }
            updateTimer.Stop();
            updateTimer.Interval = RefreshTimeout * 1000;

            // Assigning Health inside these cases also calls ProcessRefreshTimeoutValue, which
            // restarts the timer.
            switch (Health){
                case (int)DeviceStatus.Ok:
                    Health = (int)DeviceStatus.Error;
                    if (this is Server && StreamWriterLog != null)
                    {
                        StreamWriterLog.WriteLine("[" + DateTime.Now.ToString() + "]" + ((Server)this).Name + " ok->Error");
                    }
                    statusChanged = true;
                    break;

                case (int)DeviceStatus.Busy:
                    Health = (int)DeviceStatus.Error;
                    if (this is Server && StreamWriterLog != null)
                    {
                        StreamWriterLog.WriteLine("[" + DateTime.Now.ToString() + "]" + ((Server)this).Name + " Busy->Error");
                    }
                    statusChanged = true;
                    break;

                case (int)DeviceStatus.Error:
                    Health = (int)DeviceStatus.Unavailable;
                    statusChanged = true;
                    if (this is Server && StreamWriterLog != null)
                    {
                        StreamWriterLog.WriteLine("[" + DateTime.Now.ToString() + "]" + ((Server)this).Name + " Error->Unavailable");
                    }
                    break;

                // Unavailable is the floor, so it is neither changed nor reported.
                case (int)DeviceStatus.Unavailable:
                    if (this is Server && StreamWriterLog != null)
                    {
                        StreamWriterLog.WriteLine("[" + DateTime.Now.ToString() + "]" + ((Server)this).Name + " Unavailable->Unavailable");
                    }
                    break;
            }

            if (statusChanged)
                OnElementChanged();

            // No restart is requested once Unavailable is reached, and a later Health assignment
            // restarts the countdown.
            if (Health != (int)DeviceStatus.Unavailable)
                updateTimer.Start();

            if (this is Server && StreamWriterLog != null)
            {
                StreamWriterLog.WriteLine("[" + DateTime.Now.ToString() + "]" + ((Server)this).Name + " UpdateTimer Out");
            }
        }
    }
}
