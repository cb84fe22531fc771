/*
 * Turns comma-separated "$DVRDATA" and "$DVRCHANNEL" notification strings into sensor state, and
 * keeps the sensor's video channel list and current recording schedule in step with queries made
 * through the DVR object. InitializeFromUDPNotification compares each parsed field with the stored
 * state and raises SensorChanged when any of them differ. When the sensor configuration timestamp
 * changes, it rebuilds the channel list synchronously, and that rebuild queues a refresh of the
 * per-interval video index states. When the sensor is in mode 0 and either the mode or the
 * schedule timestamp changed, it queues UpdateScheduleList on the thread pool, which rebuilds the
 * schedule through ProcessIntervalData and then raises ScheduleChanged. The channel list is shared
 * with channel notifications under syncDVRChannels, and the updating flag stops the video index
 * refresh from running while a schedule rebuild is in progress.
 */
using System;
using System.Collections.Generic;
using System.Threading;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// Defines a DVR with sensor attributes
    /// </summary>
    public class DVRSensor : BaseElement
    {
        /// <summary>
        /// Minimum field count for a $DVRDATA notification; any shorter string is rejected with
        /// error 101. Indices 0 to 12 are always read, and index 14 is read only when the string
        /// has at least 15 fields.
        /// </summary>
        const short DVRDATA_EXPECTED_FIELDS = 14;
        /// <summary>
        /// Minimum field count for a $DVRCHANNEL notification; index 9 holds the video index used
        /// to match channels.
        /// </summary>
        const short DVRCHANNEL_EXPECTED_FIELDS = 13;

        /// <summary>
        /// Exact field count an interval configuration reply must have; with any other count,
        /// ProcessIntervalData leaves the caller's ScheduleData untouched.
        /// </summary>
        const short DVRSCHEDULE_INTERVAL_EXPECTED_FIELDS = 8;
        /// <summary>
        /// Minimum field count of an interval recording configuration reply; index 11 carries the
        /// per-video-index recording states, and fields 12 to 20 are read only when present.
        /// </summary>
        const short DVRSCHEDULE_CONFIGURATION_MINIMUM_EXPECTED_FIELDS = 12;

        // Video Index
        private const short NONE = -1;

        const short QUERY_EXPECTED_FIELDS = 3;
        const short QUERY_EXPECTED_OLD_FIELDS = 5;

        #region Property Variable Constants
        /// <summary>
        /// Name of Sensor Channels variable
        /// </summary>
        public const String PROPERTY_NAME_SENSOR_CHANNELS = "Channels";

        /// <summary>
        /// Name of Sensor Clip Channels variable
        /// </summary>
        public const String PROPERTY_NAME_SENSOR_CLIP_CHANNELS = "SensorClipChannels";

        /// <summary>
        /// Name of Sensor Backup Channels variable
        /// </summary>
        public const string PROPERTY_NAME_SENSOR_BACKUP_CHANNELS = "SensorBackupChannels";

        private const string IR_STR = "IR";
        private const string DLTV_STR = "DLTV";

        /// <summary>
        /// Name of Current Schedule variable
        /// </summary>
        public const String PROPERTY_NAME_CURRENT_SCHEDULE = "CurrentSchedule";

        /// <summary>
        /// Name of mode variable
        /// </summary>
        public const String PROPERTY_NAME_MODE = "Mode";

        /// <summary>
        /// Separates the fields of notifications and of the comma-separated replies returned by the
        /// DVR queries.
        /// </summary>
        private const char SEPARATOR_CHR = ',';
        /// <summary>
        /// Separates the per-video-index recording states inside field 11 of an interval recording
        /// configuration, as in "1|0|1".
        /// </summary>
        private const char INNER_SEPARATOR_CHR = '|';
        private const char DATE_SEPARATOR_CHR = '-';
        private const char TIME_SEPARATOR_CHR = ':';
        #endregion

        #region Sensor Variables
        private string serverId;
        private string serverName;
        private string ip;
        private short tcpPort;
        private short mode;
        private short isRecording;
        /// <summary>
        /// Stores field 4 of $DVRDATA; it is overwritten on every notification but is not part of
        /// the change comparison.
        /// </summary>
        private String timestamp;
        /// <summary>
        /// Field 12 of the last $DVRDATA; a different value triggers a schedule reload in mode 0.
        /// It starts as null, so the first notification always counts as a change.
        /// </summary>
        private string scheduleTimeStamp;
        /// <summary>
        /// Field 14 of the last $DVRDATA; a different value triggers a rebuild of the channel list.
        /// It is reset to empty when the video index query fails, so the next notification carrying
        /// field 14 counts as changed and retries the rebuild.
        /// </summary>
        private string sensorConfigTimeStamp;

        /// <summary>
        /// Holds all DVR channels of sensor
        /// </summary>
        private List<DVRChannel> sensorChannels;
        /// <summary>
        /// Guards the replacement of sensorChannels and the lookups and additions made while
        /// processing channel notifications.
        /// </summary>
        private object syncDVRChannels = new Object();

        #endregion


        #region Variables
        /// <summary>
        /// Flag to determine if configuration is being updated so as not to delay sensor update message.
        /// </summary>
        private bool updating;

        /// <summary>
        /// Holds the sensor configuration
        /// </summary>
        private DVRConfigData sensorConfiguration;

        /// <summary>
        /// Holds the current schedule
        /// </summary>
        private DVRSchedule currentSchedule;

        /// <summary>
        /// Source of every sensor, schedule and video configuration query; UpdateScheduleList skips
        /// its queries when this is null.
        /// </summary>
        private DVR dvr;

        #endregion

        #region Public Events

        /// <summary>
        /// The Sensor Changed Event to notify changes to the Sensor object
        /// </summary>
        public event EventHandler SensorChanged;

        /// <summary>
        /// The Sensor Configuration Changed Event to notify changes to the Sensor object
        /// </summary>
        public event EventHandler SensorConfigurationChanged;

        /// <summary>
        /// The Schedule Changed Event to notify changes to the Current Schedule
        /// </summary>
        public event EventHandler ScheduleChanged;

        /// <summary>
        /// The Channel Received Event is fired when a DVR Channel is received by a client
        /// </summary>
        public event EventHandler ChannelReceived;

        /// <summary>
        /// The Channel Removed Event is fired when a DVR Channel is removed 
        /// </summary>
        public event EventHandler ChannelRemoved;
        #endregion // Public Events

        #region Public Properties

        /// <summary>
        /// Gets or sets the server ID
        /// </summary>
        public string ServerId
        {
            get
            {
                return serverId;
            }
            set
            {
                serverId = value;
            }
        }

        /// <summary>
        /// Gets or sets the server Name
        /// </summary>
        public string ServerName
        {
            get
            {
                return serverName;
            }
            set
            {
                serverName = value;
            }
        }

        /// <summary>
        /// Gets or sets the IP address
        /// </summary>
        public string IP
        {
            get
            {
                return ip;
            }
            set
            {
                ip = value;
            }
        }


        /// <summary>
        /// Gets or sets the TCP port
        /// </summary>
        public short TCPPort
        {
            get
            {
                return tcpPort;
            }
            set
            {
                tcpPort = value;
            }
        }

        /// <summary>
        /// Gets or sets the sensor mode
        /// </summary>
        public short Mode
        {
            get
            {
                return mode;
            }
            set
            {
                mode = value;
                // The notification is raised on every assignment, even when the value is
                // unchanged; InitializeFromUDPNotification writes the field directly and so raises
                // nothing here.
                OnPropertyChanged(PROPERTY_NAME_MODE);
            }
        }

        /// <summary>
        /// Gets or sets the recording status
        /// </summary>
        public short IsRecording
        {
            get
            {
                return isRecording;
            }
            set
            {
                isRecording = value;
            }
        }

        /// <summary>
        /// Holds the sensor configuration
        /// </summary>
        public DVRConfigData SensorConfiguration
        {
            get
            {
                return sensorConfiguration;
            }
            set
            {
                sensorConfiguration = value;
            }
        }

        /// <summary>
        /// Holds all DVR channels of sensor
        /// </summary>
        public List<DVRChannel> SensorChannels
        {
            get
            {
                return sensorChannels;
            }
            set
            {
                // Reference comparison: assigning the same list instance again neither stores it
                // nor raises the change notification.
                if (sensorChannels == value)
                {
                    return;
                }

                sensorChannels = value;

                OnPropertyChanged(PROPERTY_NAME_SENSOR_CHANNELS);
            }
        }

        /// <summary>
        /// Holds the current schedule
        /// </summary>
        public DVRSchedule CurrentSchedule
        {
            get
            {
                return currentSchedule;
            }
            set
            {
                // Reference comparison, as for SensorChannels; UpdateScheduleList assigns the
                // field directly, so a schedule rebuild does not come through this setter.
                if (currentSchedule == value)
                {
                    return;
                }

                currentSchedule = value;

                OnPropertyChanged(PROPERTY_NAME_CURRENT_SCHEDULE);
            }
        }
        #endregion // Public Variables

        #region Constructors/Destructors

        /// <summary>
        /// Initializes a new instance of the DVRSensor class.
        /// </summary>
        /// <param name="dvr">Holds the corresponding DVR object</param>
        public DVRSensor(DVR dvr)
        {
            currentSchedule = null;
            updating = false;

            this.dvr = dvr;

            sensorConfiguration = new DVRConfigData();
            sensorChannels = new List<DVRChannel>();

            // Any change reported by the base element is forwarded to listeners as SensorChanged.
            this.ElementChanged += new EventHandler(this.DVRSensor_ElementChanged);
        }
        #endregion Constructors/Destructors

        #region Event Handler Methods
        private void DVRSensor_ElementChanged(object sender, EventArgs e)
        {
            OnDVRSensorChanged();
        }
        #endregion // Event Handler Methods

        #region Overridden Methods

        /// <summary>
        /// Processes the $DVRDATA tag and populates data as received from beatbox in <code>$DVRDATA</code> instance
        /// </summary>
        /// <param name="udpNotification">The <code>$DVRDATA</code> sent by Beatbox Server</param>
        /// <exception cref="SDKException">If parameter received is not the <code>$DVRDATA</code> format. Error Code: 0x0065</exception>
        protected override void InitializeFromUDPNotification(string udpNotification)
        {
            // While Locked, the notification is ignored entirely: no fields change and no events
            // fire.
            if (Locked)
            {
                return;
            }

            // Active is false while the string is parsed and applied; it returns to true only at
            // the end, so it stays false if an exception leaves the method.
            Active = false;

            string[] dvrInvidualProperties = null;

            char[] delimiter = new char[] { SEPARATOR_CHR };

            dvrInvidualProperties = udpNotification.Split(delimiter);

            if ( dvrInvidualProperties == null )
            { 
                throw new SDKException( 101 );
            }

            // For example, a "$DVRDATA" string with 13 comma-separated parts fails here with error
            // 101 before any field is read.
            if (dvrInvidualProperties.Length < DVRDATA_EXPECTED_FIELDS)
            {
                throw new SDKException(101);
            }

            // Check if valid DVRDATA object
            if (dvrInvidualProperties[0] != "$DVRDATA")
            {
                throw new SDKException(101);
            }

            // Field map: 1 id, 2 health, 3 last BIT result, 4 timestamp, 5 server name, 6 server
            // id, 7 IP, 8 TCP port, 10 mode, 11 recording, 12 schedule timestamp, 14 sensor
            // configuration timestamp. A failed TryParse yields 0, so a malformed or out-of-range
            // value (such as 300 for the byte id) becomes 0 instead of throwing.
            byte id = 0;
            byte.TryParse(dvrInvidualProperties[1], System.Globalization.NumberStyles.Any,
                  SDK.Culture, out id);

            short heath = 0;
            short.TryParse(dvrInvidualProperties[2], System.Globalization.NumberStyles.Any,
                  SDK.Culture, out heath);

            short lastBit = 0;
            short.TryParse(dvrInvidualProperties[3], System.Globalization.NumberStyles.Any,
                 SDK.Culture, out lastBit);

            short tcpPort = 0;
            // Port is a short, so a value such as "50000" is out of range, fails to parse and is
            // stored as 0.
            short.TryParse(dvrInvidualProperties[8], System.Globalization.NumberStyles.Any,
                 SDK.Culture, out tcpPort);

            short mode = 0;
            short.TryParse(dvrInvidualProperties[10], System.Globalization.NumberStyles.Any, SDK.Culture, out mode);

            short isRecording = 0;
            short.TryParse(dvrInvidualProperties[11], System.Globalization.NumberStyles.Any, SDK.Culture, out isRecording);

            // Compares the parsed values with the stored ones before they are overwritten. Because
            // serverName starts as null and Equals(null) is false, the first notification always
            // counts as changed. The timestamps are not part of this comparison.
            bool changed = (this.Id != id) || (this.Health != heath) || (this.LastBITResult != lastBit) || this.isRecording != isRecording ||
                 !dvrInvidualProperties[5].Equals(this.serverName) || !dvrInvidualProperties[6].Equals(this.serverId) ||
                 !dvrInvidualProperties[7].Equals(this.ip) || this.tcpPort != tcpPort || this.mode != mode;
            // Must be computed before this.mode is overwritten below, or it would always be false.
            bool modeChanged = this.mode != mode;
            bool configChanged = this.scheduleTimeStamp != dvrInvidualProperties[12];
            bool sensorConfigChanged = false;

            // The sensor configuration timestamp is optional; a notification with exactly 14
            // fields (indices 0 to 13) never triggers a channel list rebuild.
            if (dvrInvidualProperties.Length >= 15)
            {
                sensorConfigChanged = this.sensorConfigTimeStamp != dvrInvidualProperties[14];
            }

            //DVR assigned to client
            this.Id = id;
            this.Health = heath;
            this.LastBITResult = lastBit;
            this.serverName = dvrInvidualProperties[5];
            this.serverId = dvrInvidualProperties[6]; 
            this.ip = dvrInvidualProperties[7];
            this.tcpPort = tcpPort;
            this.timestamp = dvrInvidualProperties[4];
            this.mode = mode;
            this.isRecording = isRecording;

            if (configChanged)
            {
                this.scheduleTimeStamp = dvrInvidualProperties[12];
            }

            if (sensorConfigChanged)
            {
                this.sensorConfigTimeStamp = dvrInvidualProperties[14];
            }

            // Notify listeners
            if (changed)
            {
                // Raised synchronously on the thread that delivered the notification, while Active
                // is still false.
                OnDVRSensorChanged();
            }

            if (sensorConfigChanged)
            {
                // Runs synchronously and makes one DVR query per video index before Active is
                // restored.
                UpdateVideoChannelsList();
            }

            // The schedule is only reloaded in mode 0, and only when the mode has just changed or
            // the schedule timestamp moved. The work is queued to the thread pool so that
            // processing this notification does not wait on the interval queries.
            if (this.mode == 0 && (modeChanged || configChanged))
            {
                ThreadPool.QueueUserWorkItem(new WaitCallback(this.UpdateScheduleList));
            }

            Active = true;

        }

        /// <summary>
        /// Processes a DVR Channel beat notification
        /// </summary>
        /// <param name="udpNotification">The Notification String</param>
        public void ProcessDVRChannelUDPNotification(string udpNotification)
        {
            // Locked notifications are dropped without touching the channel list.
            if (Locked)
            {
                return;
            }
            Active = false;

            string[] elements = null;
            bool receivedNewChannel = false;

            char[] delimiter = new char[] { SEPARATOR_CHR };

            elements = udpNotification.Split(delimiter);

            if (elements == null)
            {
                throw new SDKException(101);
            }

            if (elements.Length < DVRCHANNEL_EXPECTED_FIELDS)
            {
                throw new SDKException(101);
            }
            
            if (elements[0] != "$DVRCHANNEL")
            {
                throw new SDKException(101);
            }
 
            // Held while the list is created, searched and extended, and released before
            // ChannelReceived is raised.
            lock (syncDVRChannels)
            {
                // Keep track of Channels
                if (sensorChannels == null)
                {
                    sensorChannels = new List<DVRChannel>();
                }

                // Field 9 is the video index; int.Parse throws on a non-numeric value, in which
                // case Active stays false.
                int videoId = int.Parse(elements[9]);
                // A negative video index such as -1 matches no channel and is ignored.
                if (videoId > NONE)
                {
                    // Are we already tracking this channel?
                    int index = sensorChannels.FindIndex(delegate(DVRChannel e)
                    {
                        return (videoId == e.VideoId);
                    });
                    if (index == NONE)
                    {
                        // Create a new DVRChannel
                        DVRChannel channel = new DVRChannel();
                        channel.Active = true;
                        // The new channel receives the raw notification string, and its
                        // ElementChanged subscription lets health 3 remove it from the list later.
                        channel.LastUDPNotification = udpNotification;
                        channel.ElementChanged += new EventHandler(this.DVRChannel_ElementChanged);
                        sensorChannels.Add(channel);

                        receivedNewChannel = true;
                    }
                    else
                    {
                        // Update notification
                        DVRChannel dvrChannel = sensorChannels[index];
                        // A channel that is already tracked only receives the newer notification;
                        // no event is raised for it.
                        dvrChannel.LastUDPNotification = udpNotification;
                    }
                }
            } // sync

            // Notify Application
            if (receivedNewChannel)
            {
                // Raised only for a previously unknown video index, after the lock has been
                // released.
                OnChannelReceived();
            }
            Active = true;
        }

        #endregion // Overridden Methods

        #region Public Event Methods

        /// <summary>
        /// Called when SensorChanged event is fired
        /// </summary>
        protected virtual void OnDVRSensorChanged()
        {
            // Notify listeners of changes
            EventHandler h = SensorChanged;
            // The handler is copied to a local first, so an unsubscribe between the null check and
            // the call cannot cause a null invocation.
            if (h == null)
            {
                return;
            }

            h(this, new EventArgs());
        }

        /// <summary>
        /// Called when the Sensor Configuration is received
        /// </summary>
        protected virtual void OnDVRSensorConfigurationChanged()
        {
            // Notify when DVR configuration is fired
            EventHandler h = SensorConfigurationChanged;
            if (h == null)
            {
                return;
            }

            h(this, new EventArgs());
        }

        /// <summary>
        /// Requests an update of the schedule list
        /// </summary>
        public void UpdateScheduleList()
        {
            // Returns immediately; the rebuilt schedule becomes available when ScheduleChanged
            // fires from the thread pool.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.UpdateScheduleList));
        }

        /// <summary>
        /// Notifies the client that the channel was removed
        /// </summary>
        protected virtual void OnChannelRemoved()
        {
            // Notify listeners of changes
            EventHandler h = ChannelRemoved;
            if (h == null)
            {
                return;
            }

            h(this, new EventArgs());
        }

        /// <summary>
        /// Notifies the client that a channel was received
        /// </summary>
        protected virtual void OnChannelReceived()
        {
            // Notify listeners of changes
            EventHandler h = ChannelReceived;
            if (h == null)
            {
                return;
            }

            h(this, new EventArgs());
        }

        /// <summary>
        /// Notifies the client that a schedule was changed
        /// </summary>
        protected virtual void OnScheduleChanged()
        {
            // Notify listeners of changes
            EventHandler h = this.ScheduleChanged;
            if (h == null)
            {
                return;
            }

            h(this, new EventArgs());
        }
        #endregion // Public Event Methods

        #region Event Methods

        /// <summary>
        /// Event handler for DVRChannel ElementChanged event. Method removes 
        ///     the channel if it is shutting down
        /// </summary>
        /// <param name="sender">The DVRChannel that has changed</param>
        /// <param name="e">Event data</param>
        private void DVRChannel_ElementChanged(object sender, EventArgs e)
        {
            // Only DVRChannel senders are handled; anything else is ignored.
            if ((sender == null) || !(sender is DVRChannel))
            {
                return;
            }

            if (sensorChannels == null)
            {
                return;
            }

            lock (sensorChannels)
            {
                DVRChannel channel = (DVRChannel)sender;
                // Health 3 is the only value that removes a channel; every other change is
                // ignored.
                if (channel.Health != 3)
                {
                    return;
                }

                // Only Remove the channel, The channel will in time Delete itself
                sensorChannels.Remove(channel);
                // Raised while the list lock is still held.
                OnChannelRemoved();

            } // sync
        }

        /// <summary>
        /// Thread pool callback that rebuilds the schedule. It drops intervals the DVR no longer
        /// lists, adds or refreshes every listed interval, publishes the result in currentSchedule
        /// and raises ScheduleChanged. The argument is unused.
        /// </summary>
        private void UpdateScheduleList(object o)
        {
            // Starts from the current schedule instance, so existing ScheduleData entries and
            // their subscriptions are reused and that instance is modified in place.
            DVRSchedule schedule = this.currentSchedule;
            ScheduleData data = null;
            String value = String.Empty;
            short interval = 0;
            char[] delimiter = new char[] { SEPARATOR_CHR };

            // While this is true, UpdateVideoIndexes returns without doing anything; it is cleared
            // only after the new schedule has been published.
            this.updating = true;
            try
            {
                // Serialises rebuilds that are queued both from notifications and from the public
                // UpdateScheduleList.
                lock (this)
                {

                    if (schedule == null)
                    {
                        schedule = new DVRSchedule();
                    }

                    // Check if the schedule needs to be created
                    if (schedule.DVRScheduleData == null)
                    {
                        schedule.DVRScheduleData = new List<ScheduleData>();
                        schedule.DVRScheduleData.Clear();
                    }

                    // Without a DVR, the schedule is published as it stands and ScheduleChanged
                    // still fires.
                    if (dvr != null)
                    {
                        // Obtein the number of intervals for the sensor
                        dvr.SensorSchdIntervalListGet(this.Id, ref value);
                        // The reply is a comma-separated list of interval ids, such as "1,2,4".
                        // Empty entries are dropped, so an empty reply yields no ids and every
                        // existing entry is removed below.
                        string[] schedIntervals = value.Split(delimiter, StringSplitOptions.RemoveEmptyEntries);

                        // Remove any missing intervals
                        while (schedule.DVRScheduleData.Count > 0)
                        {
                            ScheduleData schdData = null;
                            foreach (ScheduleData item in schedule.DVRScheduleData)
                            {
                                bool found = false;
                                for (int i = 0; i < schedIntervals.Length; i++)
                                {
                                    short intervalId = -1;

                                    // The initial -1 does not survive a failed parse: TryParse
                                    // sets 0, so an unparseable id matches an entry whose Interval
                                    // is 0.
                                    short.TryParse(schedIntervals[i], out intervalId);
                                    if (item.Interval == intervalId)
                                    {
                                        found = true;
                                    }
                                }
                                if (!found)
                                {
                                    schdData = item;
                                    break;
                                }
                            }

                            if (schdData == null)
                            {
                                break;
                            }

                            schedule.DVRScheduleData.Remove(schdData);
                        }

                        // Obtain the specific details for each interval
                        for (int i = 0; i < schedIntervals.Length; i++)
                        {
                            interval = -1;
                            // As above, an unparseable id becomes 0 rather than -1.
                            short.TryParse(schedIntervals[i], out interval);

                            int index = schedule.DVRScheduleData.FindIndex(delegate(ScheduleData e)
                            {
                                return (e.Interval == interval);
                            });

                            if ((index == NONE) && (data == null))
                            {
                                ScheduleData schdData = new ScheduleData();
                                // ProcessIntervalData swaps in a newly parsed object when the
                                // interval reply has the expected 8 fields; otherwise the empty
                                // ScheduleData created above is added as it is.
                                ProcessIntervalData(interval, ref schdData);
                                schdData.IntervalPropertyChanged += new EventHandler(scheduleData_IntervalPropertyChanged);

                                schedule.DVRScheduleData.Add(schdData);
                                data = null;
                            }
                            else if (index != NONE)
                            {
                                ScheduleData schdData = schedule.DVRScheduleData[index];
                                ProcessIntervalData(interval, ref schdData);
                                // Removing the handler before adding it keeps exactly one
                                // subscription when ProcessIntervalData hands back the same
                                // object.
                                schdData.IntervalPropertyChanged -= this.scheduleData_IntervalPropertyChanged;
                                schdData.IntervalPropertyChanged += new EventHandler(scheduleData_IntervalPropertyChanged);
                                // Written back because ProcessIntervalData may have replaced the
                                // object held at this index.
                                schedule.DVRScheduleData[index] = schdData;
                            }
                        }
                    }
                } // sync
            }
            catch (Exception ex)
            {
                // Error 614 keeps whatever was built before the exception. Any other exception
                // sets the schedule to null, so currentSchedule becomes null and ScheduleChanged
                // still fires.
                if (ex is SDKException && ((SDKException)ex).ErrorCode == 614)
                {
                    // Do not treat this as a fault condition, 
                    // the ScheduleChanged event will still fire as it would normally;
                }
                else
                {
                    schedule = null;
                }
            }

            // Assigned to the field directly, so the CurrentSchedule property-change notification
            // is not raised; ScheduleChanged is the only signal.
            currentSchedule = schedule;
            this.updating = false;

            try
            {
                // Exceptions thrown by handlers are swallowed, since this runs on a thread pool
                // thread where an unhandled exception would end the process.
                OnScheduleChanged();
            }
            catch
            {
            }
        }

        /// <summary>
        /// Re-queries an interval from the DVR when its ScheduleData reports a change, and stores
        /// the result at the matching position in currentSchedule.DVRScheduleData. Requires
        /// currentSchedule to be non-null.
        /// </summary>
        private void scheduleData_IntervalPropertyChanged(object sender, EventArgs e)
        {
            if ((sender == null) || !(sender is ScheduleData))
            {
                return;
            }

            // Update the ScheduleData object
            ScheduleData interval = sender as ScheduleData;
            int index = this.currentSchedule.DVRScheduleData.FindIndex(delegate(ScheduleData schdData)
            {
                return (schdData.Interval == interval.Interval);
            });

            // An interval that is no longer in the current schedule is ignored.
            if (index == NONE)
            {
                return;
            }

            // If the reply parses, interval now refers to the new object, which is then subscribed
            // and stored at the same index.
            this.ProcessIntervalData(this.currentSchedule.DVRScheduleData[index].Interval, ref interval);
            interval.IntervalPropertyChanged -= this.scheduleData_IntervalPropertyChanged;
            interval.IntervalPropertyChanged += new EventHandler(scheduleData_IntervalPropertyChanged);
            this.currentSchedule.DVRScheduleData[index] = interval;
        }

        /// <summary>
        /// Fetches an interval's timing and recording configuration from the DVR and, through the
        /// ref parameter, replaces data with a newly built ScheduleData. Timing fields: 0 id, 1
        /// name, 2 start day, 3 start hour, 4 start minute, 5 end day, 6 end hour, 7 end minute.
        /// </summary>
        private void ProcessIntervalData(short intervalIndex, ref ScheduleData data)
        {
            char[] delimiter = new char[] { SEPARATOR_CHR };
            string dvrSchdRawIntervals = String.Empty;
            string dvrSchdRawIntervalRecord = String.Empty;

            short id = 0;
            short day = 0;
            short endDay = 0;
            short startHour = 0;
            short startMin = 0;
            short endHour = 0;
            short endMin = 0;
            DVRConfigData config = null;

            dvr.SensorSchdIntervalConfigGet(Id, intervalIndex, ref dvrSchdRawIntervals);
            dvr.SensorSchdIntervalRecConfigGet(Id, intervalIndex, ref dvrSchdRawIntervalRecord);

            string[] intervalData = dvrSchdRawIntervals.Split(delimiter);
            string[] intervalRecordData = dvrSchdRawIntervalRecord.Split(delimiter);

            // Parse the Interval Config
            if (intervalData.Length != DVRSCHEDULE_INTERVAL_EXPECTED_FIELDS)
            {
                // The caller's object is left unchanged if the timing reply does not have exactly
                // 8 fields.
                return;
            }

            // The caller's reference is replaced here, so the caller sees a different instance
            // from this point on.
            data = new ScheduleData();
            data.SensorID = Id;

            short.TryParse(intervalData[0], out id);
            short.TryParse(intervalData[2], out day);
            short.TryParse(intervalData[3], out startHour);
            short.TryParse(intervalData[4], out startMin);
            short.TryParse(intervalData[5], out endDay);
            short.TryParse(intervalData[6], out endHour);
            short.TryParse(intervalData[7], out endMin);

            data.Interval = id;
            data.Name = intervalData[1];
            data.StartHour = startHour;
            data.StartMinute = startMin;
            data.EndHour = endHour;
            data.EndMinute = endMin;

            // A start day of 0 means the whole week, stored as days 0 to 6, and the end day field
            // is ignored. Other days are shifted down by one: a start of 1 and an end of 5 become
            // 0 to 4.
            if (day == 0)
            {
                data.StartDay = day;
                data.EndDay = 6;
            }
            else
            {
                data.StartDay = (short)(day - 1);
                data.EndDay = (short)(endDay - 1);
            }

            // Parse the Configuration Data
            if (intervalRecordData.Length < DVRSCHEDULE_CONFIGURATION_MINIMUM_EXPECTED_FIELDS)
            {
                // With fewer than 12 recording fields, Configuration is set to null.
                data.Configuration = config;
                return;
            }

            config = new DVRConfigData();

            short raw = -1;
            short alarms = -1;
            short thgData = -1;
            short metadataIR = -1;
            short metadataVideo = -1;
            short metadataDLTV = -1;
            short metadataGEO = -1;
            short metadataPT = -1;
            short periodicSnapshot = -1;
            int snapshotFrequency = -1;
            short alarmsSnapshot = -1;
            short alarmGuardTime = -1;
            short scanListSnapshot = -1;
            short scanListFrequency = -1;
            short alarmSnapshotMode = -1;
            short periodicSnapshotMode = -1;
            short scanListSnapshotMode = -1;
            short alarmSnapshotInterval = -1;
            short scanListSnapshotGuardTime = -1;

            // Recording field map: 1 raw, 2 THG data, 3 alarms, 4 video metadata, 5 IR, 6 DLTV, 7
            // GEO, 8 PT, 9 periodic snapshot, 10 snapshot frequency, 11 video index states; field
            // 0 is not read. A failed parse yields 0, not the initial -1.
            short.TryParse(intervalRecordData[1], out raw);
            short.TryParse(intervalRecordData[3], out alarms);
            short.TryParse(intervalRecordData[2], out thgData);
            short.TryParse(intervalRecordData[5], out metadataIR);
            short.TryParse(intervalRecordData[4], out metadataVideo);
            short.TryParse(intervalRecordData[6], out metadataDLTV);
            short.TryParse(intervalRecordData[7], out metadataGEO);
            short.TryParse(intervalRecordData[8], out metadataPT);
            short.TryParse(intervalRecordData[9], out periodicSnapshot);
            int.TryParse(intervalRecordData[10], out snapshotFrequency);

            // Each flag is true only for the exact value 1, so 0, 2 or an unparseable field all
            // give false.
            config.Alarms = (alarms == 1);
            config.Raw = (raw == 1);
            config.THGData = (thgData == 1);
            config.MetadataVideo = (metadataVideo == 1);
            config.MetadataGEO = (metadataGEO == 1);
            config.MetadataPT = (metadataPT == 1);
            config.MetadataIR = (metadataIR == 1);
            config.MetadataDLTV = (metadataDLTV == 1);
            config.PeriodicSnapshot = (periodicSnapshot == 1);
            config.SnapshotFrequency = snapshotFrequency;

            this.VideoIndicesConfig(intervalRecordData[11], ref config);

            // More Parse the Configuration Data
            if (intervalRecordData.Length >= 14)
            {
                short.TryParse(intervalRecordData[12], out alarmsSnapshot);
                short.TryParse(intervalRecordData[13], out alarmGuardTime);

                config.AlarmsSnapshot = (alarmsSnapshot == 1);
                // Field 13, the alarm guard time, is stored in AlarmsTaken.
                config.AlarmsTaken = alarmGuardTime;
            }

            if (intervalRecordData.Length >= 16)
            {
                short.TryParse(intervalRecordData[14], out scanListSnapshot);
                short.TryParse(intervalRecordData[15], out scanListFrequency);

                config.ScanListSnapshot = (scanListSnapshot == 1);
                config.ScanListFrequency = scanListFrequency;
            }

            if (intervalRecordData.Length >= 17)
            {
                short.TryParse(intervalRecordData[16], out alarmSnapshotMode);
                config.AlarmSnapshotMode = alarmSnapshotMode;
            }

            if (intervalRecordData.Length >= 18)
            {
                short.TryParse(intervalRecordData[17], out alarmSnapshotInterval);
                config.AlarmSnapshotInterval = alarmSnapshotInterval;
            }

            if (intervalRecordData.Length >= 19)
            {
                short.TryParse(intervalRecordData[18], out periodicSnapshotMode);
                config.PeriodicSnapshotMode = periodicSnapshotMode;
            }

            if (intervalRecordData.Length >= 20)
            {
                short.TryParse(intervalRecordData[19], out scanListSnapshotMode);
                config.ScanListSnapshotMode = scanListSnapshotMode;
            }

            if (intervalRecordData.Length >= 21)
            {
                short.TryParse(intervalRecordData[20], out scanListSnapshotGuardTime);
                config.ScanListSnapshotGuardTime = scanListSnapshotGuardTime;
            }


            data.Configuration = config;
        }

        #endregion // Event Methods

        #region Some helpper functions

        /// <summary>
        /// Replaces the channel list with one built from the DVR's video index list: one channel
        /// per parseable index whose details query succeeds. Called synchronously from
        /// InitializeFromUDPNotification.
        /// </summary>
        private void UpdateVideoChannelsList()
        {
            List< DVRChannel > channels = null;
            string indices = string.Empty;

            try
            {
                dvr.SensorRecConfigVideoIndexGet(this.Id, ref indices);
            }
            catch (SDKException)
            {
                // On failure the timestamp is cleared, so the next $DVRDATA that carries field 14
                // counts as changed and the rebuild is tried again.
                indices = string.Empty;
                this.sensorConfigTimeStamp = string.Empty;
            }
            
            // With no indices, channels stays null and sensorChannels becomes null below.
            if (indices != string.Empty)
            {
                // Obtain the content of the available Video Channels
                string[] videoChannels = indices.Split(new char[] { SEPARATOR_CHR }, StringSplitOptions.RemoveEmptyEntries);
                channels = new List<DVRChannel>();

                foreach (string index in videoChannels)
                {
                    DVRChannel channel = new DVRChannel();
                    short videoId = NONE;
                    // Entries that do not parse as a short are skipped.
                    if (short.TryParse(index, out videoId))
                    {
                        short enabled = NONE;
                        short deviceId = NONE;
                        short channelId = NONE;
                        short deviceType = NONE;

                        try
                        {
                            this.dvr.SensorRecConfigVideoGet(this.Id, videoId, ref enabled, ref channelId, ref deviceType, ref deviceId);
                        }
                        catch(SDKException)
                        {
                            enabled = NONE;
                            deviceId = NONE;
                            channelId = NONE;
                            deviceType = NONE;
                        }

                        // An index whose details query threw keeps enabled at NONE and is left out
                        // of the list.
                        if (enabled != NONE)
                        {
                            // The casts to byte keep only the low 8 bits, so a video id of 300
                            // becomes 44.
                            channel.VideoId = (byte)videoId;
                            channel.Enabled = (enabled == 1);
                            channel.Id = (byte)channelId;
                            channel.DeviceType = deviceType;
                            channel.DeviceId = deviceId;

                            channels.Add(channel);
                        }
                    }
                }

                // Queued so that the schedule intervals pick up the current video index states.
                ThreadPool.QueueUserWorkItem(new WaitCallback(this.UpdateVideoIndexes));
            }

            lock (syncDVRChannels)
            {
                // The whole list is replaced, including channels added by channel notifications;
                // channels built here carry no ElementChanged subscription, so a health change
                // does not remove them.
                sensorChannels = channels;
            }

            // The configuration event fires only when Health is 0.
            if (Health == 0)
            {
                this.OnDVRSensorConfigurationChanged();
            }
        }

        private void UpdateVideoIndexes(object o)
        {
            // Skipped when there is no schedule, while UpdateScheduleList is rebuilding it, or
            // outside mode 0.
            if (this.currentSchedule == null || this.updating || this.mode != 0)
            {
                return;
            }

            foreach (ScheduleData item in this.currentSchedule.DVRScheduleData)
            {
                DVRConfigData config = item.Configuration;
                string rawRecordingValue = string.Empty;

                try
                {
                    dvr.SensorSchdIntervalRecConfigGet(Id, item.Interval, ref rawRecordingValue);
                    string[] recordingData = rawRecordingValue.Split(new char[] { SEPARATOR_CHR });
                    // Intervals without a configuration, or whose reply has fewer than 12 fields,
                    // are left as they are.
                    if (config != null && recordingData.Length >= DVRSCHEDULE_CONFIGURATION_MINIMUM_EXPECTED_FIELDS)
                    {
                        // Only the video index states of the existing configuration are refreshed;
                        // the other settings stay as they were.
                        this.VideoIndicesConfig(recordingData[11], ref config);
                        item.Configuration = config;
                    }
                }
                catch (SDKException)
                {
                }

            }
        }

        /// <summary>
        /// Replaces VideoIndexes with one flag per numeric state, true only for 1; "1|0|1" gives
        /// true, false, true. Empty and non-numeric segments are dropped, so later positions shift:
        /// "1|x|0" gives true, false. VideoIndexes must not be null.
        /// </summary>
        private void VideoIndicesConfig(string videoConfigString, ref DVRConfigData intervalConfig)
        {
            string[] videoRecStates = videoConfigString.Split(new char[] { INNER_SEPARATOR_CHR }, StringSplitOptions.RemoveEmptyEntries);
            intervalConfig.VideoIndexes.Clear();

            foreach (string state in videoRecStates)
            {
                short recState = -1;

                if (short.TryParse(state, out recState))
                {
                    intervalConfig.VideoIndexes.Add(recState == 1);
                }
            }
        }

        private short GetDeviceTypeFromString(string value)
        {
            short type = NONE;
            switch (value)
            {
                case IR_STR:
                    type = 5;
                    break;

                case DLTV_STR:
                    type = 4;
                    break;
            }

            return type;
        }
        #endregion
    }
}
