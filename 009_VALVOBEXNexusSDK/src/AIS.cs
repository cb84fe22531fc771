/*
 * Represents one AIS device reached through a Server. It parses the device's UDP status and track
 * notifications, keeps the current tracks, a track history, the areas and the guard zones, and
 * turns alarm notifications into AlarmReceived events. Track reports are staged as packets arrive
 * and are published when a packet with sequence 1 opens the next batch; the history is then
 * extended and tracks that newly entered alarm are reported. Areas and guard zones are re-read
 * over TCP at construction, on reconnection, and when a status notification carries a new areas
 * timestamp. Most other public methods send one command over the server's TCP socket and throw
 * SDKException when the device reports failure.
 */
namespace VALVOBEX.Nexus.SDK
{
    using System;
    using System.Collections.Generic;
    using System.Threading;

    /// <summary>
    /// AIS (Automatic Identification System) device.
    /// </summary>
    public class AIS : Device
    {
        #region Constants

        /// <summary>
        /// LastAreasUpdate property name
        /// </summary>
        public const string PROPERTY_NAME_LAST_AREAS_UPDATE = "LastAreasUpdate";

        /// <summary>
        /// Areas property name
        /// </summary>
        public const string PROPERTY_NAME_AREAS = "Areas";

        /// <summary>
        /// GuardZones property name
        /// </summary>
        public const string PROPERTY_NAME_GUARD_ZONES = "GuardZones";

        /// <summary>
        /// Server property name
        /// </summary>
        public const string PROPERTY_NAME_SERVER = "Server";

        /// <summary>
        /// TracksHistory property name
        /// </summary>
        public const string PROPERTY_NAME_TRACKS_HISTORY = "TracksHistory";

        /// <summary>
        /// NumberOfTracks property name
        /// </summary>
        public const string PROPERTY_NAME_NUMBER_OF_TRACKS = "NumberOfTracks";

        /// <summary>
        /// RangeMax property name
        /// </summary>
        public const string PROPERTY_NAME_RANGE_MAX = "RangeMax";

        /// <summary>
        /// ThresholdVelocityMin property name
        /// </summary>
        public const string PROPERTY_NAME_THRESHOLD_VELOCITY_MIN = "ThresholdVelocityMin";

        /// <summary>
        /// ThresholdVelocityMax property name
        /// </summary>
        public const string PROPERTY_NAME_THRESHOLD_VELOCITY_MAX = "ThresholdVelocityMax";

        /// <summary>
        /// Mode property name
        /// </summary>
        public const string PROPERTY_NAME_MODE = "Mode";

        /// <summary>
        /// Tracks property name
        /// </summary>
        public const string PROPERTY_NAME_TRACKS = "Tracks";

        /// <summary>
        /// MMSI property name
        /// </summary>
        public const string PROPERTY_NAME_MMSI = "MMSI";
        #endregion

        #region Members
        /// <summary>
        /// AIS expected fields for UDP message
        /// </summary>
        private const short EXPECTED_FIELDS = 11;

        /// <summary>
        /// Track report expected fields for UDP message
        /// </summary>
        private const short TRACK_EXPECTED_FIELDS = 26;

        /// <summary>
        /// Track header expected fields for UDP message
        /// </summary>
        private const short TRACKS_HEADER_EXPECTED_FIELDS = 8;

        /// <summary>
        /// Start Id for GuardZones in alarms
        /// </summary>
        private const short GUARD_ZONES_ID_OFFSET = 100;

        /// <summary>
        /// None
        /// </summary>
        private const short NONE = -1;

        /// <summary>
        /// Server property backing store.
        /// </summary>
        private Server server;

        /// <summary>
        /// NumberOfTracks property backing store.
        /// </summary>
        private int numberOfTracks;

        /// <summary>
        /// RangeMax property backing store.
        /// </summary>
        private float rangeMax;

        /// <summary>
        /// ThresholdVelocityMin property backing store.
        /// </summary>
        private float thresholdVelocityMin;

        /// <summary>
        /// ThresholdVelocityMax property backing store.
        /// </summary>
        private float thresholdVelocityMax;

        /// <summary>
        /// Mode property backing store.
        /// </summary>
        private int mode;

        /// <summary>
        /// LastAreasUpdate property backing store
        /// </summary>
        private string lastAreasUpdate;

        /// <summary>
        /// MMSI property backing store
        /// </summary>
        private long mmsi;

        /// <summary>
        /// Temporal Track array.
        /// </summary>
        private AISTrack[] internalTracks;

        /// <summary>
        /// Tracks property backing store
        /// </summary>
        private AISTrack[] tracks;

        /// <summary>
        /// TracksHistory property backing store
        /// </summary>
        private AISTracksHistory tracksHistory;

        /// <summary>
        /// Areas property backing store
        /// </summary>
        private AISArea[] areas;

        /// <summary>
        /// GuardZones property backing store
        /// </summary>
        private GuardZone[] guardZones;

        /// <summary>
        /// Areas property locker
        /// </summary>
        private object syncAISAreas = new object();

        /// <summary>
        /// GuardZones property locker
        /// </summary>
        private object syncAISGuardZones = new object();

        /// <summary>
        /// Tracks property locker
        /// </summary>
        private object syncAISTracks = new object();
        #endregion

        #region Events
        /// <summary>
        /// Track message has been received event
        /// </summary>
        public event System.EventHandler TrackReceived;

        /// <summary>
        /// Areas have been updated event
        /// </summary>
        public event System.EventHandler AreasUpdated;

        /// <summary>
        /// Alarm has been received event
        /// </summary>
        public event AlarmReceivedEventHandler AlarmReceived;
        #endregion

        #region Constructor
        /// <summary>
        /// Initializes a new instance of the VALVOBEX.Nexus.SDK.AIS class.
        /// </summary>
        /// <param name="associatedServer">Associated server</param>
        public AIS(Server associatedServer)
        {
            // Stores the server first, because the subscriptions below and the queued area read
            // all go through this field. The constructor writes the field directly, so no
            // PropertyChanged is raised for it.
            this.server = associatedServer;
            server.AlarmUDPNotificationReceived += new AlarmReceivedEventHandler(Server_AlarmUDPNotificationReceived);
            // Removing the handler before adding it leaves exactly one ConnectionStatusChanged
            // subscription for this instance; removing a delegate that was never added does
            // nothing. The alarm subscription above is added without this step.
            server.ConnectionStatusChanged -= new System.EventHandler(Server_ConnectionStatusChanged);
            server.ConnectionStatusChanged += new System.EventHandler(Server_ConnectionStatusChanged);
            // The first area and guard zone read runs on the thread pool, so construction does not
            // wait for the TCP round trips. It runs whether or not the server is connected at that
            // moment.
            System.Threading.ThreadPool.QueueUserWorkItem(new WaitCallback(UpdateAreasThread));
        }
        #endregion

        #region Public properties
        /// <summary>
        /// Gets/sets the LastAreasUpdate property value.
        /// </summary>
        public string LastAreasUpdate
        {
            get
            {
                return this.lastAreasUpdate;
            }
            
            set
            {
                // Strings compare by value, so assigning the same timestamp again raises no
                // PropertyChanged. InitializeFromUDPNotification compares the incoming timestamp
                // with this value to decide whether areas must be re-read.
                if (this.lastAreasUpdate != value)
                {
                    this.lastAreasUpdate = value;
                    OnPropertyChanged(PROPERTY_NAME_LAST_AREAS_UPDATE);
                }
            }
        }

        /// <summary>
        /// Gets/sets the Areas property value.
        /// </summary>
        public AISArea[] Areas
        {
            get
            {
                // Reads under syncAISAreas, the lock UpdateAISAreas holds for its whole scan, so a
                // read waits until a refresh in progress has finished. The array returned is the
                // one held by the device; it is not copied.
                lock (this.syncAISAreas)
                {
                    return this.areas;
                }
            }
            
            set
            {
                lock (this.syncAISAreas)
                {
                    // Comparison is by reference: a new array with identical contents still counts
                    // as a change. PropertyChanged is raised while syncAISAreas is still held, so
                    // handlers run inside the lock.
                    if (this.areas != value)
                    {
                        this.areas = value;
                        OnPropertyChanged(PROPERTY_NAME_AREAS);
                    }
                }
            }
        }

        /// <summary>
        /// Gets/sets the GuardZones property value.
        /// </summary>
        public GuardZone[] GuardZones
        {
            get
            {
                // Reads under syncAISGuardZones, which UpdateAISAreas holds while it rebuilds the
                // guard zone array.
                lock (this.syncAISGuardZones)
                {
                    return this.guardZones;
                }
            }
            
            set
            {
                lock (this.syncAISGuardZones)
                {
                    // Reference comparison, as for Areas; PropertyChanged is raised inside
                    // syncAISGuardZones. UpdateAISAreas writes the backing field directly, so its
                    // refreshes raise no PropertyChanged here.
                    if (this.guardZones != value)
                    {
                        this.guardZones = value;
                        OnPropertyChanged(PROPERTY_NAME_GUARD_ZONES);
                    }
                }
            }
        }

        /// <summary>
        /// Gets/sets the Server property value.
        /// </summary>
        public Server Server
        {
            get
            {
                return this.server;
            }
            // Only code inside this class can replace the server.
            private set
            {
                if (this.server != value)
                {
                    this.server = value;
                    OnPropertyChanged(PROPERTY_NAME_SERVER);
                }
            }
        }

        /// <summary>
        /// Gets/sets the TracksHistory property value.
        /// </summary>
        public AISTracksHistory TracksHistory
        {
            get
            {
                return this.tracksHistory;
            }
            
            set
            {
                // Reference comparison. ProcessTrackUDPNotification creates and clears the history
                // through the backing field, so those changes raise no PropertyChanged.
                if (this.tracksHistory != value)
                {
                    this.tracksHistory = value;
                    OnPropertyChanged(PROPERTY_NAME_TRACKS_HISTORY);
                }
            }
        }

        /// <summary>
        /// Gets/sets the NumberOfTracks property value.
        /// </summary>
        public int NumberOfTracks
        {
            get
            {
                return this.numberOfTracks;
            }
            
            set
            {
                // Set from each status notification; a field that does not parse arrives here as
                // 0.
                if (this.numberOfTracks != value)
                {
                    this.numberOfTracks = value;
                    OnPropertyChanged(PROPERTY_NAME_NUMBER_OF_TRACKS);
                }
            }
        }

        /// <summary>
        /// Gets/sets the RangeMax property value.
        /// </summary>
        public float RangeMax
        {
            get
            {
                return this.rangeMax;
            }
            
            set
            {
                // Exact float comparison: any parsed value that differs, however slightly, raises
                // PropertyChanged.
                if (this.rangeMax != value)
                {
                    this.rangeMax = value;
                    OnPropertyChanged(PROPERTY_NAME_RANGE_MAX);
                }
            }
        }

        /// <summary>
        /// Gets/sets the ThresholdVelocityMin property value.
        /// </summary>
        public float ThresholdVelocityMin
        {
            get
            {
                return this.thresholdVelocityMin;
            }
            
            set
            {
                // Filled from the status notification; a field that does not parse gives 0.
                if (this.thresholdVelocityMin != value)
                {
                    this.thresholdVelocityMin = value;
                    OnPropertyChanged(PROPERTY_NAME_THRESHOLD_VELOCITY_MIN);
                }
            }
        }

        /// <summary>
        /// Gets/sets the ThresholdVelocityMax property value.
        /// </summary>
        public float ThresholdVelocityMax
        {
            get
            {
                return this.thresholdVelocityMax;
            }
            
            set
            {
                // Filled from the status notification; a field that does not parse gives 0.
                if (this.thresholdVelocityMax != value)
                {
                    this.thresholdVelocityMax = value;
                    OnPropertyChanged(PROPERTY_NAME_THRESHOLD_VELOCITY_MAX);
                }
            }
        }

        /// <summary>
        /// Gets/sets the Mode property value.
        /// </summary>
        public int Mode
        {
            get
            {
                return this.mode;
            }
            
            set
            {
                // Stored as int here, while ModeGet returns a short.
                if (this.mode != value)
                {
                    this.mode = value;
                    OnPropertyChanged(PROPERTY_NAME_MODE);
                }
            }
        }

        /// <summary>
        /// Gets/sets the MMSI property value.
        /// </summary>
        public long MMSI
        {
            get
            {
                return this.mmsi;
            }
            
            set
            {
                // Held as long and parsed with long.TryParse from the status notification, whereas
                // MMSIGet and TrackMMSIGet return an int.
                if (this.mmsi != value)
                {
                    this.mmsi = value;
                    OnPropertyChanged(PROPERTY_NAME_MMSI);
                }
            }
        }
        
        /// <summary>
        /// Gets/sets the Tracks property value.
        /// </summary>
        public AISTrack[] Tracks
        {
            get
            {
                return this.tracks;
            }
            
            set
            {
                // ProcessTrackUDPNotification publishes each batch by writing the backing field,
                // so those updates raise no PropertyChanged; only assignments through this setter
                // raise it. Subscribers to published batches should use TrackReceived.
                if (this.tracks != value)
                {
                    this.tracks = value;
                    OnPropertyChanged(PROPERTY_NAME_TRACKS);
                }
            }
        }
        #endregion

        #region Public methods
        /// <summary>
        /// Process track message.
        /// </summary>
        /// <param name="udpNotification">Device notification received.</param>
        public void ProcessTrackUDPNotification(string udpNotification)
        {
            // Parses one track packet. The header gives the header length, the length of one track
            // report, the number of reports in this packet and a sequence number; report i then
            // occupies trackReportLenght consecutive fields. The locals are declared once and
            // reused for every report in the loop.
            short udpNotificationLength = 0;
            short trackReportLenght = 0;
            int totalTracks = 0;
            short type = 0;
            int index = 0;
            int sequence = 0;
            double latitude = 0.0;
            double longitude = 0.0;
            float altitude = 0;
            short trackType = 0;
            int trackSize = 0;
            int trackAccuracy = 0;
            float heading = 0;
            float speed = 0;
            float courseOverGround = 0;
            short navStatus = 0;
            float rateOfTurn = 0;
            short maneuverIndicator = 0;
            short raimFlag = 0;
            short radioStatus = 0;
            short alarm = 0;
            short alarmAcknowledged = 0;
            short showHidden = 0;
            short bftTag = 0;

            // The lock makes packets take turns: the staging array, the published array and the
            // history are replaced together under it, and Active stays false from here until the
            // packet is done.
            lock (this.syncAISTracks)
            {
                //Set device as not active until new message is received
                this.Active = false;

                // Splitting on a char array keeps empty fields, so each value stays at its fixed
                // position even when a field is blank.
                char[] delimiter = new char[1];
                delimiter[0] = SDK.NOTIFICATIONS_FIELD_SEPARATOR;
                string[] fields = udpNotification.Split(delimiter);
                if (fields == null)
                {
                    throw new SDKException(SDKException.INVALID_NOTIFICATION);
                }

                // Rejects packets shorter than the header or whose first field is not the track
                // tag. The exception leaves Active false, because the assignment at the end is
                // never reached.
                if ((fields.Length < TRACKS_HEADER_EXPECTED_FIELDS) || (fields[0] != UDPNotificationString.AISTrack))
                {
                    throw new SDKException(SDKException.INVALID_NOTIFICATION);
                }

                // TryParse writes 0 when a field does not parse, so a malformed track count
                // becomes 0 and sends the packet to the clearing branch below.
                short.TryParse(fields[(int)AIS_UDP_PACKET.AIS_TRACKS_LENGTH_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out udpNotificationLength);
                short.TryParse(fields[(int)AIS_UDP_PACKET.AIS_REPORT_LENGTH_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out trackReportLenght);
                int.TryParse(fields[(int)AIS_UDP_PACKET.AIS_TOTAL_TRACKS_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out totalTracks);
                short.TryParse(fields[(int)AIS_UDP_PACKET.AIS_TYPE_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out type);
                int.TryParse(fields[(int)AIS_UDP_PACKET.AIS_SEQUENCE_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out sequence);
                int.TryParse(fields[(int)AIS_UDP_PACKET.AIS_TIMESTAMP_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out index);                

                // Accepts the packet only when the fields after the header hold exactly
                // totalTracks reports. Example: a header length of 8, a report length of 26 and 3
                // tracks need 8 + 3 × 26 = 86 fields; 85 or 87 fields fail. A count of 0 also
                // fails, so an empty packet clears everything.
                if ((totalTracks != 0) && (trackReportLenght * totalTracks == fields.Length - udpNotificationLength))
                {
                    //All messages received
                    if (sequence == 1)
                    {
                        // Sequence 1 opens a new batch: what earlier packets staged is published
                        // now as the current track set, before this packet's own reports are
                        // staged. The published set therefore covers the packets since the
                        // previous sequence-1 packet, and a batch appears only when the next one
                        // begins.
                        tracks = this.internalTracks;
                        // Emptying the staging array makes AddTrack start a new array for this
                        // packet's reports.
                        this.internalTracks = null;

                        // The history is created on the first published batch and dropped again
                        // whenever a packet fails the check above.
                        if (this.tracksHistory == null)
                        {
                            this.tracksHistory = new AISTracksHistory();
                        }

                        // The published array, which is null if nothing was staged, enters the
                        // history before CheckTrackAlarms runs, because that method compares the
                        // first two history entries of each track.
                        this.tracksHistory.AddTrackArrayToHistory(this.tracks);

                        //Check alarms
                        CheckTrackAlarms();
                    }

                    // Each report becomes a new AISTrack and is only staged; it becomes visible in
                    // Tracks when the next sequence-1 packet arrives.
                    for (int i = 0; i < totalTracks; i++)
                    {
                        AISTrack track = new AISTrack();
                        // Report i starts at AIS_FIRST_TRACK + i × trackReportLenght, and each
                        // field adds its own offset to that base. With a report length of 26,
                        // report 2 starts at AIS_FIRST_TRACK + 52. The index value parsed from the
                        // header is overwritten here.
                        int.TryParse(fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_INDEX_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out index);
                        // id and mmsi are declared by their out arguments. The other targets are
                        // reused locals, but TryParse resets each to 0 on failure, so no value
                        // carries over from the previous report.
                        short.TryParse(fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_ID_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out short id);
                        int.TryParse(fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_MMSI_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out int mmsi);
                        double.TryParse(fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_LAT_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out latitude);
                        double.TryParse(fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_LON_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out longitude);
                        float.TryParse(fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_ALT_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out altitude);
                        short.TryParse(fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_TYPE_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out trackType);
                        int.TryParse(fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_SIZE_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out trackSize);
                        int.TryParse(fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_ACCURACY_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out trackAccuracy);
                        float.TryParse(fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_HEADING_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out heading);
                        float.TryParse(fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_SPEED_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out speed);
                        float.TryParse(fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_COG_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out courseOverGround);
                        short.TryParse(fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_ENAV_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out navStatus);
                        float.TryParse(fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_ROT_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out rateOfTurn);
                        short.TryParse(fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_MANINDIC_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out maneuverIndicator);
                        short.TryParse(fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_RAIM_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out raimFlag);
                        short.TryParse(fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_RATUS_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out radioStatus);
                        short.TryParse(fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_ALARM_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out alarm);
                        short.TryParse(fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_ACK_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out alarmAcknowledged);
                        short.TryParse(fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_SHOW_HIDDEN_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out showHidden);
                        short.TryParse(fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_BFT_TAG_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out bftTag);

                        track.Index = index;
                        track.Id = id;
                        track.MMSI = mmsi;
                        track.Latitude = latitude;
                        track.Longitude = longitude;
                        track.Altitude = altitude;
                        track.Type = trackType;
                        track.Size = trackSize;
                        track.Accuracy = trackAccuracy;
                        track.Heading = heading;
                        track.Speed = speed;
                        track.CourseOverGround = courseOverGround;
                        track.NavigationStatus = navStatus;
                        track.RateOfTurn = rateOfTurn;
                        track.ManeuverIndicator = maneuverIndicator;
                        // Each flag is true only for the value 1; 0, any other number and text
                        // that does not parse all give false.
                        track.RAIMFlag = (raimFlag == 1);
                        track.RadioStatus = radioStatus;
                        // Timestamps are copied as raw strings, without parsing.
                        track.TimeStamp = fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_TIMESTAMP_POSITION];
                        track.TargetTimeStamp = fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_TARGET_TIMESTAMP_POSITION];
                        track.Alarm = (alarm == 1);
                        track.AlarmAcknowledged = (alarmAcknowledged == 1);
                        track.AlarmTimeStamp = fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_ALARM_TIMESTAMP_POSITION];
                        // Label and alias also stay raw strings; an empty field gives an empty
                        // string.
                        track.Label = fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_LABEL_POSITION];
                        track.Hidden = (showHidden == 1);
                        track.Tag = bftTag;
                        track.Alias = fields[AIS_UDP_PACKET.AIS_FIRST_TRACK + i * trackReportLenght + AIS_UDP_PACKET.AIS_TRACK_ALIAS_POSITION];

                        // Appends to internalTracks, which keeps the order of the reports in the
                        // packet.
                        AddTrack(track);
                    }
                }
                else
                {
                    // A packet that fails the check discards the published set, the staging array
                    // and the history together, so alarm detection starts again from scratch for
                    // every track.
                    this.tracks = null;
                    this.internalTracks = null;
                    this.tracksHistory = null;
                }

                // TrackReceived is raised for every packet whose header passed, whether reports
                // were staged or everything was cleared, and handlers run while syncAISTracks is
                // still held.
                OnTrackReceived();

                //Device is now active again
                this.Active = true;
            }
        }
        #endregion

        #region Protected methods
        /// <summary>
        /// Initializes a device with a notification message.
        /// </summary>
        /// <param name="udpNotification">Notification message.</param>
        protected override void InitializeFromUDPNotification(string udpNotification)
        {
            // Applies one status notification to the device's properties. Values are parsed into
            // locals first, so the change test can compare old and new values before any property
            // is assigned.
            byte id = 0;
            short health = 0;
            short lastBITResult = 0;
            long mmsi = 0;
            int mode = 0;
            int numberOfTracks = 0;
            float rangeMax = 0;
            float thresholdVelocityMin = 0;
            float thresholdVelocityMax = 0;
	
            // While Locked, the notification is ignored entirely and Active keeps its current
            // value.
            if (Locked)
            {
                //No initialization is required from notifications until the device is unlocked.
                return;
            }

            //Set device as not active until new message is received
            this.Active = false;
	
            char[] delimiter = new char[1];
            delimiter[0] = SDK.NOTIFICATIONS_FIELD_SEPARATOR;
            // Empty fields are kept by Split, so positions stay fixed.
            string[] fields = udpNotification.Split(delimiter);
            if (fields == null)
            {
                throw new SDKException(SDKException.INVALID_NOTIFICATION);
            }
			
            // Needs at least EXPECTED_FIELDS (11) fields and the AIS tag in the first field;
            // otherwise SDKException is thrown and Active is left false.
            if ((fields.Length < EXPECTED_FIELDS) || (fields[0] != UDPNotificationString.AIS))
            {
                throw new SDKException(SDKException.INVALID_NOTIFICATION);
            }

            // Fields that do not parse become 0. byte.TryParse also yields 0 for ids outside 0 to
            // 255.
            byte.TryParse(fields[(int)AIS_UDP_PACKET.AIS_ID_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out id);
            short.TryParse(fields[(int)AIS_UDP_PACKET.AIS_HEALTH_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out health);
            short.TryParse(fields[(int)AIS_UDP_PACKET.AIS_BIT_RESULT_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out lastBITResult);
            long.TryParse(fields[(int)AIS_UDP_PACKET.AIS_MMSI_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out mmsi);
            int.TryParse(fields[(int)AIS_UDP_PACKET.AIS_MODE_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out mode);
            int.TryParse(fields[(int)AIS_UDP_PACKET.AIS_TRACKS_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out numberOfTracks);
            float.TryParse(fields[(int)AIS_UDP_PACKET.AIS_RANGEMAX_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out rangeMax);
            float.TryParse(fields[(int)AIS_UDP_PACKET.AIS_TRKVELOCITYMIN_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out thresholdVelocityMin);
            float.TryParse(fields[(int)AIS_UDP_PACKET.AIS_TRKVELOCITYMAX_POSITION], System.Globalization.NumberStyles.Any, SDK.Culture, out thresholdVelocityMax);

            // Computed before the assignments below, because each setter overwrites its field and
            // the comparison must see the old values. The areas timestamp is compared as a string.
            bool stateChanged = ((this.Id != id) || (this.Health != health) || (this.LastBITResult != lastBITResult) || (this.Mode != mode) || (this.MMSI != mmsi) || (this.NumberOfTracks != numberOfTracks) || (this.RangeMax != rangeMax) || (this.ThresholdVelocityMin != thresholdVelocityMin) || (this.ThresholdVelocityMax != thresholdVelocityMax) || (this.LastAreasUpdate != fields[(int)AIS_UDP_PACKET.AIS_LAST_AREAS_UPDATE_POSITION]));

            // Each setter raises its own PropertyChanged only if its value changed;
            // OnDeviceChanged below is raised once for the whole notification.
            this.Id = id;
            this.Health = health;
            this.LastBITResult = lastBITResult;
            this.Mode = mode;
            this.MMSI = mmsi;
            this.NumberOfTracks = numberOfTracks;
            this.RangeMax = rangeMax;
            this.ThresholdVelocityMin = thresholdVelocityMin;
            this.ThresholdVelocityMax = thresholdVelocityMax;

            // A changed areas timestamp runs UpdateAISAreas synchronously on this thread, so this
            // call waits for every TCP round trip of the area and guard zone read.
            if (this.LastAreasUpdate != fields[(int)AIS_UDP_PACKET.AIS_LAST_AREAS_UPDATE_POSITION])
            {
                // The new timestamp is stored before the read. If the read fails, later
                // notifications carrying the same timestamp do not start another read.
                this.LastAreasUpdate = fields[(int)AIS_UDP_PACKET.AIS_LAST_AREAS_UPDATE_POSITION];
                UpdateAISAreas();
            }
            
            if (stateChanged)
            {
                // Raised after all properties and, when needed, the areas have been updated, so
                // handlers see the complete new state.
                OnDeviceChanged();
            }

            //Device is now active again
            this.Active = true;
        }
        #endregion

        #region Private methods
        /// <summary>
        /// Adds a track to the track array.
        /// </summary>
        /// <param name="track">Track to be added.</param>
        private void AddTrack(AISTrack track)
        {
            // Grows the staging array by one element per call and copies the existing elements
            // each time. Three tracks produce arrays of length 1, 2 and 3, and a packet of n
            // reports copies n × (n − 1) / 2 references in all.
            if (this.internalTracks == null)
            {
                this.internalTracks = new AISTrack[1];
                this.internalTracks[0] = track;
            }
            else
            {
                AISTrack[] tempArray = new AISTrack[this.internalTracks.Length + 1];
                this.internalTracks.CopyTo(tempArray, 0);
                this.internalTracks = tempArray;
                this.internalTracks[this.internalTracks.Length - 1] = track;
            }
        }

        /// <summary>
        /// Adds an area to the area array.
        /// </summary>
        /// <param name="areas">Area array</param>
        /// <param name="area">Area to be added.</param>
        private void AddArea(ref AISArea[] areas, AISArea area)
        {
            // Same growth as AddTrack, but it replaces the caller's variable through ref. This
            // lets UpdateAISAreas build a local array and publish it only once the scan is
            // complete.
            if (areas == null)
            {
                areas = new AISArea[1];
                areas[0] = area;
            }
            else
            {
                AISArea[] tempArray = new AISArea[areas.Length + 1];
                areas.CopyTo(tempArray, 0);
                areas = tempArray;
                areas[areas.Length - 1] = area;
            }
        }

        /// <summary>
        /// ConnectionStatusChanged event handler
        /// </summary>
        /// <param name="sender">Object sending the event</param>
        /// <param name="e">Event arguments</param>
        private void Server_ConnectionStatusChanged(object sender, EventArgs e)
        {
            // Only a change to the connected state starts a refresh; a disconnection does nothing.
            if (!this.server.Connected)
            {
                return;
            }

            // Queued instead of run here, so the thread raising the connection event is not held
            // up by the TCP round trips.
            ThreadPool.QueueUserWorkItem(new WaitCallback(this.UpdateAreasThread));
        }

        /// <summary>
        /// QueueUserWorkItem action for UpdateAISAreas
        /// </summary>
        /// <param name="o">Parameters - not used</param>
        private void UpdateAreasThread(object o)
        {
            // Adapter with the WaitCallback signature; the state argument is ignored.
            UpdateAISAreas();
        }

        /// <summary>
        /// Update AIS Areas
        /// </summary>
        public void UpdateAISAreas()
        {
            // The areas lock is held for the whole scan, so the Areas getter and setter block
            // until every area has been read. No command returns the number of areas; instead ids
            // are probed from 0 upward.
            lock (this.syncAISAreas)
            {
                AISArea[] tempAreas = null;
                bool areaError = false;
                short nextId = 0;
                // The first SDKException ends the scan. If ids 0, 1 and 2 answer and id 3 fails,
                // the array holds three areas with Id 0 to 2. An exception while reading an area's
                // points also ends the scan and leaves out that area, because AddArea has not yet
                // run for it.
                while (!areaError)
                {
	                try
	                {
		                short type = 0;
		                short enabled = 0;
		                short numberOfPoints = 0;
                        float pointLatitude = 0;
                        float pointLongitude = 0;
                        AISArea area = new AISArea();
		                area.Id = nextId;
		                // Ids are treated as contiguous: any area after the first id that fails is
		                // never read.
		                AreaParamsGet(area.Id, ref type, ref enabled, ref numberOfPoints);
		                area.Type = type;
		                area.Enabled = (enabled == 1);
		                // One AreaPointGet command per point, so an area with 10 points costs 11
		                // round trips including AreaParamsGet.
		                for (short k = 0; k < numberOfPoints; k++)
		                {
			                AISAreaPoint point = new AISAreaPoint();
			                AreaPointGet(area.Id, k, ref pointLatitude, ref pointLongitude);
			                point.Latitude = pointLatitude;
			                point.Longitude = pointLongitude;
			                area.AddPoint(point);
		                }
		                AddArea(ref tempAreas, area);
		                nextId++;
	                }
	                catch (SDKException)
	                {
		                areaError = true;
	                }
                }
                // Written to the field and not through the Areas setter, so no PropertyChanged is
                // raised; AreasUpdated below serves as the notification. If no area answers, areas
                // becomes null.
                this.areas = tempAreas;
            }

            // Guard zones are read under their own lock after the areas lock is released, so the
            // two locks are never held at the same time.
            lock (this.syncAISGuardZones)
            {
                GuardZone[] tempGuardZones = null;
                short numberOfGuardZones = 0;
                try
                {
	                // The count comes first. A count of 0 or less leaves tempGuardZones null and
	                // the loop does not run, so guardZones becomes null.
	                GuardZonesNumberGet(ref numberOfGuardZones);
	                if (numberOfGuardZones > 0)
	                {
		                tempGuardZones = new GuardZone[numberOfGuardZones];
	                }
	                for (short i = 0; i < numberOfGuardZones; i++)
	                {
		                // Each zone's Id is its position, 0 to count − 1. This is the same index
		                // an alarm carries once GUARD_ZONES_ID_OFFSET has been subtracted in
		                // Server_AlarmUDPNotificationReceived.
		                tempGuardZones[i] = new GuardZone();
		                tempGuardZones[i].Id = i;
		                short enabled = 0;
                        short type = 0;
                        float minRange = 0;
                        float maxRange = 0;
                        float minAzimuth = 0;
                        float maxAzimuth = 0;
		                // The output order is enabled, type, minimum range, maximum range, minimum
		                // azimuth and maximum azimuth, matching GuardZoneParameterGet's response
		                // slots.
		                GuardZoneParameterGet(i, ref enabled, ref type, ref minRange, ref maxRange, ref minAzimuth, ref maxAzimuth);
		                tempGuardZones[i].Type = type;
		                tempGuardZones[i].Enabled = (enabled == 1);
		                tempGuardZones[i].MaximunRange = maxRange;
		                tempGuardZones[i].MinimunRange = minRange;
		                tempGuardZones[i].MinimunAzimuth = minAzimuth;
		                tempGuardZones[i].MaximunAzimuth = maxAzimuth;
	                }
	                // Assigned only after every zone has been read. Any exception before this
	                // point is swallowed by the empty catch and leaves the previous guardZones
	                // unchanged.
	                this.guardZones = tempGuardZones;
                }
                catch
                {
                }
            }
            
            // Raised after both reads whether or not they succeeded, and outside both locks.
            OnAreasUpdated();
        }

        /// <summary>
        /// AlarmUDPNotificationReceived event handler.
        /// </summary>
        /// <param name="sender">Object sending the event</param>
        /// <param name="e">Event arguments</param>
        private void Server_AlarmUDPNotificationReceived(object sender, AlarmReceivedEventArgs e)
        {
            // Routes one alarm notification from the server to the matching area or guard zone.
            // Indexes from 0 up address areas; indexes from GUARD_ZONES_ID_OFFSET (100) up address
            // guard zones.
            if (e == null)
            {
                return;
            }
            
            if (e.Alarm == null)
            {
                return;
            }
           
            // The server raises this event for every device type; only AIS alarms are handled
            // here.
            if (e.Alarm.DeviceType != Constants.AIS)
            {
                //Event not for us
                return;
            }
            
            // An index of NONE (-1) is replaced by e.Previous.Index before routing.
            if (e.Alarm.Index == NONE)
            {
                //Some events have index=-1 by mistake
                e.Alarm.Index = e.Previous.Index;
            }
            
            // Example: index 102 selects guard zone 2, while index 99 goes to the area branch.
            if (e.Alarm.Index >= GUARD_ZONES_ID_OFFSET)
            {
                //Guard Zone intrusion event
                int tempIndex = e.Alarm.Index - GUARD_ZONES_ID_OFFSET;
                // Alarms that arrive before the first guard zone read, or when no zones exist, are
                // dropped.
                if (this.guardZones == null)
                {
                    return;
                }
                
                // The upper bound drops alarms for zones that were not present in the last read.
                if ((tempIndex < 0) || (tempIndex >= this.guardZones.Length))
                {
                    return;
                }
                
                if (null != this.guardZones[tempIndex])
                {
                    bool validAlarm = false;
                    // An alarm is forwarded only when its timestamp is not empty and the zone
                    // either has no previous alarm or its previous alarm has a different
                    // timestamp. A repeated timestamp is treated as a duplicate, and an empty
                    // timestamp is never forwarded.
                    if ((e.Alarm.Timestamp != string.Empty) && (this.guardZones[tempIndex].LastAlarm != null))
                    {
                        if (this.guardZones[tempIndex].LastAlarm.Timestamp != e.Alarm.Timestamp)
                        {
                            validAlarm = true;
                        }
                    }
                    else if (e.Alarm.Timestamp != string.Empty) //LastAlarm == null
                    {
                        validAlarm = true;
                    }

                    // LastAlarm is updated even when the alarm is not forwarded, and e.Previous is
                    // replaced with this zone's former alarm, so subscribers receive the zone's
                    // own history.
                    e.Previous = this.guardZones[tempIndex].LastAlarm;
                    this.guardZones[tempIndex].LastAlarm = e.Alarm;

                    if (validAlarm)
                    {
                        OnAlarmReceived(e);
                    }
                }
            }
            else if ((this.areas != null) && (e.Alarm.Index >= 0) && (e.Alarm.Index < this.areas.Length))
            {
                // Reached only once areas has been read and the index falls within it; alarms for
                // areas missing from the last read are dropped without notice.
                if (this.areas[e.Alarm.Index] != null)
                {
                    bool validAlarm = false;
                    // For areas, an alarm is raised when its timestamp is not empty and differs
                    // from the area's last alarm. The first alarm an area receives is also raised,
                    // as in the guard zone branch.
                    if ((e.Alarm.Timestamp != string.Empty) && (this.areas[e.Alarm.Index].LastAlarm != null))
                    {
                        if (this.areas[e.Alarm.Index].LastAlarm.Timestamp != e.Alarm.Timestamp)
                        {
                            validAlarm = true;
                        }
                    }
                    else if (e.Alarm.Timestamp != string.Empty) //LastAlarm == null
                    {
                        validAlarm = true;
                    }

                    // As for guard zones, LastAlarm and e.Previous are updated before validAlarm
                    // decides whether the event is raised.
                    e.Previous = this.areas[e.Alarm.Index].LastAlarm;
                    this.areas[e.Alarm.Index].LastAlarm = e.Alarm;

                    if (validAlarm)
                    {
                        // Runs on the thread that raised the server's alarm event.
                        OnAlarmReceived(e);
                    }
                }
            }            
        }

        /// <summary>
        /// Generates track alarms based in the track history updates
        /// </summary>
        private void CheckTrackAlarms()
        {
            // Looks for tracks that have just entered the alarm state. For each track, history
            // element 0 is treated as the current report and element 1 as the one before it.
            // Called from ProcessTrackUDPNotification under syncAISTracks, right after a batch has
            // been added to the history.
            List<AlarmReceivedEventArgs> newAlarms = new List<AlarmReceivedEventArgs>();

            // Without a history or a track list there is nothing to compare.
            if ((this.tracksHistory == null) || (this.tracksHistory.Tracks == null))
            {
                return;
            }

            for (int i = 0; i < this.tracksHistory.Tracks.Length; i++)
            {
                Alarm newAlarm = null;
                Alarm prevAlarm = null;

                // A track whose history entry is null is skipped.
                if (this.tracksHistory.Tracks[i] != null)
                {
                    if (
                        (this.tracksHistory.Tracks[i].Length == 1) 
                        && (this.tracksHistory.Tracks[i][0] != null) 
                        && (this.tracksHistory.Tracks[i][0].Alarm)
                       )
                    {
                        //New target with alarm
                        newAlarm = this.tracksHistory.Tracks[i][0].LastAlarm;
                        // A new target has no previous alarm: a copy of the new one in state 0
                        // stands for it, so the new alarm keeps its state.
                        prevAlarm = (Alarm)this.tracksHistory.Tracks[i][0].LastAlarm.Clone();
                        prevAlarm.State = 0;
                    }
                    else if (
                             (this.tracksHistory.Tracks[i].Length > 1) 
                             && (this.tracksHistory.Tracks[i][0] != null) 
                             && (this.tracksHistory.Tracks[i][1] != null) 
                             && (this.tracksHistory.Tracks[i][0].Alarm) 
                             && (!this.tracksHistory.Tracks[i][1].Alarm)
                            )
                    {
                        //Existing target new alarm state
                        newAlarm = this.tracksHistory.Tracks[i][0].LastAlarm;
                        // An alarm is reported only on the change from no alarm to alarm. A track
                        // that stays in alarm across batches, or leaves it, produces nothing, and
                        // the new alarm is paired with the earlier report's alarm.
                        prevAlarm = this.tracksHistory.Tracks[i][1].LastAlarm;
                    }

                    // Tracks that match neither case leave newAlarm null and add nothing.
                    if (newAlarm != null)
                    {
                        newAlarms.Add(new AlarmReceivedEventArgs(newAlarm, prevAlarm));
                    }
                }
            }
        
            // Handlers run on a thread-pool thread and not under syncAISTracks, so they do not
            // delay packet processing. Their order relative to TrackReceived is not fixed.
            if (newAlarms.Count > 0)
            {
                //Use a thread for the event generation.
                ThreadPool.QueueUserWorkItem(new WaitCallback(this.TrackAlarmsThread), newAlarms);
            }
        }

        /// <summary>
        /// QueueUserWorkItem method for TrackAlarmReceived event generation
        /// </summary>
        /// <param name="o">List of Alarms</param>
        private void TrackAlarmsThread(object o)
        {
            // Raises AlarmReceived once for each collected alarm, in history order; any argument
            // that is not a List<AlarmReceivedEventArgs> is ignored.
            List<AlarmReceivedEventArgs> alarms = new List<AlarmReceivedEventArgs>();

            if ((o == null) || !(o is List<AlarmReceivedEventArgs>))
            {
                return;
            }

            alarms = (List<AlarmReceivedEventArgs>)o;
            
            for (int i = 0; i < alarms.Count; i++)
            {
                OnAlarmReceived(alarms[i]);
            }
        }

        /// <summary>
        /// Gets the AIS's MMSI.
        /// </summary>
        /// <param name="mmsi">AIS's MMSI</param>
        public void MMSIGet(ref int mmsi)
        {
            // Pattern shared by the command methods below: the command names the function,
            // subfunction, device type and this device's Id; slots for the values the device
            // returns are added to the response first. SDK.SendCommand then exchanges the pair
            // over the server's TCP socket, waiting the server timeout plus SDK.TIMEOUT_SELF_TEST.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_MMSI_GET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0001;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            // The current value of mmsi is added as the response's first parameter; Parameters[0]
            // is read back after the exchange and cast to int.
            rsp_msg.AddParameter(mmsi);

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            // The output is assigned before the return code is tested, so on failure the caller's
            // variable has already been overwritten when SDKException is thrown.
            mmsi = (int)rsp_msg.Parameters[0];
            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                // The exception code is the device's return code plus Constants.COMMAND_FAILED,
                // cast to short.
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }
        
        /// <summary>
        /// Sets the AIS's target mode.
        /// </summary>
        /// <param name="mode">AIS's target mode</param>
        public void ModeSet(short mode)
        {
            // Sends mode as the only command parameter; the response carries no values, only the
            // return code.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_MODE_SET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0002;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            cmd_msg.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Gets the AIS's target mode.
        /// </summary>
        /// <param name="mode">AIS's target mode</param>
        public void ModeGet(ref short mode)
        {
            // The result is cast to short, while the Mode property filled from notifications is an
            // int.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_MODE_GET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0003;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            rsp_msg.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            mode = (short)rsp_msg.Parameters[0];
            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Sets the AIS's velocity thresholds.
        /// </summary>
        /// <param name="minvelocitythreshold">AIS's min velocity threshold.</param>
        /// <param name="maxvelocitythreshold">AIS's max velocity threshold.</param>
        public void VelocityThresholdsSet(float minvelocitythreshold, float maxvelocitythreshold)
        {
            // The minimum is sent before the maximum, and both values are sent as given.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_VELOCITY_THRESHOLDS_SET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0001;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            cmd_msg.AddParameter(minvelocitythreshold);
            cmd_msg.AddParameter(maxvelocitythreshold);

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Gets the AIS's velocity thresholds.
        /// </summary>
        /// <param name="minvelocitythreshold">AIS's min velocity threshold.</param>
        /// <param name="maxvelocitythreshold">AIS's max velocity threshold.</param>
        public void VelocityThresholdsGet(ref float minvelocitythreshold, ref float maxvelocitythreshold)
        {
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_VELOCITY_THRESHOLDS_GET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0002;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            // Two response slots in the same order as the command above, read back as
            // Parameters[0] and Parameters[1].
            rsp_msg.AddParameter(minvelocitythreshold);
            rsp_msg.AddParameter(maxvelocitythreshold);
            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            minvelocitythreshold = (float)rsp_msg.Parameters[0];
            maxvelocitythreshold = (float)rsp_msg.Parameters[1];

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Sets the AIS's maximum range.
        /// </summary>
        /// <param name="maxrange">AIS's maximum range.</param>
        public void MaximumRangeSet(float maxrange)
        {
            // Sends the range as a float; the RangeMax property changes only when a later status
            // notification reports it.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_MAXRANGE_SET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0003;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            cmd_msg.AddParameter(maxrange);

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }
        
        /// <summary>
        /// Gets the AIS's maximum range.
        /// </summary>
        /// <param name="maxrange">AIS's maximum range.</param>
        public void MaximumRangeGet(ref float maxrange)
        {
            // Reads the value with subfunction 0004 of MESSAGE_AIS_MAXRANGE_GET and casts it to
            // float.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_MAXRANGE_GET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0004;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            rsp_msg.AddParameter(maxrange);

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            maxrange = (float)rsp_msg.Parameters[0];
            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Gets the AIS's maximum number of tracks.
        /// </summary>
        /// <param name="tracks">AIS's maximum number of tracks</param>
        public void NumberOfTracksGet(ref short tracks)
        {
            // Returns a short, while the NumberOfTracks property filled from notifications is an
            // int.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_TRACKS_GET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0005;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            rsp_msg.AddParameter(tracks);

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            tracks = (short)rsp_msg.Parameters[0];
            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Starts the area editing process.
        /// </summary>
        public void AreaEditionStart()
        {
            // Carries only the device addressing, with no parameters in either direction.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_AREA_EDITION_START;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0001;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Adds a point to the area edition polygon.
        /// </summary>
        /// <param name="latitude">Point latitude.</param>
        /// <param name="longitude">Point longitude.</param>
        public void AreaEditionAddPoint(float latitude, float longitude)
        {
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_AREA_EDITION_ADD_POINT;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0002;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            // Latitude comes before longitude, the same order in which AreaPointGet returns them;
            // both are floats, while track coordinates are doubles.
            cmd_msg.AddParameter(latitude); 
            cmd_msg.AddParameter(longitude);

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }
        
        /// <summary>
        /// Close the edited area polygon.
        /// </summary>
        /// <param name="areatype">Area type: 0 - Unmonitored; 1 - Prohibited; 2 - Warning</param>
        public void AreaEditionClose(short areatype)
        {
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_AREA_EDITION_CLOSE;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0003;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            cmd_msg.AddParameter(areatype);

            // Waits SDK.TIMEOUT_LONG_OPERATION beyond the server timeout instead of
            // TIMEOUT_SELF_TEST. The areas held here are not refreshed by this call; they are
            // re-read when a status notification reports a new areas timestamp or the connection
            // returns.
            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_LONG_OPERATION);

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Cancels the edited area polygon.
        /// </summary>
        public void AreaEditionCancel()
        {
            // Carries only the device addressing; the response carries only the return code.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_AREA_EDITION_CANCEL;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0004;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Obtains the areas parameters.
        /// </summary>
        /// <param name="areaid">Area Id.</param>
        /// <param name="areatype">Area type.</param>
        /// <param name="enabled">Flag to indicate if the area is actived or not.</param>
        /// <param name="numberofpoints">Number of points in the area.</param>
        public void AreaParamsGet(short areaid, ref short areatype, ref short enabled, ref short numberofpoints)
        {
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_AREA_PARAMS_GET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0005;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            // areaid is the only command parameter. UpdateAISAreas probes increasing ids and
            // treats the SDKException thrown below as the end of the list. All three outputs are
            // written before the return code is tested.
            cmd_msg.AddParameter(areaid);
            rsp_msg.AddParameter(areatype);
            rsp_msg.AddParameter(enabled);
            rsp_msg.AddParameter(numberofpoints);

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            areatype = (short)rsp_msg.Parameters[0];
            enabled = (short)rsp_msg.Parameters[1];
            numberofpoints = (short)rsp_msg.Parameters[2];

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Obtains a point from a specific area.
        /// </summary>
        /// <param name="areaid">Area Id</param>
        /// <param name="pointid">Point Id in the area</param>
        /// <param name="latitude">Point latitude.</param>
        /// <param name="longitude">Point longitude.</param>
        public void AreaPointGet(short areaid, short pointid, ref float latitude, ref float longitude)
        {
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_AREA_POINT_GET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0006;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            // UpdateAISAreas requests point ids 0 to numberofpoints − 1, using the count obtained
            // from AreaParamsGet.
            cmd_msg.AddParameter(areaid);
            cmd_msg.AddParameter(pointid);
            rsp_msg.AddParameter(latitude);
            rsp_msg.AddParameter(longitude);

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            latitude = (float)rsp_msg.Parameters[0];
            longitude = (float)rsp_msg.Parameters[1];

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }
        
        /// <summary>
        /// Deletes one specific area.
        /// </summary>
        /// <param name="areaid">Area Id.</param>
        public void AreaDelete(short areaid)
        {
            // Sends the area id as the only parameter; the list held here is updated only by a
            // later UpdateAISAreas.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_AREA_DELETE;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0007;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            cmd_msg.AddParameter(areaid);

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }
        
        /// <summary>
        /// Deletes all areas.
        /// </summary>
        public void AreaDeleteAll()
        {
            // Carries only the device addressing; the areas held here stay as they are until the
            // next UpdateAISAreas.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_AREA_DELETE_ALL;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0008;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Sets AIS guard zones number.
        /// </summary>
        /// <param name="number">AIS guard zones number.</param>
        public void GuardZonesNumberSet(short number)
        {
            // Sends the new count as a short; the GuardZones array is not resized by this call.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_GUARDZONES_NUMBER_SET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0009;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            cmd_msg.AddParameter(number);
            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }
        
        /// <summary>
        /// Gets AIS guard zones number.
        /// </summary>
        /// <param name="number">AIS guard zones number.</param>
        public void GuardZonesNumberGet(ref short number)
        {
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_GUARDZONES_NUMBER_GET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0010;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            // UpdateAISAreas uses this count to size the guard zone array.
            rsp_msg.AddParameter(number);

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            number = (short)rsp_msg.Parameters[0];
            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Sets AIS guard zone parameters.
        /// </summary>
        /// <param name="id">Guard zone Id.</param>
        /// <param name="enabled">Guard zone enabled.</param>
        /// <param name="type">Guard zone type.</param>
        /// <param name="minrange">Guard zone minimun range.</param>
        /// <param name="maxrange">Guard zone maximun range.</param>
        /// <param name="minrelazimuth">Guard zone minimun relative azimuth.</param>
        /// <param name="maxrelazimuth">Guard zone maximun relative azimuth.</param>
        public void GuardZoneParameterSet(short id, short enabled, short type, 
                                            float minrange, float maxrange, 
                                            float minrelazimuth, float maxrelazimuth)
        {
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_GUARDZONES_PARAMETER_SET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0011;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            // The parameter order is id, enabled, type, minimum range, maximum range, minimum
            // relative azimuth and maximum relative azimuth; GuardZoneParameterGet returns the
            // same values, except the id, in the same order.
            cmd_msg.AddParameter(id);
            cmd_msg.AddParameter(enabled);
            cmd_msg.AddParameter(type);
            cmd_msg.AddParameter(minrange);
            cmd_msg.AddParameter(maxrange);
            cmd_msg.AddParameter(minrelazimuth);
            cmd_msg.AddParameter(maxrelazimuth);
            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }
        
        /// <summary>
        /// Gets AIS guard zone parameters.
        /// </summary>
        /// <param name="id">Guard zone Id.</param>
        /// <param name="enabled">Guard zone enabled.</param>
        /// <param name="type">Guard zone type.</param>
        /// <param name="minrange">Guard zone minimun range.</param>
        /// <param name="maxrange">Guard zone maximun range.</param>
        /// <param name="minrelazimuth">Guard zone minimun relative azimuth.</param>
        /// <param name="maxrelazimuth">Guard zone maximun relative azimuth.</param>
        public void GuardZoneParameterGet(short id, ref short enabled, ref short type, 
                                            ref float minrange, ref float maxrange, 
                                            ref float minrelazimuth, ref float maxrelazimuth)
        {
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_GUARDZONES_PARAMETER_GET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0012;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            cmd_msg.AddParameter(id);
            rsp_msg.AddParameter(enabled);
            rsp_msg.AddParameter(type);
            rsp_msg.AddParameter(minrange);
            rsp_msg.AddParameter(maxrange);
            rsp_msg.AddParameter(minrelazimuth);
            rsp_msg.AddParameter(maxrelazimuth);
            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            // Six response slots are read back by position; the order, enabled before type, must
            // match the slots added above.
            enabled = (short)rsp_msg.Parameters[0];
            type = (short)rsp_msg.Parameters[1];
            minrange = (float)rsp_msg.Parameters[2];
            maxrange = (float)rsp_msg.Parameters[3];
            minrelazimuth = (float)rsp_msg.Parameters[4];
            maxrelazimuth = (float)rsp_msg.Parameters[5];
            
            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }
        
        /// <summary>
        /// Sets AIS guard zone enabled.
        /// </summary>
        /// <param name="id">Guard zone Id.</param>
        /// <param name="enabled">Guard zone enabled.</param>
        public void GuardZoneEnabledSet(short id, short enabled)
        {
            // Sends the zone id, then the enabled value, as shorts.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_GUARDZONE_ENABLED_SET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0013;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            cmd_msg.AddParameter(id);
            cmd_msg.AddParameter(enabled);
            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }
        
        /// <summary>
        /// Gets AIS guard zone enabled.
        /// </summary>
        /// <param name="id">Guard zone Id.</param>
        /// <param name="enabled">Guard zone enabled.</param>
        public void GuardZoneEnabledGet(short id, ref short enabled)
        {
            // Sends the zone id and reads the enabled value back from the first response slot.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_GUARDZONE_ENABLED_GET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0014;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            cmd_msg.AddParameter(id);
            rsp_msg.AddParameter(enabled);

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            enabled = (short)rsp_msg.Parameters[0];

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Acknowledge an AIS track alarm.
        /// </summary>
        /// <param name="trackid">Track ID.</param>
        /// <param name="ack">ACK.</param>
        public void TrackAlarmAcknowledgeSet(short trackid, short ack)
        {
            // Sends the track id, then the acknowledgement value; nothing in the response is read
            // except the return code.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_TRACK_ALARM_ACK;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0001;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            cmd_msg.AddParameter(trackid);
            cmd_msg.AddParameter(ack);
            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Sets a AIS track BFT Tag..
        /// </summary>
        /// <param name="id">Track Id.</param>
        /// <param name="tag">BFT Tag value.</param>
        public void TrackBFTTagSet(short id, short tag)
        {
            // Sends the track id, then the tag, both as shorts.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_TRACK_BFTTAG_SET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0002;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            cmd_msg.AddParameter(id);
            cmd_msg.AddParameter(tag);
            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Obtains a AIS track BFT Tag..
        /// </summary>
        /// <param name="id">Track Id.</param>
        /// <param name="tag">BFT Tag value.</param>
        public void TrackBFTTagGet(short id, ref short tag)
        {
            // Reads the tag back from the first response slot, cast to short.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_TRACK_BFTTAG_GET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0003;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            cmd_msg.AddParameter(id);
            rsp_msg.AddParameter(tag);
            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            tag = (short)rsp_msg.Parameters[0];
            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Sets a AIS track visible/hidden.
        /// </summary>
        /// <param name="id">Track Id.</param>
        /// <param name="hidden">Hidden.</param>
        public void TrackHideSet(short id, short hidden)
        {
            // Sends the track id, then the hidden value.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_TRACK_HIDE_SET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0004;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            cmd_msg.AddParameter(id);
            cmd_msg.AddParameter(hidden);
            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Obtains a AIS track visible/hidden.
        /// </summary>
        /// <param name="id">Track Id.</param>
        /// <param name="hidden">Hidden.</param>
        public void TrackHideGet(short id, ref short hidden)
        {
            // Reads the hidden value back from the first response slot.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_TRACK_HIDE_GET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0005;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            cmd_msg.AddParameter(id);
            rsp_msg.AddParameter(hidden);
            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            hidden = (short)rsp_msg.Parameters[0];
            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Sets a AIS track alias.
        /// </summary>
        /// <param name="id">Track Id.</param>
        /// <param name="alias">Track alias.</param>
        public void TrackAliasSet(short id, string alias)
        {
            // The alias is sent as a string parameter after the track id.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_TRACK_ALIAS_SET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0006;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            cmd_msg.AddParameter(id);
            cmd_msg.AddParameter(alias);
            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Gets a AIS track alias.
        /// </summary>
        /// <param name="id">Track Id.</param>
        /// <param name="alias">Track alias.</param>
        public void TrackAliasGet(short id, ref string alias)
        {
            // The alias is read back as a string from the first response slot.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_TRACK_ALIAS_GET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0007;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            cmd_msg.AddParameter(id);
            rsp_msg.AddParameter(alias);
            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            alias = (string)rsp_msg.Parameters[0];
            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Sets a AIS track label.
        /// </summary>
        /// <param name="id">Track Id.</param>
        /// <param name="label">Track label.</param>
        public void TrackLabelSet(short id, string label)
        {
            // The label is sent as a string parameter after the track id.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_TRACK_LABEL_SET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0008;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            cmd_msg.AddParameter(id);
            cmd_msg.AddParameter(label);
            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }
        
        /// <summary>
        /// Gets a AIS track label.
        /// </summary>
        /// <param name="id">Track Id.</param>
        /// <param name="label">Track label.</param>
        public void TrackLabelGet(short id, ref string label)
        {
            // The label is read back as a string from the first response slot.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_TRACK_LABEL_GET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0009;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            cmd_msg.AddParameter(id);
            rsp_msg.AddParameter(label);
            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            label = (string)rsp_msg.Parameters[0];
            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Gets a AIS track type.
        /// </summary>
        /// <param name="id">Track Id.</param>
        /// <param name="type">Track type.</param>
        public void TrackTypeGet(short id, ref short type)
        {
            // The type is read back as a short from the first response slot.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_TRACK_TYPE_GET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0010;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            cmd_msg.AddParameter(id);
            rsp_msg.AddParameter(type);
            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            type = (short)rsp_msg.Parameters[0];
            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Gets a AIS track MMSI.
        /// </summary>
        /// <param name="id">Track Id.</param>
        /// <param name="mmsi">Track MMSI.</param>
        public void TrackMMSIGet(short id, ref int mmsi)
        {
            // The MMSI is read back as an int, while the device's own MMSI property is a long.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_TRACK_MMSI_GET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0011;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            cmd_msg.AddParameter(id);
            rsp_msg.AddParameter(mmsi);
            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            mmsi = (int)rsp_msg.Parameters[0];
            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }
        
        /// <summary>
        /// Sends a raw command to device (hex).
        /// </summary>
        /// <param name="cmd_timeout">Timeout for waiting command response.</param>
        /// <param name="rx_expected">Expected rx data (response) bytes.</param>
        /// <param name="tx_data">Data to be sent.</param>
        /// <param name="rx_data">Received data.</param>
        public void RawCommandSend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
        {
            // Shares MESSAGE_AIS_RAW_COMMAND_SEND with RawCommandASCIISend; only the subfunction,
            // 0001 here and 0002 there, tells them apart. cmd_timeout travels inside the message,
            // but the local wait passed to SendCommand does not depend on it.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_RAW_COMMAND_SEND;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0001;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            cmd_msg.AddParameter(cmd_timeout);
            cmd_msg.AddParameter(rx_expected);
            cmd_msg.AddParameter(tx_data);
            rsp_msg.AddParameter(rx_data);
            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            rx_data = (string)rsp_msg.Parameters[0];
            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }
        
        /// <summary>
        /// Sends a raw command (ASCII) to device.
        /// </summary>
        /// <param name="cmd_timeout">Timeout for waiting command response.</param>
        /// <param name="rx_expected">Expected rx data (response) bytes.</param>
        /// <param name="tx_data">Data to be sent.</param>
        /// <param name="rx_data">Received data.</param>
        public void RawCommandASCIISend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
        {
            // Same parameters and order as RawCommandSend: timeout, expected response bytes, then
            // the payload.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_AIS_RAW_COMMAND_SEND;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0002;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            cmd_msg.AddParameter(cmd_timeout);
            cmd_msg.AddParameter(rx_expected);
            cmd_msg.AddParameter(tx_data);
            rsp_msg.AddParameter(rx_data);
            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            rx_data = (string)rsp_msg.Parameters[0];
            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }
        
        /// <summary>
        /// Gets the AIS health.
        /// </summary>
        /// <param name="health">Device health.</param>
        public void HealthGet(ref short health)
        {
            // Uses the generic MESSAGE_HEALTH_GET function addressed to an AIS device; the Health
            // property is instead refreshed from status notifications.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_HEALTH_GET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0001;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            rsp_msg.AddParameter(health);

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            health = (short)rsp_msg.Parameters[0];
            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Starts device test process.
        /// </summary>
        public void BITExecute()
        {
            // Starts the test with no parameters; the outcome is read later with BITResult or
            // LongBITResult.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_DEVICE_BIT_EXECUTE;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0001;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Aborts the device test process.
        /// </summary>
        public void BITAbort()
        {
            // Carries only the device addressing; the response carries only the return code.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_DEVICE_BIT_ABORT;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0002;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Gets the test process result.
        /// </summary>
        /// <param name="bit_result">BIT result.</param>
        public void BITResult(ref short bit_result)
        {
            // Uses subfunction 0003 of MESSAGE_DEVICE_BIT_RESULT and returns a short code;
            // LongBITResult uses the same function for a text result.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_DEVICE_BIT_RESULT;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0003;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            rsp_msg.AddParameter(bit_result);

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);
            
            bit_result = (short)rsp_msg.Parameters[0];
            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Gets the last NMEA message from device
        /// </summary>
        /// <param name="lastnmea">Last NMEA message from device</param>
        public void LastNMEAGet(ref string lastnmea)
        {
            // The message is read back as a string from the first response slot.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_DEVICE_LAST_NMEA_GET;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0004;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            rsp_msg.AddParameter(lastnmea);

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);
            
            lastnmea = (string)rsp_msg.Parameters[0];
            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Gets the long test process result.
        /// </summary>
        /// <param name="bitresult">BIT result.</param>
        public void LongBITResult(ref string bitresult)
        {
            // Same function as BITResult but with subfunction 0005, returning a string and waiting
            // SDK.TIMEOUT_LONG_WAIT beyond the server timeout.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_DEVICE_BIT_RESULT;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0005;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            rsp_msg.AddParameter(bitresult);

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_LONG_WAIT);
            
            bitresult = (string)rsp_msg.Parameters[0];
            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Gets the device version.
        /// </summary>
        /// <param name="rx_data">Version details.</param>
        public void DeviceVersionGet(ref string rx_data)
        {
            // Shares MESSAGE_DEVICE_GET_INFO with DeviceInfoGet; subfunction 0006 selects the
            // version text.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_DEVICE_GET_INFO;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0006;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            rsp_msg.AddParameter(rx_data);

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            rx_data = (string)rsp_msg.Parameters[0];

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Gets the device information.
        /// </summary>
        /// <param name="rx_data">Device information.</param>
        public void DeviceInfoGet(ref string rx_data)
        {
            // Subfunction 0007 of MESSAGE_DEVICE_GET_INFO selects the information text.
            Message cmd_msg = new Message();
            Message rsp_msg = new Message();
            cmd_msg.Function = Messages.MESSAGE_DEVICE_GET_INFO;
            cmd_msg.SubFunction = Messages.MESSAGE_SUBFUNCTION_0007;
            cmd_msg.DeviceType = Constants.AIS;
            cmd_msg.DeviceId = this.Id;
            rsp_msg.AddParameter(rx_data);

            SDK.SendCommand(this.server.TCPSocket, cmd_msg, ref rsp_msg, this.server.Timeout + SDK.TIMEOUT_SELF_TEST);

            rx_data = (string)rsp_msg.Parameters[0];

            if(rsp_msg.ReturnCode != Constants.COMMAND_SUCCESSFUL)
            {
                throw new SDKException((short)(rsp_msg.ReturnCode + Constants.COMMAND_FAILED));
            }	
        }

        /// <summary>
        /// Raises the AreasUpdated event
        /// </summary>
        protected virtual void OnAreasUpdated()
        {
            // Runs on whichever thread called UpdateAISAreas: a thread-pool thread after
            // construction or reconnection, or the caller of InitializeFromUDPNotification when
            // the areas timestamp changed.
            if(this.AreasUpdated != null)
            {
                this.AreasUpdated(this, new EventArgs());
            }
        }

        /// <summary>
        /// Raises the AlarmReceived event.
        /// </summary>
        /// <param name="e">The VALVOBEX.Nexus.SDK.AlarmReceivedEventArgs instance containing the event data.</param>
        protected virtual void OnAlarmReceived(AlarmReceivedEventArgs e)
        {
            // Called both from the server's alarm event and from TrackAlarmsThread on the thread
            // pool, so handlers can be invoked from different threads.
            if (AlarmReceived != null)
            {
                AlarmReceived(this, e);
            }
        }

        /// <summary>
        /// Raises the TrackReceived event.
        /// </summary>
        protected virtual void OnTrackReceived()
        {
            if(this.TrackReceived != null)
            {
                // A new EventArgs is passed on each call; the tracks are read from the Tracks
                // property.
                this.TrackReceived(this, new EventArgs());
            }
        }
        #endregion
    }
}
