/*
 * Models one radar behind a Server. Comma-separated $RADAR and $TRACK UDP notifications are parsed
 * into change-notifying properties and track arrays. Each command method sends a Message over the
 * server's TCP socket through SDK.SendCommand and throws SDKException on a non-OK reply.
 * UpdateRadarAreas pulls areas and guard zones: it is queued on the thread pool at construction
 * and on reconnect, and run inline when a $RADAR notification brings a new areas stamp. Track
 * packets collect in a private buffer that becomes Tracks, and enters the history, when the next
 * group begins. ProcessTrackUDPNotification, UpdateRadarAreas and the Areas and GuardZones
 * accessors lock the Radar object.
 */
using System;
using System.Threading;
using System.Collections.Generic;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// Defines the radar class.
    /// </summary>
    public partial class Radar : Device
    {
#region Properties
        /// <summary>
        /// Holds the name of the LastAreasUpdate property.
        /// </summary>
        public const string PROPERTY_NAME_LAST_AREAS_UPDATE = "LastAreasUpdate";

        /// <summary>
        /// Holds the name of the Areas property.
        /// </summary>
        public const string PROPERTY_NAME_AREAS = "Areas";

        /// <summary>
        /// Holds the name of the GuardZones property.
        /// </summary>
        public const string PROPERTY_NAME_GUARD_ZONES = "GuardZones";

        /// <summary>
        /// Holds the name of the Server property.
        /// </summary>
        public const string PROPERTY_NAME_SERVER = "Server";

        /// <summary>
        /// Holds the name of the TracksHistory property.
        /// </summary>
        public const string PROPERTY_NAME_TRACKS_HISTORY = "TracksHistory";

        /// <summary>
        /// Holds the name of the NumberOfTracks property.
        /// </summary>
        public const string PROPERTY_NAME_NUMBER_OF_TRACKS = "NumberOfTracks";

        /// <summary>
        /// Holds the name of the RangeMin property.
        /// </summary>
        public const string PROPERTY_NAME_RANGE_MIN = "RangeMin";

        /// <summary>
        /// Holds the name of the RangeMax property.
        /// </summary>
        public const string PROPERTY_NAME_RANGE_MAX = "RangeMax";

        /// <summary>
        /// Holds the name of the AzimuthMin property.
        /// </summary>
        public const string PROPERTY_NAME_AZIMUTH_MIN = "AzimuthMin";

        /// <summary>
        /// Holds the name of the AzimuthMax property.
        /// </summary>
        public const string PROPERTY_NAME_AZIMUTH_MAX = "AzimuthMax";

        /// <summary>
        /// Holds the name of the Elevation property.
        /// </summary>
        public const string PROPERTY_NAME_ELEVATION = "Elevation";

        /// <summary>
        /// Holds the name of the ThresholdVelocityMin property.
        /// </summary>
        public const string PROPERTY_NAME_THRESHOLD_VELOCITY_MIN = "ThresholdVelocityMin";

        /// <summary>
        /// Holds the name of the ThresholdVelocityMax property.
        /// </summary>
        public const string PROPERTY_NAME_THRESHOLD_VELOCITY_MAX = "ThresholdVelocityMax";

        /// <summary>
        /// Holds the name of the FrequencyIndex property.
        /// </summary>
        public const string PROPERTY_NAME_FREQUENCY_INDEX = "FrequencyIndex";

        /// <summary>
        /// Holds the name of the Frequency property.
        /// </summary>
        public const string PROPERTY_NAME_FREQUENCY = "Frequency";

        /// <summary>
        /// Holds the name of the ThresholdDetection property.
        /// </summary>
        public const string PROPERTY_NAME_THRESHOLD_DETECTION = "ThresholdDetection";

        /// <summary>
        /// Holds the name of the STC property.
        /// </summary>
        public const string PROPERTY_NAME_STC = "STC";

        /// <summary>
        /// Holds the name of the RPMIndex property.
        /// </summary>
        public const string PROPERTY_NAME_RPM_INDEX = "RPMIndex";

        /// <summary>
        /// Holds the name of the RPM property.
        /// </summary>
        public const string PROPERTY_NAME_RPM = "RPM";

        /// <summary>
        /// Holds the name of the Mode property.
        /// </summary>
        public const string PROPERTY_NAME_MODE = "Mode";

        /// <summary>
        /// Holds the name of the Tracks property.
        /// </summary>
        public const string PROPERTY_NAME_TRACKS = "Tracks";
#endregion

#region Events
        /// <summary>
        /// The event raised when a track is received.
        /// </summary>
        public event EventHandler TrackReceived;

        /// <summary>
        /// The event raised when the areas are updated.
        /// </summary>
        public event EventHandler AreasUpdated;

        /// <summary>
        /// The event raised when an alarm is received.
        /// </summary>
        public event AlarmReceivedEventHandler AlarmReceived;
#endregion

#region Definitions
        /// <summary>
        /// The expected fields on the UDP notification.
        /// </summary>
        private const short EXPECTED_FIELDS = 21;

        /// <summary>
        /// The expected number of fields for each track in the UDP notification.
        /// </summary>
        private const short TRACK_EXPECTED_FIELDS = 11;

        /// <summary>
        /// The expected number of fields in the header of the tracks on the UDP notification.
        /// </summary>
        private const short TRACKS_HEADER_EXPECTED_FIELDS = 6;

        /// <summary>
        /// Defines the id offset for the guard zone alarms.
        /// </summary>
        private const short GUARD_ZONES_ID_OFFSET = 100;

        /// <summary>
        /// Defines a none state.
        /// </summary>
        private const short NONE = -1;
#endregion

#region Private properties
        /// <summary>
        /// The associated server
        /// </summary>
        Server server = null;

        /// <summary>
        /// The number of tracks
        /// </summary>
        int numberOfTracks = 0;

        /// <summary>
        /// The minimum range
        /// </summary>
        float rangeMin = 0;

        /// <summary>
        /// The maximum range
        /// </summary>
        float rangeMax = 0;

        /// <summary>
        /// The minimum azimuth.
        /// </summary>
        float azimuthMin = 0;

        /// <summary>
        /// The maximum azimuth.
        /// </summary>
        float azimuthMax = 0;

        /// <summary>
        /// The elevation.
        /// </summary>
        float elevation = 0;

        /// <summary>
        /// The thresholdVelocityMin.
        /// </summary>
        float thresholdVelocityMin = 0;

        /// <summary>
        /// The thresholdVelocityMax.
        /// </summary>
        float thresholdVelocityMax = 0;

        /// <summary>
        /// The frequencyIndex.
        /// </summary>
        int frequencyIndex = 0;

        /// <summary>
        /// The frequency.
        /// </summary>
        float frequency = 0;

        /// <summary>
        /// The thresholdDetection.
        /// </summary>
        int thresholdDetection = 0;

        /// <summary>
        /// The stc.
        /// </summary>
        int stc = 0;

        /// <summary>
        /// The rpmIndex.
        /// </summary>
        int rpmIndex = 0;

        /// <summary>
        /// The RPM.
        /// </summary>
        float rpm = 0;

        /// <summary>
        /// The mode.
        /// </summary>
        int mode = 0;

        /// <summary>
        /// The last areas update time stamp.
        /// </summary>
        string lastAreasUpdate = null;

        /// <summary>
        /// Holds the tracks received over the UDP notification.
        /// </summary>
        Track[] internalTracks = null;

        /// <summary>
        /// Holds the tracks.
        /// </summary>
        Track[] tracks = null;

        /// <summary>
        /// Holds the tracks history.
        /// </summary>
        TracksHistory tracksHistory = null;

        /// <summary>
        /// The radar defined areas.
        /// </summary>
        RadarArea[] areas = null;

        /// <summary>
        /// The guard zones.
        /// </summary>
        GuardZone[] guardZones = null;
#endregion

#region Constructor
        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="associatedServer">The associated server.</param>
        public Radar(Server associatedServer)
        {
            // Writes the field directly, so no PropertyChanged for Server is raised during
            // construction. A null argument fails on the next line with a NullReferenceException,
            // because that line reaches an event on the server.
            server = associatedServer;
            // Alarm notifications for every device type arrive through this handler;
            // Server_AlarmUDPNotificationReceived drops those whose DeviceType is not RADAR.
            server.AlarmUDPNotificationReceived += new AlarmReceivedEventHandler(Server_AlarmUDPNotificationReceived);
            // Delegate removal matches the same target and method, so removing before adding
            // leaves exactly one subscription of this instance's handler; on a new instance the
            // removal finds nothing to remove.
            server.ConnectionStatusChanged -= new EventHandler(Server_ConnectionStatusChanged);
            server.ConnectionStatusChanged += new EventHandler(Server_ConnectionStatusChanged);
            // Fetches areas and guard zones on a pool thread so the constructor returns at once.
            // The fetch sends its queries with whatever Id holds at the moment the work item runs.
            ThreadPool.QueueUserWorkItem(UpdateAreasThread);
        }
#endregion

#region Public properties
        /// <summary>
        /// Gets or sets the last areas update.
        /// </summary>
        /// <value>The last areas update.</value>
        public string LastAreasUpdate
        {
            // Holds the raw text of field 21 of the last $RADAR notification that carried that
            // field, or whatever a caller stored; null before either happens.
            get
            {
                return lastAreasUpdate;
            }
            set
            {
                // String != compares contents, so storing the same stamp again raises nothing.
                // Setting this by hand does not fetch areas. If a caller stores the exact stamp a
                // notification is about to carry, InitializeFromUDPNotification sees no change and
                // skips UpdateRadarAreas.
                if (lastAreasUpdate != value)
                {
                    lastAreasUpdate = value;
                    OnPropertyChanged(PROPERTY_NAME_LAST_AREAS_UPDATE);
                }
            }
        }

        /// <summary>
        /// Gets or sets the areas.
        /// </summary>
        /// <value>The areas.</value>
        public RadarArea[] Areas
        {
            get
            {
                // Takes the same monitor that UpdateRadarAreas holds for its whole series of TCP
                // queries, so a read issued during a fetch waits until the fetch ends and then
                // returns the new array.
                lock (this)
                {
                    return areas;
                }
            }
            set
            {
                lock (this)
                {
                    // Compares array references, not contents: a new array with equal areas still
                    // raises PropertyChanged, while edits to elements of the current array raise
                    // nothing. PropertyChanged handlers run while the monitor is still held.
                    if (areas != value)
                    {
                        areas = value;
                        OnPropertyChanged(PROPERTY_NAME_AREAS);
                    }
                }
            }
        }

        /// <summary>
        /// Gets or sets the guard zones.
        /// </summary>
        /// <value>The guard zones.</value>
        public GuardZone[] GuardZones
        {
            get
            {
                // Shares the monitor used by Areas, UpdateRadarAreas and
                // ProcessTrackUDPNotification, so a read blocks while an area fetch runs or a
                // track packet is being parsed.
                lock (this)
                {
                    return guardZones;
                }
            }
            set
            {
                lock (this)
                {
                    // UpdateRadarAreas stores into the field directly, so a refresh from the radar
                    // is announced through AreasUpdated, not PropertyChanged for GuardZones. Only
                    // a caller's assignment of a different array reaches this notification.
                    if (guardZones != value)
                    {
                        guardZones = value;
                        OnPropertyChanged(PROPERTY_NAME_GUARD_ZONES);
                    }
                }
            }
        }

        /// <summary>
        /// Gets the server associated to this radar.
        /// </summary>
        /// <value>The associated server.</value>
        public Server Server
        {
            get
            { 
                // Returns the server passed to the constructor. Every command method sends through
                // its TCPSocket and derives its wait time from its Timeout.
                return server;
            }
            private set
            { 
                // The constructor bypasses this setter. Replacing the server here would leave the
                // event subscriptions made in the constructor on the previous server object.
                if (server != value)
                {
                    server = value;
                    OnPropertyChanged(PROPERTY_NAME_SERVER);
                }
            }
        }

        /// <summary>
        /// Gets or sets the tracks history.
        /// </summary>
        /// <value>The tracks history.</value>
        public TracksHistory TracksHistory
        {
            get
            {
                // ProcessTrackUDPNotification creates, fills and clears the backing field
                // directly, so history changes caused by packets raise no PropertyChanged for this
                // property.
                return tracksHistory;
            }
            set
            {
                // Null is accepted: the next $TRACK packet that starts a group creates a fresh
                // TracksHistory before adding the tracks it publishes.
                if (tracksHistory != value)
                {
                    tracksHistory = value;
                    OnPropertyChanged(PROPERTY_NAME_TRACKS_HISTORY);
                }
            }
        }

        /// <summary>
        /// Gets or sets the number of tracks.
        /// Note: This property should be equal to the Tracks length.
        /// </summary>
        /// <value>The number of tracks.</value>
        public int NumberOfTracks
        {
            get
            {
                // Holds field 6 of the last $RADAR notification. ProcessTrackUDPNotification has a
                // local of the same name and never writes this value, so nothing here keeps it
                // equal to the length of Tracks.
                return numberOfTracks;
            }
            set
            {
                // Every setter in this block compares with != and raises PropertyChanged only on a
                // real change. That lets InitializeFromUDPNotification write all values on each
                // notification without flooding listeners.
                if (numberOfTracks != value)
                {
                    numberOfTracks = value;
                    OnPropertyChanged(PROPERTY_NAME_NUMBER_OF_TRACKS);
                }
            }
        }

        /// <summary>
        /// Gets or sets the minimum range.
        /// </summary>
        /// <value>The range min.</value>
        public float RangeMin
        {
            get
            {
                // Filled from field 8 of the $RADAR notification. ScanSectorSet does not write it,
                // so the value changes only when a later notification reports something different.
                return rangeMin;
            }
            set
            {
                // Float comparison is exact: 10.0 against 10.000001 counts as a change. NaN is
                // unequal to itself, so storing NaN raises PropertyChanged on every assignment.
                if (rangeMin != value)
                {
                    rangeMin = value;
                    OnPropertyChanged(PROPERTY_NAME_RANGE_MIN);
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum range.
        /// </summary>
        /// <value>The range max.</value>
        public float RangeMax
        {
            get
            {
                // Filled from field 9 of the $RADAR notification; like the other scan sector
                // values it follows what the radar reports, not the last value sent by a command.
                return rangeMax;
            }
            set
            {
                if (rangeMax != value)
                {
                    rangeMax = value;
                    OnPropertyChanged(PROPERTY_NAME_RANGE_MAX);
                }
            }
        }

        /// <summary>
        /// Gets or sets the minimum azimuth.
        /// </summary>
        /// <value>The azimuth min.</value>
        public float AzimuthMin
        {
            get
            {
                // Filled from field 10 of the $RADAR notification.
                return azimuthMin;
            }
            set
            {
                if (azimuthMin != value)
                {
                    azimuthMin = value;
                    OnPropertyChanged(PROPERTY_NAME_AZIMUTH_MIN);
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum azimuth.
        /// </summary>
        /// <value>The azimuth max.</value>
        public float AzimuthMax
        {
            get
            {
                // Filled from field 11 of the $RADAR notification.
                return azimuthMax;
            }
            set
            {
                if (azimuthMax != value)
                {
                    azimuthMax = value;
                    OnPropertyChanged(PROPERTY_NAME_AZIMUTH_MAX);
                }
            }
        }

        /// <summary>
        /// Gets or sets the elevation.
        /// </summary>
        /// <value>The elevation.</value>
        public float Elevation
        {
            get
            {
                // Filled from field 12 of the $RADAR notification, the last of the five scan
                // sector values.
                return elevation;
            }
            set
            {
                if (elevation != value)
                {
                    elevation = value;
                    OnPropertyChanged(PROPERTY_NAME_ELEVATION);
                }
            }
        }

        /// <summary>
        /// Gets or sets the minimum value of the velocity threshold.
        /// </summary>
        /// <value>The threshold velocity min.</value>
        public float ThresholdVelocityMin
        {
            get
            {
                // Filled from field 13 of the $RADAR notification; VelocityThresholdsSet sends a
                // new pair to the radar but leaves this property alone.
                return thresholdVelocityMin;
            }
            set
            {
                if (thresholdVelocityMin != value)
                {
                    thresholdVelocityMin = value;
                    OnPropertyChanged(PROPERTY_NAME_THRESHOLD_VELOCITY_MIN);
                }
            }
        }

        /// <summary>
        /// Gets or sets the maximum value of the velocity threshold.
        /// </summary>
        /// <value>The threshold velocity max.</value>
        public float ThresholdVelocityMax
        {
            get
            {
                // Filled from field 14 of the $RADAR notification, right after the minimum.
                return thresholdVelocityMax;
            }
            set
            {
                if (thresholdVelocityMax != value)
                {
                    thresholdVelocityMax = value;
                    OnPropertyChanged(PROPERTY_NAME_THRESHOLD_VELOCITY_MAX);
                }
            }
        }

        /// <summary>
        /// Gets or sets the index of frequency used for filtering (For more information please refer to the UDP notification definition on the online help).
        /// </summary>
        /// <value>The index of the frequency</value>
        public int FrequencyIndex
        {
            get
            {
                // Filled from field 15 of the $RADAR notification; it is an int here while
                // FrequencyIndexSet and FrequencyIndexGet use a short.
                return frequencyIndex;
            }
            set
            {
                if (frequencyIndex != value)
                {
                    frequencyIndex = value;
                    OnPropertyChanged(PROPERTY_NAME_FREQUENCY_INDEX);
                }
            }
        }

        /// <summary>
        /// Gets or sets the frequency used for filtering.
        /// </summary>
        /// <value>The frequency</value>
        public float Frequency
        {
            get
            {
                // Filled from field 16 of the $RADAR notification.
                return frequency;
            }
            set
            {
                if (frequency != value)
                {
                    frequency = value;
                    OnPropertyChanged(PROPERTY_NAME_FREQUENCY);
                }
            }
        }

        /// <summary>
        /// Gets or sets the detection threshold.
        /// </summary>
        /// <value>The threshold detection.</value>
        public int ThresholdDetection
        {
            get
            {
                // Filled from field 17 of the $RADAR notification; an int, while the detection
                // threshold commands carry a short.
                return thresholdDetection;
            }
            set
            {
                if (thresholdDetection != value)
                {
                    thresholdDetection = value;
                    OnPropertyChanged(PROPERTY_NAME_THRESHOLD_DETECTION);
                }
            }
        }

        /// <summary>
        /// Gets or sets the STC.
        /// </summary>
        /// <value>The STC.</value>
        public int STC
        {
            get
            {
                // Filled from field 18 of the $RADAR notification.
                return stc;
            }
            set
            {
                if (stc != value)
                {
                    stc = value;
                    OnPropertyChanged(PROPERTY_NAME_STC);
                }
            }
        }

        /// <summary>
        /// Gets or sets the RPM index.
        /// </summary>
        /// <value>The RPM index.</value>
        public int RPMIndex
        {
            get
            {
                // Filled from field 19 of the $RADAR notification.
                return rpmIndex;
            }
            set
            {
                if (rpmIndex != value)
                {
                    rpmIndex = value;
                    OnPropertyChanged(PROPERTY_NAME_RPM_INDEX);
                }
            }
        }

        /// <summary>
        /// Gets or sets the RPM.
        /// </summary>
        /// <value>The RPM.</value>
        public float RPM
        {
            get
            {
                // Filled from field 20 of the $RADAR notification, the last field every valid
                // $RADAR packet must have.
                return rpm;
            }
            set
            {
                if (rpm != value)
                {
                    rpm = value;
                    OnPropertyChanged(PROPERTY_NAME_RPM);
                }
            }
        }

        /// <summary>
        /// Gets or sets the mode.
        /// </summary>
        /// <value>The mode.</value>
        public int Mode
        {
            get
            {
                // Filled from field 5 of the $RADAR notification, through a local named
                // tracksState in InitializeFromUDPNotification.
                return mode;
            }
            set
            {
                if (mode != value)
                {
                    mode = value;
                    OnPropertyChanged(PROPERTY_NAME_MODE);
                }
            }
        }

        /// <summary>
        /// Gets or sets the tracks.
        /// </summary>
        /// <value>The tracks.</value>
        public Track[] Tracks
        {
            get
            {
                // Holds the last completed group of tracks, not the packet being parsed. It is
                // null before the first group is published and after a packet that reports zero
                // tracks.
                return tracks;
            }
            set
            {
                // ProcessTrackUDPNotification assigns the field directly, so incoming packets are
                // announced by TrackReceived, not PropertyChanged for Tracks. Only a caller's
                // assignment of a different array raises it.
                if (tracks != value)
                {
                    tracks = value;
                    OnPropertyChanged(PROPERTY_NAME_TRACKS);
                }
            }
        }
#endregion

#region Public methods
        /// <summary>
        /// Processes the track notification.
        /// </summary>
        /// <param name="udpNotification">The UDP notification.</param>
        public void ProcessTrackUDPNotification(string udpNotification)
        {
            // Holds the Radar monitor for the whole parse, including the event handlers raised at
            // the end. UpdateRadarAreas and the Areas and GuardZones accessors wait while a packet
            // is processed, and a packet waits while areas are being fetched.
            lock (this)
            {
                char[] separator = new char[1];

                string[] fields = null;
                // This local shadows the numberOfTracks field, so track packets leave the
                // NumberOfTracks property untouched.
                int numberOfTracks = 0;
                int firstInTheGroup = 0;
                int lastInTheGroup = 0;
                short id = 0;
                double lat = 0.0;
                double lon = 0.0;
                double alt = 0.0;
                int size = 0;
                int quality = 0;
                float heading = 0;
                float speed = 0;
                // These four stay 0 unless the block is wide enough to carry them, and each is
                // used only under the same width test that parses it. They live outside the loop,
                // but every read is a TryParse, which writes 0 on failure, so no value leaks from
                // one track to the next.
                int packedlocalalarm = 0;
                int packedlocalalarmack = 0;
                int packedglobalalarm = 0;
                int packedglobalalarmack = 0;

                // Cleared first and set again only at the end, so Active stays false if any check
                // below throws.
                Active = false;

                separator[0] = ',';
                // Split does no quoting: a comma inside a text value such as a label would shift
                // every later field of the packet.
                fields = udpNotification.Split(separator);

                //Test for a valid notification summary
                if ((fields == null) || (fields.Length < TRACKS_HEADER_EXPECTED_FIELDS) || (fields[0] != "$TRACK"))
                    throw new SDKException((int)ReturnedError.INVALID_NOTIFICATION);

                // Header positions read: 0 must be $TRACK, 2 is the number of tracks in this
                // packet, 4 the first-in-group marker and 5 the last. A count that does not parse
                // becomes 0, and the packet is then handled as carrying no tracks.
                int.TryParse(fields[2], System.Globalization.NumberStyles.Any, SDK.Culture, out numberOfTracks);
                int.TryParse(fields[4], System.Globalization.NumberStyles.Any, SDK.Culture, out firstInTheGroup);
                int.TryParse(fields[5], System.Globalization.NumberStyles.Any, SDK.Culture, out lastInTheGroup);

                int nt = numberOfTracks;
                int fg = firstInTheGroup;

                // A negative count is rejected before it can serve as a divisor or loop bound.
                if (nt < 0)
                    throw new SDKException((int)ReturnedError.INVALID_NOTIFICATION);

                if (nt != 0)
                {
                    // Block width is the number of fields after the header divided by the track
                    // count, with integer division. For example, 28 fields and 2 tracks give (28 -
                    // 6) / 2 = 11, and 29 fields also give 11, ignoring the extra field. 44 fields
                    // give 19, wide enough for every optional value. 3 tracks in 28 fields give 7,
                    // below 11, so the packet is rejected.
                    int tf = (fields.Length - TRACKS_HEADER_EXPECTED_FIELDS) / nt;

                    //Every track must carry at least the expected number of fields
                    if (tf < TRACK_EXPECTED_FIELDS)
                        throw new SDKException((int)ReturnedError.INVALID_NOTIFICATION);

                    // A first-in-group value of 1 starts a new group, so the tracks collected from
                    // the previous group's packets are published now. The tracks in this packet go
                    // into the emptied buffer and only appear when the following group starts.
                    if (fg == 1)
                    {
                        // Nulling internalTracks straight after the hand-over makes AddTrack start
                        // a new array for the next group. Otherwise this packet's tracks would be
                        // appended behind the ones just published.
                        tracks = internalTracks;
                        internalTracks = null;

                        // Created lazily, which also covers the case where a zero-track packet
                        // discarded the previous history.
                        if (tracksHistory == null)
                            tracksHistory = new TracksHistory();

                        // The history receives the completed group in one call. tracks can be null
                        // here, for instance on the very first packet seen, because nothing has
                        // been collected yet.
                        tracksHistory.AddTrackArrayToHistory(tracks);

                        // Runs after the history update so the alarm comparison sees the frame
                        // just published; the resulting events are raised later on a pool thread.
                        CheckTrackAlarms();
                    }

                    // Track i occupies fields 6 + i * tf through 6 + i * tf + tf - 1, and position
                    // 0 of each block is not read. With tf = 11 the second track (i = 1) starts at
                    // field 17, its id sits at 18 and its timestamp at 27.
                    for (int i = 0; i < nt; i++)
                    {
                        Track newTrack = new Track();

                        // Positions 1 to 4 of the block: the id as a short, then latitude,
                        // longitude and altitude as doubles. Any value that does not parse becomes
                        // 0.
                        short.TryParse(fields[TRACKS_HEADER_EXPECTED_FIELDS + 1 + (i * tf)], System.Globalization.NumberStyles.Any, SDK.Culture, out id);
                        double.TryParse(fields[TRACKS_HEADER_EXPECTED_FIELDS + 2 + (i * tf)], System.Globalization.NumberStyles.Any, SDK.Culture, out lat);
                        double.TryParse(fields[TRACKS_HEADER_EXPECTED_FIELDS + 3 + (i * tf)], System.Globalization.NumberStyles.Any, SDK.Culture, out lon);
                        double.TryParse(fields[TRACKS_HEADER_EXPECTED_FIELDS + 4 + (i * tf)], System.Globalization.NumberStyles.Any, SDK.Culture, out alt);
                        // Positions 6 and 7 hold size and quality; position 5, the type, is taken
                        // as raw text further down.
                        int.TryParse(fields[TRACKS_HEADER_EXPECTED_FIELDS + 6 + (i * tf)], System.Globalization.NumberStyles.Any, SDK.Culture, out size);
                        int.TryParse(fields[TRACKS_HEADER_EXPECTED_FIELDS + 7 + (i * tf)], System.Globalization.NumberStyles.Any, SDK.Culture, out quality);
                        // Positions 8 and 9 hold heading and speed as floats, parsed with
                        // SDK.Culture like every number in the packet.
                        float.TryParse(fields[TRACKS_HEADER_EXPECTED_FIELDS + 8 + (i * tf)], System.Globalization.NumberStyles.Any, SDK.Culture, out heading);
                        float.TryParse(fields[TRACKS_HEADER_EXPECTED_FIELDS + 9 + (i * tf)], System.Globalization.NumberStyles.Any, SDK.Culture, out speed);

                        // Optional numbers are read only when the block reaches them: position 11
                        // needs a width of at least 12, position 12 at least 13, position 16 at
                        // least 17 and position 17 at least 18.
                        if (tf >= 12)
                            int.TryParse(fields[TRACKS_HEADER_EXPECTED_FIELDS + 11 + (i * tf)], System.Globalization.NumberStyles.Any, SDK.Culture, out packedlocalalarm);
                        if (tf >= 13)
                            int.TryParse(fields[TRACKS_HEADER_EXPECTED_FIELDS + 12 + (i * tf)], System.Globalization.NumberStyles.Any, SDK.Culture, out packedlocalalarmack);
                        if (tf >= 17)
                            int.TryParse(fields[TRACKS_HEADER_EXPECTED_FIELDS + 16 + (i * tf)], System.Globalization.NumberStyles.Any, SDK.Culture, out packedglobalalarm);
                        if (tf >= 18)
                            int.TryParse(fields[TRACKS_HEADER_EXPECTED_FIELDS + 17 + (i * tf)], System.Globalization.NumberStyles.Any, SDK.Culture, out packedglobalalarmack);

                        newTrack.Id = id;
                        newTrack.Latitude = lat;
                        newTrack.Longitude = lon;
                        newTrack.Altitude = alt;
                        // Type and TimeStamp keep the raw field text, with no trimming or parsing.
                        newTrack.Type = fields[TRACKS_HEADER_EXPECTED_FIELDS + 5 + (i * tf)];
                        newTrack.Size = size;
                        newTrack.Quality = quality;
                        newTrack.Heading = heading;
                        newTrack.Speed = speed;
                        // Position 10 is the last one every block is guaranteed to have, since the
                        // width check demands at least 11 fields per track.
                        newTrack.TimeStamp = fields[TRACKS_HEADER_EXPECTED_FIELDS + 10 + (i * tf)];

                        // Only the exact value 1 sets Alarm; 0, 2 or text that does not parse all
                        // give false. The acknowledgement at position 12 follows the same rule.
                        if (tf >= 12)
                            newTrack.Alarm = packedlocalalarm == 1;

                        if (tf >= 13)
                            newTrack.AlarmAcknowledged = packedlocalalarmack == 1;

                        // The alarm time stamp, label and alias are plain text at positions 13, 15
                        // and 18. A block narrower than the required width leaves those Track
                        // properties unassigned here.
                        if (tf >= 14)
                            newTrack.AlarmTimeStamp = fields[TRACKS_HEADER_EXPECTED_FIELDS + 13 + (i * tf)];

                        if (tf >= 16)
                            newTrack.Label = fields[TRACKS_HEADER_EXPECTED_FIELDS + 15 + (i * tf)];

                        // Position 16, parsed into packedglobalalarm, sets Hidden only when it
                        // equals 1; position 17 is stored in Tag as a number.
                        if (tf >= 17)
                            newTrack.Hidden = packedglobalalarm == 1;

                        if (tf >= 18)
                            newTrack.Tag = packedglobalalarmack;

                        if (tf >= 19)
                            newTrack.Alias = fields[TRACKS_HEADER_EXPECTED_FIELDS + 18 + (i * tf)];

                        // Appends to the private buffer, not to Tracks, so the order within a
                        // group follows packet order and then block order.
                        AddTrack(newTrack);
                    }
                }
                else
                {
                    //No tracks
                    tracks = null;
                    // A zero-track packet discards the published tracks, the unfinished buffer and
                    // the whole history, so the next group starts with a new TracksHistory.
                    internalTracks = null;
                    tracksHistory = null;
                }

                // TrackReceived fires for every valid packet, including ones that only add to the
                // buffer and ones with no tracks. Its handlers run on the caller's thread while
                // the monitor is held.
                OnTrackReceived();
                OnDeviceChanged();

                // Set only after both events, so a handler that reads Active during them still
                // sees false.
                Active = true;

                return;
            }
        }

        /// <summary>
        /// Initializes the radar parameters from a UDP notification sent by the server.
        /// </summary>
        /// <param name="udpNotification">The UDP notification.</param>
        protected override void InitializeFromUDPNotification(string udpNotification)
        {
            char[] separator = new char[1];

            string[] fields = null;
            byte id = 0;
            short health = 0;
            short lastBITResult = 0;
            int tracksState = 0;
            int numberOfTracks = 0;
            float rangeMin = 0;
            float rangeMax = 0;
            float azimuthMin = 0;
            float azimuthMax = 0;
            float elevation = 0;
            float velocityMin = 0;
            float velocityMax = 0;
            int frequencyIndex = 0;
            float frequency = 0;
            int thresholdDetection = 0;
            int stc = 0;
            int rpmIndex = 0;
            float rpm = 0;
            bool modified = false;

            // A locked radar ignores notifications entirely: nothing is parsed, Active keeps its
            // current value and no event is raised.
            if (Locked)
                return;

            // Stays false if the validation below throws.
            Active = false;

            separator[0] = ',';
            // The packet must start with $RADAR and have at least 21 comma-separated fields; a
            // field at index 21, when present, is the areas stamp.
            fields = udpNotification.Split(separator);

            //Test for a valid radar notification
            if ((fields == null) || (fields.Length < EXPECTED_FIELDS) || (fields[0] != "$RADAR"))
                throw new SDKException((int)ReturnedError.INVALID_NOTIFICATION);

            // Id is parsed as a byte, so a value outside 0 to 255, such as 300, fails TryParse and
            // becomes 0. Health and the last BIT result are shorts from fields 2 and 3.
            byte.TryParse(fields[1], System.Globalization.NumberStyles.Any, SDK.Culture, out id);
            short.TryParse(fields[2], System.Globalization.NumberStyles.Any, SDK.Culture, out health);
            short.TryParse(fields[3], System.Globalization.NumberStyles.Any, SDK.Culture, out lastBITResult);
            // Field 5 becomes Mode and field 6 becomes NumberOfTracks.
            int.TryParse(fields[5], System.Globalization.NumberStyles.Any, SDK.Culture, out tracksState);
            int.TryParse(fields[6], System.Globalization.NumberStyles.Any, SDK.Culture, out numberOfTracks);
            // Fields 8 to 14 hold, in order, range min, range max, azimuth min, azimuth max,
            // elevation, velocity min and velocity max.
            float.TryParse(fields[8], System.Globalization.NumberStyles.Any, SDK.Culture, out rangeMin);
            float.TryParse(fields[9], System.Globalization.NumberStyles.Any, SDK.Culture, out rangeMax);
            float.TryParse(fields[10], System.Globalization.NumberStyles.Any, SDK.Culture, out azimuthMin);
            float.TryParse(fields[11], System.Globalization.NumberStyles.Any, SDK.Culture, out azimuthMax);
            float.TryParse(fields[12], System.Globalization.NumberStyles.Any, SDK.Culture, out elevation);
            float.TryParse(fields[13], System.Globalization.NumberStyles.Any, SDK.Culture, out velocityMin);
            float.TryParse(fields[14], System.Globalization.NumberStyles.Any, SDK.Culture, out velocityMax);
            int.TryParse(fields[15], System.Globalization.NumberStyles.Any, SDK.Culture, out frequencyIndex);
            // The frequency is parsed as a floating-point value, so any fractional part in the
            // notification is kept.
            float.TryParse(fields[16], System.Globalization.NumberStyles.Any, SDK.Culture, out frequency);
            // Fields 17 to 20 hold detection threshold, STC, RPM index and RPM; of these only RPM
            // is parsed as a float.
            int.TryParse(fields[17], System.Globalization.NumberStyles.Any, SDK.Culture, out thresholdDetection);
            int.TryParse(fields[18], System.Globalization.NumberStyles.Any, SDK.Culture, out stc);
            int.TryParse(fields[19], System.Globalization.NumberStyles.Any, SDK.Culture, out rpmIndex);
            float.TryParse(fields[20], System.Globalization.NumberStyles.Any, SDK.Culture, out rpm);

            // This comparison must run before any assignment below. Once the setters have stored
            // the new values, every test would be false and DeviceChanged would never fire.
            modified = (Id != id) ||
                (Health != health) ||
                (LastBITResult != lastBITResult) ||
                (Mode != tracksState) ||
                (NumberOfTracks != numberOfTracks) ||
                (RangeMin != rangeMin) ||
                (RangeMax != rangeMax) ||
                (AzimuthMin != azimuthMin) ||
                (AzimuthMax != azimuthMax) ||
                (Elevation != elevation) ||
                (ThresholdVelocityMin != velocityMin) ||
                (ThresholdVelocityMax != velocityMax) ||
                (FrequencyIndex != frequencyIndex) ||
                (Frequency != frequency) ||
                (ThresholdDetection != thresholdDetection) ||
                (STC != stc) ||
                (RPMIndex != rpmIndex) ||
                (RPM != rpm);

            //The areas notification state field was introduced in version 1.11.5. Whe have to mantain backwards compatibilty
            if (fields.Length >= (EXPECTED_FIELDS + 1))
                modified = modified || (LastAreasUpdate != fields[EXPECTED_FIELDS]);

            // Each setter raises its own PropertyChanged only when its value changed, so a
            // listener can receive several property events followed by one DeviceChanged.
            Id = id;
            Health = health;
            LastBITResult = lastBITResult;
            Mode = tracksState;
            NumberOfTracks = numberOfTracks;
            RangeMin = rangeMin;
            RangeMax = rangeMax;
            AzimuthMin = azimuthMin;
            AzimuthMax = azimuthMax;
            Elevation = elevation;
            ThresholdVelocityMin = velocityMin;
            ThresholdVelocityMax = velocityMax;
            FrequencyIndex = frequencyIndex;
            Frequency = frequency;
            ThresholdDetection = thresholdDetection;
            STC = stc;
            RPMIndex = rpmIndex;
            RPM = rpm;

            //The areas and zones notification state field was introduced in version 1.11.5. Whe have to mantain backwards compatibilty
            if ((fields.Length >= (EXPECTED_FIELDS + 1)) && (LastAreasUpdate != fields[EXPECTED_FIELDS]))
            {
                // The stamp is stored before the fetch, so if UpdateRadarAreas throws, a later
                // notification with the same stamp does not start another fetch. The fetch runs
                // synchronously on this thread and takes the Radar monitor, so this call waits for
                // every area and guard zone query.
                LastAreasUpdate = fields[EXPECTED_FIELDS];
                UpdateRadarAreas();
            }

            // Raised after the area fetch, so when the stamp changed, DeviceChanged handlers
            // already see the new Areas and GuardZones.
            if (modified)
                OnDeviceChanged();

            // Reached only when no check threw; it is set even when nothing changed.
            Active = true;

            return;
        }
#endregion

#region Command methods

        /// <summary>
        /// Sets the mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        public void ModeSet( short mode )
        {
            // The command carries the mode as one short. The Mode property is not updated here; it
            // follows the radar only through field 5 of the next $RADAR notification.
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.MODE_SET;
            command.SubFunction = (short)Radar.SubCommand.MODE_SET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            command.AddParameter(mode);

            // Waits up to the server's Timeout plus 400, in the same unit; a Timeout of 2000
            // allows 2400. Most commands here use a margin of 400; area closing, subsystem and
            // long BIT calls use larger ones.
            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // A non-OK reply becomes an SDKException whose code is the returned code plus
            // RETURNED_ERROR_OFFSET, cast back to short. Every command method below maps errors
            // the same way.
            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets the mode.
        /// </summary>
        /// <param name="mode">The mode.</param>
        public void ModeGet( ref short mode )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.MODE_GET;
            command.SubFunction = (short)Radar.SubCommand.MODE_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // The response is given one parameter per value expected back, in the order the values
            // are read out; here the caller's current mode fills the single slot.
            response.AddParameter(mode);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // The ref argument is overwritten before the return code is checked, so it holds the
            // reply's value even when the method goes on to throw.
            mode = (short)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Sets the velocity thresholds.
        /// </summary>
        /// <param name="minvelocitythreshold">The minimum velocity threshold.</param>
        /// <param name="maxvelocitythreshold">The maximum velocity threshold.</param>
        public void VelocityThresholdsSet( float minvelocitythreshold, float maxvelocitythreshold )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.VELOCITY_THRESHOLDS_SET;
            command.SubFunction = (short)Radar.SubCommand.VELOCITY_THRESHOLDS_SET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // Minimum goes first, then maximum; both are sent exactly as given, without being
            // compared to each other.
            command.AddParameter(minvelocitythreshold);
            command.AddParameter(maxvelocitythreshold);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets the velocity thresholds.
        /// </summary>
        /// <param name="minvelocitythreshold">The minimum velocity threshold.</param>
        /// <param name="maxvelocitythreshold">The maximum velocity threshold.</param>
        public void VelocityThresholdsGet( ref float minvelocitythreshold, ref float maxvelocitythreshold )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.VELOCITY_THRESHOLDS_GET;
            command.SubFunction = (short)Radar.SubCommand.VELOCITY_THRESHOLDS_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // Two reply slots, min then max, matching the positions read after the call.
            response.AddParameter(minvelocitythreshold);
            response.AddParameter(maxvelocitythreshold);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // Both ref arguments are written from reply positions 0 and 1 before the return code
            // is examined.
            minvelocitythreshold = (float)response.Parameters[0];
            maxvelocitythreshold = (float)response.Parameters[1];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Sets the frequency.
        /// </summary>
        /// <param name="frequency">The frequency.</param>
        public void FrequencySet( float frequency )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.FREQ_SET;
            command.SubFunction = (short)Radar.SubCommand.FREQ_SET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // Sends the frequency itself as a float; FrequencyIndexSet is the separate command
            // that sends a short index. Neither call updates the Frequency or FrequencyIndex
            // properties.
            command.AddParameter(frequency);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets the frequency.
        /// </summary>
        /// <param name="frequency">The frequency.</param>
        public void FrequencyGet( ref float frequency )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.FREQ_GET;
            command.SubFunction = (short)Radar.SubCommand.FREQ_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            response.AddParameter(frequency);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // Reads reply position 0 as a float; the Frequency property keeps its last notified
            // value.
            frequency = (float)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Sets the index of the frequency.
        /// </summary>
        /// <param name="frequencyindex">The index of the frequency.</param>
        public void FrequencyIndexSet( short frequencyindex )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.FREQ_INDEX_SET;
            command.SubFunction = (short)Radar.SubCommand.FREQ_INDEX_SET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // The index travels as a short, while the FrequencyIndex property, filled from field
            // 15 of $RADAR, is an int.
            command.AddParameter(frequencyindex);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets the index of the frequency.
        /// </summary>
        /// <param name="frequencyindex">The index of the frequency.</param>
        public void FrequencyIndexGet( ref short frequencyindex )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.FREQ_INDEX_GET;
            command.SubFunction = (short)Radar.SubCommand.FREQ_INDEX_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            response.AddParameter(frequencyindex);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // Reply position 0, cast to short, replaces the caller's value.
            frequencyindex = (short)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Sets the detection threshold.
        /// </summary>
        /// <param name="detectionthreshold">The detection threshold.</param>
        public void DetectionThresholdSet( short detectionthreshold )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.THRESHOLD_SET;
            command.SubFunction = (short)Radar.SubCommand.THRESHOLD_SET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // Sent as a short. The ThresholdDetection property, which mirrors field 17 of $RADAR,
            // is an int and is not changed by this call.
            command.AddParameter(detectionthreshold);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets the detection threshold.
        /// </summary>
        /// <param name="detectionthreshold">The detection threshold.</param>
        public void DetectionThresholdGet( ref short detectionthreshold )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.THRESHOLD_GET;
            command.SubFunction = (short)Radar.SubCommand.THRESHOLD_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            response.AddParameter(detectionthreshold);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // The caller's value is replaced from reply position 0 ahead of the error check.
            detectionthreshold = (short)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Sets the STC curve.
        /// </summary>
        /// <param name="stc">The STC.</param>
        public void STCCurveSet( short stc )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.STC_SET;
            command.SubFunction = (short)Radar.SubCommand.STC_SET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // The STC value is a single short; the STC property changes only when a notification
            // reports a different field 18.
            command.AddParameter(stc);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets the STC curve.
        /// </summary>
        /// <param name="stc">The STC gets.</param>
        public void STCCurveGet( ref short stc )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.STC_GET;
            command.SubFunction = (short)Radar.SubCommand.STC_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            response.AddParameter(stc);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // Overwrites stc from reply position 0 before the error check, like the other getters.
            stc = (short)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Sets the RPM.
        /// </summary>
        /// <param name="rpm">The rpm.</param>
        public void RPMSet( float rpm )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.RPM_SET;
            command.SubFunction = (short)Radar.SubCommand.RPM_SET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // Sends the rotation rate as a float, unlike RPMIndexSet, which sends a short index.
            command.AddParameter(rpm);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets the RPM.
        /// </summary>
        /// <param name="rpm">The rpm.</param>
        public void RPMGet( ref float rpm )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.RPM_GET;
            command.SubFunction = (short)Radar.SubCommand.RPM_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            response.AddParameter(rpm);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // Reply position 0 is read as a float; the RPM property is left as last notified.
            rpm = (float)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Sets the index of the RPM.
        /// </summary>
        /// <param name="rpmindex">The index of the rpm.</param>
        public void RPMIndexSet( short rpmindex )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.RPM_INDEX_SET;
            command.SubFunction = (short)Radar.SubCommand.RPM_INDEX_SET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // The index goes out as a short; RPMIndex, filled from field 19, is an int.
            command.AddParameter(rpmindex);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets the index of the RPM.
        /// </summary>
        /// <param name="rpmindex">The index of the rpm.</param>
        public void RPMIndexGet( ref short rpmindex )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.RPM_INDEX_GET;
            command.SubFunction = (short)Radar.SubCommand.RPM_INDEX_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            response.AddParameter(rpmindex);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // The short at reply position 0 replaces rpmindex.
            rpmindex = (short)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Sets the (radar) scan sensitivity.
        /// </summary>
        /// <param name="sensitivity">The sensitivity.</param>
        public void ScanSensitivitySet( short sensitivity )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.SCAN_SENSITIVITY_SET;
            command.SubFunction = (short)Radar.SubCommand.SCAN_SENSITIVITY_SET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // The sensitivity is read back only through ScanSensitivityGet;
            // InitializeFromUDPNotification stores no value for it.
            command.AddParameter(sensitivity);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets the (radar) scan sensitivity.
        /// </summary>
        /// <param name="sensitivity">The sensitivity.</param>
        public void ScanSensitivityGet( ref short sensitivity )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.SCAN_SENSITIVITY_GET;
            command.SubFunction = (short)Radar.SubCommand.SCAN_SENSITIVITY_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            response.AddParameter(sensitivity);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // Reply position 0, cast to short, replaces the caller's sensitivity.
            sensitivity = (short)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Sets the (radar) scan clutter cutoff.
        /// </summary>
        /// <param name="cluttercutoff">The clutter cutoff.</param>
        public void ScanClutterCutoffSet( short cluttercutoff )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.SCAN_CLUTTER_CUTOFF_SET;
            command.SubFunction = (short)Radar.SubCommand.SCAN_CLUTTER_CUTOFF_SET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // Like the sensitivity, the clutter cutoff is read back only through
            // ScanClutterCutoffGet.
            command.AddParameter(cluttercutoff);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets the (radar) scan clutter cutoff.
        /// </summary>
        /// <param name="cluttercutoff">The clutter cutoff.</param>
        public void ScanClutterCutoffGet( ref short cluttercutoff )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.SCAN_CLUTTER_CUTOFF_GET;
            command.SubFunction = (short)Radar.SubCommand.SCAN_CLUTTER_CUTOFF_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            response.AddParameter(cluttercutoff);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // The short at reply position 0 replaces cluttercutoff before the error check.
            cluttercutoff = (short)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Sets the (radar) scan rain filter.
        /// </summary>
        /// <param name="rainfilter">The rainfilter.</param>
        public void ScanRainFilterSet( short rainfilter )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.SCAN_RAIN_FILTER_SET;
            command.SubFunction = (short)Radar.SubCommand.SCAN_RAIN_FILTER_SET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // The rain filter setting goes out as one short, with ScanRainFilterGet as its
            // read-back.
            command.AddParameter(rainfilter);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets the (radar) scan rain filter.
        /// </summary>
        /// <param name="rainfilter">The rainfilter.</param>
        public void ScanRainFilterGet( ref short rainfilter)
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.SCAN_RAIN_FILTER_GET;
            command.SubFunction = (short)Radar.SubCommand.SCAN_RAIN_FILTER_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            response.AddParameter(rainfilter);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // Reply position 0 replaces rainfilter whether or not the call then throws.
            rainfilter = (short)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Sets the (radar) scan sector.
        /// </summary>
        /// <param name="minimumrange">The minimum range.</param>
        /// <param name="maximumrange">The maximum range.</param>
        /// <param name="minimumazimuth">The minimum azimuth.</param>
        /// <param name="maximumazimuth">The maximum azimuth.</param>
        /// <param name="elevationangle">The elevation angle.</param>
        public void ScanSectorSet( float minimumrange, float maximumrange, float minimumazimuth, float maximumazimuth, float elevationangle )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.SCAN_SECTOR_SET;
            command.SubFunction = (short)Radar.SubCommand.SCAN_SECTOR_SET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // Five floats in a fixed order: minimum range, maximum range, minimum azimuth, maximum
            // azimuth and elevation angle. RangeMin through Elevation are not written here; they
            // change only when fields 8 to 12 of a later $RADAR notification differ.
            command.AddParameter(minimumrange);
            command.AddParameter(maximumrange);
            command.AddParameter(minimumazimuth);
            command.AddParameter(maximumazimuth);
            command.AddParameter(elevationangle);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets the (radar) scan sector.
        /// </summary>
        /// <param name="minimumrange">The minimum range.</param>
        /// <param name="maximumrange">The maximum range.</param>
        /// <param name="minimumazimuth">The minimum azimuth.</param>
        /// <param name="maximumazimuth">The maximum azimuth.</param>
        /// <param name="elevationangle">The elevation angle.</param>
        public void ScanSectorGet( ref float minimumrange, ref float maximumrange, ref float minimumazimuth, ref float maximumazimuth, ref float elevationangle )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.SCAN_SECTOR_GET;
            command.SubFunction = (short)Radar.SubCommand.SCAN_SECTOR_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // Five reply slots, seeded with the caller's values in the same order the set command
            // uses.
            response.AddParameter(minimumrange);
            response.AddParameter(maximumrange);
            response.AddParameter(minimumazimuth);
            response.AddParameter(maximumazimuth);
            response.AddParameter(elevationangle);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // Reply positions 0 to 4 map back to the five ref arguments in that order, each cast
            // to float.
            minimumrange = (float)response.Parameters[0];
            maximumrange = (float)response.Parameters[1];
            minimumazimuth = (float)response.Parameters[2];
            maximumazimuth = (float)response.Parameters[3];
            elevationangle = (float)response.Parameters[4];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }
#endregion

#region Areas command methods
        /// <summary>
        /// Starts the area edition.
        /// </summary>
        public void AreaEditionStart()
        {
            // Opens an area edit on the radar. AreaEditionAddPoint, then AreaEditionClose or
            // AreaEditionCancel, are the calls that follow. Each is a single command, and nothing
            // in this class checks that they come in that sequence.
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.AREA_EDITION_START;
            command.SubFunction = (short)Radar.SubCommand.AREA_EDITION_START;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Adds an area point.
        /// </summary>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        public void AreaEditionAddPoint( float latitude, float longitude )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.AREA_EDITION_ADD_POINT;
            command.SubFunction = (short)Radar.SubCommand.AREA_EDITION_ADD_POINT;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // Latitude before longitude, both as float, so area coordinates carry float precision
            // rather than the double precision used for track positions.
            command.AddParameter(latitude);
            command.AddParameter(longitude);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Closes the area edition and the area is added to the user defined list
        /// Status:
        ///     0:Circle
        ///     1:Rectangle
        ///     100:Polygon
        /// </summary>
        /// <param name="areatype">The area type.</param>
        public void AreaEditionClose( short areatype )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.AREA_EDITION_END;
            command.SubFunction = (short)Radar.SubCommand.AREA_EDITION_END;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // The area type goes out as a short.
            command.AddParameter(areatype);

            // Closing allows Timeout plus 1200 instead of 400. Areas is not refreshed by this
            // call: the new area appears after UpdateRadarAreas runs, which
            // InitializeFromUDPNotification triggers when the areas stamp in field 21 changes.
            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+1200);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Cancels the area edition.
        /// </summary>
        public void AreaEditionCancel()
        {
            // Abandons the edit on the radar; no local state is touched.
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.AREA_EDITION_CANCEL;
            command.SubFunction = (short)Radar.SubCommand.AREA_EDITION_CANCEL;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets an area parameters.
        /// Status:
        ///     0:Circle
        ///     1:Rectangle
        ///     100:Polygon
        /// </summary>
        /// <param name="areaid">The area id.</param>
        /// <param name="areatype">The area type.</param>
        /// <param name="enabled">If the areas is enabled or not.</param>
        /// <param name="numberofpoints">The number of points.</param>
        public void AreaParamsGet( short areaid, ref short areatype, ref short enabled, ref short numberofpoints )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.AREA_PARAMS_GET;
            command.SubFunction = (short)Radar.SubCommand.AREA_PARAMS_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // The area id goes in the command, while type, enabled flag and point count come back
            // in the reply.
            command.AddParameter(areaid);
            response.AddParameter(areatype);
            response.AddParameter(enabled);
            response.AddParameter(numberofpoints);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // UpdateRadarAreas calls this with ids 0, 1, 2 and so on, and treats the SDKException
            // thrown for a non-OK reply as the end of the list.
            areatype = (short)response.Parameters[0];
            enabled = (short)response.Parameters[1];
            // The point count is then used as the exclusive upper bound of the point ids passed to
            // AreaPointGet.
            numberofpoints = (short)response.Parameters[2];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets an point of an area.
        /// </summary>
        /// <param name="areaid">The area id.</param>
        /// <param name="pointid">The point id.</param>
        /// <param name="latitude">The latitude.</param>
        /// <param name="longitude">The longitude.</param>
        public void AreaPointGet( short areaid, short pointid, ref float latitude, ref float longitude )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.AREA_POINT_GET;
            command.SubFunction = (short)Radar.SubCommand.AREA_POINT_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // Area id, then point id, go in the command; latitude and longitude come back as
            // floats.
            command.AddParameter(areaid);
            command.AddParameter(pointid);
            response.AddParameter(latitude);
            response.AddParameter(longitude);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // Positions 0 and 1 fill latitude and longitude before the return code is checked.
            latitude = (float)response.Parameters[0];
            longitude = (float)response.Parameters[1];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Deletes an user defined area.
        /// </summary>
        /// <param name="areaid">The area id.</param>
        public void AreaDelete( short areaid )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.AREA_DELETE;
            command.SubFunction = (short)Radar.SubCommand.AREA_DELETE;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // Deleting an area on the radar leaves the local Areas array as it is until the next
            // area fetch.
            command.AddParameter(areaid);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Deletes all the user defined areas.
        /// </summary>
        public void AreaDeleteAll()
        {
            // Clears every user-defined area on the radar; Areas here still holds the old list
            // until a fetch replaces it.
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.AREA_DELETE_ALL;
            command.SubFunction = (short)Radar.SubCommand.AREA_DELETE_ALL;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Sets the number of guard zones.
        /// </summary>
        /// <param name="number">The number of guard zones.</param>
        public void GuardZonesNumberSet( short number )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.GUARD_ZONES_NUMBER_SET;
            command.SubFunction = (short)Radar.SubCommand.GUARD_ZONES_NUMBER_SET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // Sets the guard zone count; UpdateRadarAreas later reads this count to size the
            // GuardZones array.
            command.AddParameter(number);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets the number of guard zones.
        /// </summary>
        /// <param name="number">The number of guard zones.</param>
        public void GuardZonesNumberGet( ref short number )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.GUARD_ZONES_NUMBER_GET;
            command.SubFunction = (short)Radar.SubCommand.GUARD_ZONES_NUMBER_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            response.AddParameter(number);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // The count read here is what UpdateRadarAreas uses as the number of zones to query.
            number = (short)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Sets a guard zone parameters.
        /// </summary>
        /// <param name="id">The guard zone id.</param>
        /// <param name="enabled">If the guard zone is enabled or not.</param>
        /// <param name="type">The type.</param>
        /// <param name="minrange">The minimun range.</param>
        /// <param name="maxrange">The maximun range.</param>
        /// <param name="minrelazimuth">The minimum azimuth.</param>
        /// <param name="maxrelazimuth">The maximun azimuth.</param>
        public void GuardZoneParameterSet( short id, short enabled, short type, float minrange, float maxrange, float minrelazimuth, float maxrelazimuth )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.GUARD_ZONE_PARAMETER_SET;
            command.SubFunction = (short)Radar.SubCommand.GUARD_ZONE_PARAMETER_SET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // The zone id is the same zero-based number UpdateRadarAreas uses as the index into
            // GuardZones, and alarms for that zone arrive with index id + 100.
            command.AddParameter(id);
            // enabled is sent as a short; the fetch code counts only the value 1 as enabled.
            command.AddParameter(enabled);
            command.AddParameter(type);
            // Ranges and relative azimuths follow in the order min range, max range, min azimuth,
            // max azimuth.
            command.AddParameter(minrange);
            command.AddParameter(maxrange);
            command.AddParameter(minrelazimuth);
            command.AddParameter(maxrelazimuth);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets a guard zone parameters.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="enabled">If the guard zone is enabled or not.</param>
        /// <param name="type">The type.</param>
        /// <param name="minrange">The minimun range.</param>
        /// <param name="maxrange">The maximun range.</param>
        /// <param name="minrelazimuth">The minimun azimuth.</param>
        /// <param name="maxrelazimuth">The maximun azimuth.</param>
        public void GuardZoneParameterGet( short id, ref short enabled, ref short type, ref float minrange, ref float maxrange, ref float minrelazimuth, ref float maxrelazimuth )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.GUARD_ZONE_PARAMETER_GET;
            command.SubFunction = (short)Radar.SubCommand.GUARD_ZONE_PARAMETER_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            command.AddParameter(id);
            // Six reply slots, in the order enabled, type, min range, max range, min azimuth and
            // max azimuth.
            response.AddParameter(enabled);
            response.AddParameter(type);
            response.AddParameter(minrange);
            response.AddParameter(maxrange);
            response.AddParameter(minrelazimuth);
            response.AddParameter(maxrelazimuth);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // UpdateRadarAreas copies these six positions into MinimunRange, MaximunRange,
            // MinimunAzimuth, MaximunAzimuth, Type and Enabled.
            enabled = (short)response.Parameters[0];
            type = (short)response.Parameters[1];
            minrange = (float)response.Parameters[2];
            maxrange = (float)response.Parameters[3];
            minrelazimuth = (float)response.Parameters[4];
            maxrelazimuth = (float)response.Parameters[5];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Sets if a guard zone is enabled or not.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="enabled">If the guard zone is enabled or not.</param>
        public void GuardZoneEnabledSet( short id, short enabled )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.GUARD_ZONE_ENABLED_SET;
            command.SubFunction = (short)Radar.SubCommand.GUARD_ZONE_ENABLED_SET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // Zone id first, then the flag; GuardZones here keeps its old Enabled value until the
            // next fetch.
            command.AddParameter(id);
            command.AddParameter(enabled);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets if a guard zone is enabled or not.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="enabled">If the guard zone is enabled or not.</param>
        public void GuardZoneEnabledGet( short id, ref short enabled )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.GUARD_ZONE_ENABLED_GET;
            command.SubFunction = (short)Radar.SubCommand.GUARD_ZONE_ENABLED_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            command.AddParameter(id);
            response.AddParameter(enabled);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // The flag from reply position 0 overwrites enabled before the error check.
            enabled = (short)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }
#endregion

#region Track command methods

        /// <summary>
        /// Tracks the alarm acknowledge set.
        /// </summary>
        /// <param name="trackid">The track id.</param>
        /// <param name="ack">The acknowedge value.</param>
        public void TrackAlarmAcknowledgeSet( short trackid, short ack )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.TRACK_ALARM_ACK_SET;
            command.SubFunction = (short)Radar.SubCommand.TRACK_ALARM_ACK_SET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // Track id, then acknowledge value, both as shorts. Parsed tracks report
            // acknowledgement through position 12 of their block, where only 1 counts as
            // acknowledged.
            command.AddParameter(trackid);
            command.AddParameter(ack);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Sets the tracked object class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="tag">The tag.</param>
        public void TrackBFTTagSet( short id, short tag )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.TRACK_BFT_TAG_SET;
            command.SubFunction = (short)Radar.SubCommand.TRACK_BFT_TAG_SET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // Track id, then tag, both as shorts; parsed tracks expose a Tag read as a number from
            // position 17 of their block.
            command.AddParameter(id);
            command.AddParameter(tag);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets the tracked object class.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="tag">The tag.</param>
        public void TrackBFTTagGet( short id, ref short tag )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.TRACK_BFT_TAG_GET;
            command.SubFunction = (short)Radar.SubCommand.TRACK_BFT_TAG_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            command.AddParameter(id);
            response.AddParameter(tag);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // Reply position 0 replaces tag before the return code is checked.
            tag = (short)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Sets the hidden flag for a track.
        /// The hidden tracks are not reported by UDP.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="hidden">If the track id is hidden or not.</param>
        public void TrackHideSet( short id, short hidden )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.TRACK_HIDE_SET;
            command.SubFunction = (short)Radar.SubCommand.TRACK_HIDE_SET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // Track id, then the hidden flag, both as shorts.
            command.AddParameter(id);
            command.AddParameter(hidden);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets the hidden flag for a track.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="hidden">If the track id is hidden or not.</param>
        public void TrackHideGet( short id, ref short hidden )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.TRACK_HIDE_GET;
            command.SubFunction = (short)Radar.SubCommand.TRACK_HIDE_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            command.AddParameter(id);
            response.AddParameter(hidden);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // The flag at reply position 0 overwrites hidden, even if the call then throws.
            hidden = (short)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Sets a track alias.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="alias">The track alias.</param>
        public void TrackAliasSet( short id, string alias )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.TRACK_ALIAS_SET;
            command.SubFunction = (short)Radar.SubCommand.TRACK_ALIAS_SET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            command.AddParameter(id);
            // The alias is passed as a string parameter; parsed tracks take their Alias from
            // position 18 of a block at least 19 wide.
            command.AddParameter(alias);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets a track alias.
        /// </summary>
        /// <param name="id">The id.</param>
        /// <param name="alias">The track alias.</param>
        public void TrackAliasGet( short id, ref string alias )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.TRACK_ALIAS_GET;
            command.SubFunction = (short)Radar.SubCommand.TRACK_ALIAS_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            command.AddParameter(id);
            response.AddParameter(alias);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // Reply position 0 is cast to string and stored in alias before the error check.
            alias = (string)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }
#endregion

#region Subsystem command methods
        /// <summary>
        /// Subsystems the on.
        /// </summary>
        public void SubsystemOn()
        {
            // Carries no parameters beyond the device type and id.
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.SUBSYSTEM_ON;
            command.SubFunction = (short)Radar.SubCommand.SUBSYSTEM_ON;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;

            // Switching the subsystem waits up to Timeout plus 1500, a longer margin than the
            // usual 400.
            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+1500);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Subsystems the off.
        /// </summary>
        public void SubsystemOff()
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.SUBSYSTEM_OFF;
            command.SubFunction = (short)Radar.SubCommand.SUBSYSTEM_OFF;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;

            // Same wait margin of 1500 as SubsystemOn.
            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+1500);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets the power of the subsystem.
        /// </summary>
        /// <param name="power">The current power.</param>
        public void SubsystemPowerGet( ref short power )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.SUBSYSTEM_POWER_GET;
            command.SubFunction = (short)Radar.SubCommand.SUBSYSTEM_POWER_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            response.AddParameter(power);

            // Even this read uses the 1500 margin of the subsystem commands; position 0 then
            // replaces power.
            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+1500);

            power = (short)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Sets the power of the subsystem.
        /// </summary>
        /// <param name="power">The new power.</param>
        public void SubsystemPowerSet( short power )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.SUBSYSTEM_POWER_SET;
            command.SubFunction = (short)Radar.SubCommand.SUBSYSTEM_POWER_SET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            command.AddParameter(power);

            // Sends the power level as one short, with the same 1500 margin.
            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+1500);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Resets the radar.
        /// </summary>
        public void Reset()
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.RESET;
            command.SubFunction = (short)Radar.SubCommand.RESET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;

            // Reset allows Timeout plus 1500, like the subsystem commands.
            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+1500);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }
#endregion

#region Debug methods

        /// <summary>
        /// Rawcommands the send.
        /// </summary>
        /// <param name="cmd_timeout">The captured data timeout.</param>
        /// <param name="rx_expected">The expected data length.</param>
        /// <param name="tx_data">Transmited data (in hex).</param>
        /// <param name="rx_data">Received data (on hex).</param>
        public void RawCommandSend( short cmd_timeout, short rx_expected, string tx_data, ref string rx_data )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.RAW_COMMAND;
            command.SubFunction = (short)Radar.SubCommand.RAW_COMMAND;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            // Parameter order is capture timeout, expected reply length, then the data as a hex
            // string; the reply data comes back as text in the single reply slot.
            command.AddParameter(cmd_timeout);
            command.AddParameter(rx_expected);
            command.AddParameter(tx_data);
            response.AddParameter(rx_data);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // rx_data is replaced from reply position 0 before the error check.
            rx_data = (string)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Rawcommands the ASCII send.
        /// </summary>
        /// <param name="cmd_timeout">The captured data timeout.</param>
        /// <param name="rx_expected">The expected data length.</param>
        /// <param name="tx_data">Transmited data (in ASCII).</param>
        /// <param name="rx_data">Received data (on ASCII).</param>
        public void RawCommandASCIISend( short cmd_timeout, short rx_expected, string tx_data, ref string rx_data )
        {
            Message command = new Message();
            Message response = new Message();

            // Same parameter layout as RawCommandSend, but under RAW_COMMAND_ASCII, so both data
            // strings are plain text instead of hex.
            command.Function = (short)Radar.Command.RAW_COMMAND_ASCII;
            command.SubFunction = (short)Radar.SubCommand.RAW_COMMAND_ASCII;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            command.AddParameter(cmd_timeout);
            command.AddParameter(rx_expected);
            command.AddParameter(tx_data);
            response.AddParameter(rx_data);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            rx_data = (string)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets/updates the health status.
        /// </summary>
        /// <param name="health">The current health.</param>
        public void HealthGet( ref short health )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.HEALTH_GET;
            command.SubFunction = (short)Radar.SubCommand.HEALTH_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            response.AddParameter(health);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // Queries health directly; the Health property, filled from field 2 of $RADAR, is not
            // written here.
            health = (short)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// BITs the execute.
        /// </summary>
        public void BITExecute()
        {
            Message command = new Message();
            Message response = new Message();

            // Starts a BIT run; BITResult and LongBITResult read its outcome, and BITAbort stops
            // it.
            command.Function = (short)Radar.Command.BIT_EXECUTE;
            command.SubFunction = (short)Radar.SubCommand.BIT_EXECUTE;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// BITs the abort.
        /// </summary>
        public void BITAbort()
        {
            Message command = new Message();
            Message response = new Message();

            // Sends no parameters; the reply carries only a return code.
            command.Function = (short)Radar.Command.BIT_ABORT;
            command.SubFunction = (short)Radar.SubCommand.BIT_ABORT;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets the result of the BIT.
        /// </summary>
        /// <param name="bit_result">The bit_result.</param>
        public void BITResult( ref short bit_result )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.BIT_RESULT;
            command.SubFunction = (short)Radar.SubCommand.BIT_RESULT;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            response.AddParameter(bit_result);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // LastBITResult, filled from field 3 of $RADAR, is not written by this query.
            bit_result = (short)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Gets the last NMEA string received.
        /// </summary>
        /// <param name="lastnmea">The last nmea.</param>
        public void LastNMEAGet( ref string lastnmea )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.LAST_NMEA_GET;
            command.SubFunction = (short)Radar.SubCommand.LAST_NMEA_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            response.AddParameter(lastnmea);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // The last NMEA text arrives as a string at reply position 0.
            lastnmea = (string)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Longs the BIT result (up to 256 bytes).
        /// </summary>
        /// <param name="bitresult">The bitresult.</param>
        public void LongBITResult( ref string bitresult )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.LONG_BIT_RESULT;
            command.SubFunction = (short)Radar.SubCommand.LONG_BIT_RESULT;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            response.AddParameter(bitresult);

            // Allows Timeout plus 3000, the largest margin in this class.
            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+3000);

            bitresult = (string)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Devices the version get.
        /// </summary>
        /// <param name="rx_data">The rx_data.</param>
        public void DeviceVersionGet( ref string rx_data )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.DEVICE_VERSION_GET;
            command.SubFunction = (short)Radar.SubCommand.DEVICE_VERSION_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            response.AddParameter(rx_data);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // The version text from reply position 0 replaces rx_data.
            rx_data = (string)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }

        /// <summary>
        /// Devices the info get.
        /// </summary>
        /// <param name="rx_data">The rx_data.</param>
        public void DeviceInfoGet( ref string rx_data )
        {
            Message command = new Message();
            Message response = new Message();

            command.Function = (short)Radar.Command.DEVICE_INFO_GET;
            command.SubFunction = (short)Radar.SubCommand.DEVICE_INFO_GET;
            command.DeviceType = (short)Devices.RADAR;
            command.DeviceId = Id;
            response.AddParameter(rx_data);

            SDK.SendCommand(server.TCPSocket, command, ref response, server.Timeout+400);

            // The info text from reply position 0 replaces rx_data before the error check.
            rx_data = (string)response.Parameters[0];

            if (response.ReturnCode != (short)ReturnedError.RESPONSE_OK)
                throw new SDKException((short)(response.ReturnCode + (short)ReturnedError.RETURNED_ERROR_OFFSET));
        }
#endregion

#region Private methods
        /// <summary>
        /// Adds a track to the internal tracks.
        /// </summary>
        /// <param name="track">The track.</param>
        void AddTrack(Track track)
        {
            // An empty buffer becomes a one-element array.
            if(internalTracks == null)
            {
                internalTracks = new Track[1];
                internalTracks[0] = track;
            }
            else
            {
                // Grows by exactly one slot per call. The old contents go into a copy one longer;
                // a second array of that length is allocated and filled from the copy; the track
                // takes the last slot. Three buffered tracks thus become four, with the new one at
                // index 3.
                Track[] aux = new Track[internalTracks.Length + 1];

                internalTracks.CopyTo(aux, 0);

                internalTracks = new Track[internalTracks.Length + 1];
                aux.CopyTo(internalTracks, 0);
                internalTracks[internalTracks.Length - 1] = track;
            }
        }

        /// <summary>
        /// Adds an area.
        /// </summary>
        /// <param name="areas">The areas.</param>
        /// <param name="area">The area.</param>
        void AddArea(ref RadarArea[] areas, RadarArea area)
        {
            // The parameter areas shadows the field of the same name, so this method changes only
            // the caller's variable through ref; the field itself is assigned by UpdateRadarAreas
            // after its loop.
            if (areas == null)
            {
                areas = new RadarArea[1];
                areas[0] = area;
            }
            else
            {
                // Same grow-by-one copy as AddTrack. The ref parameter lets the caller's variable,
                // null at first, receive each new array.
                RadarArea[] aux = new RadarArea[areas.Length + 1];

                areas.CopyTo(aux, 0);

                areas = new RadarArea[areas.Length + 1];
                aux.CopyTo(areas, 0);
                areas[areas.Length - 1] = area;
            }
        }

        /// <summary>
        /// Handles the ConnectionStatusChanged event of the Server control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="System.EventArgs"/> instance containing the event data.</param>
        void Server_ConnectionStatusChanged(object sender, EventArgs e)
        {
            // Disconnections are ignored; only a change that leaves the server connected leads to
            // a fetch.
            if (!server.Connected)
                return;
            // Queued rather than run inline, so the server's event is not held up by the TCP round
            // trips; each reconnection queues one more fetch.
            ThreadPool.QueueUserWorkItem(UpdateAreasThread);
        }

        /// <summary>
        /// Updates the areas thread.
        /// </summary>
        /// <param name="o">The object.</param>
        void UpdateAreasThread( object o )
        {
            // Adapts UpdateRadarAreas to the WaitCallback shape ThreadPool needs; the state
            // argument is not used.
            UpdateRadarAreas();
        }

        /// <summary>
        /// Updates the radar areas.
        /// </summary>
        public void UpdateRadarAreas()
        {
            // Holds the Radar monitor for the whole fetch, so track parsing and the Areas and
            // GuardZones accessors wait until every query below is done.
            lock (this)
            {
                bool endLoop = false;
                // The loop treats area ids as consecutive from 0 and stops at the first id whose
                // query fails.
                short i = 0;
                RadarArea[] aux = null;
                GuardZone[] zones = null;

                // Only SDKException ends the loop. Any other exception leaves the method, so
                // neither areas nor guard zones are replaced and AreasUpdated is not raised.
                while (!endLoop)
                {
                    try
                    {
                        short enabled = 0;
                        short numberofpoints = 0;
                        short type = 0;
                        float latitude = 0;
                        float longitude = 0;
                        RadarArea area = new RadarArea();

                        area.Id = i;
                        // Example: with areas 0, 1 and 2 on the radar, the query for id 3 gets a
                        // non-OK reply, the SDKException sets endLoop, and aux holds three areas.
                        // With no areas at all, aux stays null.
                        AreaParamsGet (area.Id, ref type, ref enabled, ref numberofpoints);
                        area.Type = type;
                        // Only the value 1 counts as enabled.
                        area.Enabled = (enabled == 1);

                        //Polygon
                        for (short j = 0; j < numberofpoints; j++)
                        {
                            RadarAreaPoint point = new RadarAreaPoint();

                            // If a point query fails, its exception skips AddArea, so the area
                            // being read is dropped and the loop ends, even when later ids exist.
                            AreaPointGet (area.Id, j, ref latitude, ref longitude);

                            point.Latitude = latitude;
                            point.Longitude = longitude;

                            // Points are added in id order, 0 to numberofpoints - 1; a count of 0
                            // or less adds none.
                            area.AddPoint(point);
                        }

                        AddArea(ref aux, area);
                        // The counter moves on only after the area has been read completely.
                        i++;
                    }
                    catch (SDKException)
                    {
                        endLoop = true;
                    }
                }

                // Stored into the field, bypassing the Areas setter, so no PropertyChanged is
                // raised; listeners learn of the change through AreasUpdated.
                areas = aux;

                short guardZonesNumber = 0;
                short guardZoneEnabled = 0;
                short guardZoneType = 0;
                float guardZoneMinRange = 0;
                float guardZoneMaxRange = 0;
                float guardZoneMinAzimuth = 0;
                float guardZoneMaxAzimuth = 0;

                try
                {
                    // The guard zone block runs even when the area loop found nothing.
                    GuardZonesNumberGet(ref guardZonesNumber);

                    // A count of 0 or less leaves zones null, so the loop below does nothing and
                    // GuardZones becomes null.
                    if(guardZonesNumber > 0)
                        zones =  new GuardZone[guardZonesNumber];

                    for (short j = 0; j < guardZonesNumber; j++)
                    {
                        // Zone j gets Id j, the same number sent to GuardZoneParameterGet and the
                        // one the alarm handler recovers from an alarm index of j + 100.
                        zones[j] = new GuardZone();
                        zones[j].Id = j;
                        // The six ref locals are reused for every zone and copied into the new
                        // GuardZone straight after each query.
                        GuardZoneParameterGet(j, ref guardZoneEnabled, ref guardZoneType, ref guardZoneMinRange, ref guardZoneMaxRange, ref guardZoneMinAzimuth, ref guardZoneMaxAzimuth);
                        zones[j].Type = guardZoneType;
                        zones[j].Enabled = (guardZoneEnabled == 1);
                        zones[j].MaximunRange = guardZoneMaxRange;
                        zones[j].MinimunRange = guardZoneMinRange;
                        zones[j].MinimunAzimuth = guardZoneMinAzimuth;
                        zones[j].MaximunAzimuth = guardZoneMaxAzimuth;
                    }

                    // Assigned only after every zone was read. Any exception in this block is
                    // swallowed by the empty catch and leaves the previous GuardZones in place.
                    guardZones = zones;
                }
                catch
                {
                }
            }
            // Raised after the monitor is released, so handlers can read Areas and GuardZones
            // without waiting. It fires whether or not the guard zone queries succeeded.
            OnAreasUpdated();
        }

        /// <summary>
        /// Handles the AlarmUDPNotificationReceived event of the Server control.
        /// </summary>
        /// <param name="sender">The source of the event.</param>
        /// <param name="e">The <see cref="AlarmReceivedEventArgs"/> instance containing the event data.</param>
        void Server_AlarmUDPNotificationReceived(object sender, AlarmReceivedEventArgs e)
        {
            // Alarms for other device types are ignored. An index equal to NONE (-1) is replaced
            // by the index of e.Previous. After that, an index of 100 or more selects a guard zone
            // and anything lower selects an area.
            if ((e == null) || (e.Alarm == null) || (e.Alarm.DeviceType != (short)Devices.RADAR))
                return;

            //This is a track alarm. The track index is in the previous packet
            if(e.Alarm.Index == NONE)
                e.Alarm.Index = e.Previous.Index;

            //This is a guard zone alarm
            if (e.Alarm.Index >= GUARD_ZONES_ID_OFFSET)
            {
                // Example: index 103 gives guard zone 3, the zone whose Id was set to 3 during the
                // last fetch.
                int id = e.Alarm.Index - GUARD_ZONES_ID_OFFSET;

                // Alarms for a missing array, an out-of-range id or a null entry are dropped
                // without notice; for example, index 105 when only four zones were fetched.
                if ((guardZones == null) ||
                    (id < 0) ||
                    (id >= guardZones.Length) ||
                    (guardZones[id] == null))
                    return;

                bool isNewAlarm;

                // Example: the stored alarm has time stamp A, so an incoming alarm stamped A is a
                // repeat and one stamped B is new. An incoming alarm whose Timestamp equals
                // string.Empty is never new.
                if ((e.Alarm.Timestamp != string.Empty) && (guardZones[id].LastAlarm != null) && (guardZones[id].LastAlarm.Timestamp != e.Alarm.Timestamp))
                    isNewAlarm = true;
                else if ((e.Alarm.Timestamp != string.Empty) && (guardZones[id].LastAlarm == null))
                    isNewAlarm = true;
                else
                    isNewAlarm = false;

                // The stored alarm is replaced even when the incoming one is a repeat, and
                // e.Previous is set to what was stored before, so a handler can compare the two.
                e.Previous = guardZones[id].LastAlarm;
                guardZones[id].LastAlarm = e.Alarm;

                // Repeats stop here, so AlarmReceived fires once per distinct time stamp for each
                // zone.
                if (!isNewAlarm)
                    return;

                // Raised synchronously on the thread that delivered the server's event.
                OnAlarmReceived(e);
            }
            else
            {
                // For an area, the alarm index is used directly as the position in Areas, matching
                // the ids 0, 1, 2 fetched by UpdateRadarAreas.
                if ((areas == null) ||
                    (e.Alarm.Index < 0) ||
                    (e.Alarm.Index >= areas.Length) ||
                    (areas[e.Alarm.Index] == null))
                    return;

                bool isNewAlarm;

                // For areas, an alarm is new when it has a timestamp and either no earlier alarm
                // is stored or the stored one has a different timestamp.
                if ((e.Alarm.Timestamp != string.Empty) && (areas[e.Alarm.Index].LastAlarm != null) && (areas[e.Alarm.Index].LastAlarm.Timestamp != e.Alarm.Timestamp))
                    isNewAlarm = true;
                else if ((e.Alarm.Timestamp != string.Empty) && (areas[e.Alarm.Index].LastAlarm == null))
                    isNewAlarm = true;
                else
                    isNewAlarm = false;

                // As for guard zones, the stored alarm is always replaced, and e.Previous carries
                // the alarm it replaced.
                e.Previous = areas[e.Alarm.Index].LastAlarm;
                areas[e.Alarm.Index].LastAlarm = e.Alarm;

                if (!isNewAlarm)
                    return;

                // Only a new alarm reaches listeners, on the same thread as the server's event.
                OnAlarmReceived(e);
            }
        }

        /// <summary>
        /// Checks for track alarms.
        /// </summary>
        void CheckTrackAlarms()
        {
            List<AlarmReceivedEventArgs> args = new List<AlarmReceivedEventArgs>();

            // There is nothing to check before any history exists, for example right after a
            // zero-track packet.
            if ((tracksHistory == null) ||
                (tracksHistory.Tracks == null))
                return;

            // Each entry of tracksHistory.Tracks is handled on its own, and only positions 0 and 1
            // of each are examined.
            for (int i = 0; i < tracksHistory.Tracks.Length; i++)
            {
                Alarm previous = null;
                Alarm newAlarm = null;

                // Missing entries are skipped.
                if (tracksHistory.Tracks[i] == null)
                    continue;

                //If there is only one track that means it is a new track - add new track alarm
                if ((tracksHistory.Tracks[i].Length == 1) &&
                    (tracksHistory.Tracks[i][0] != null) &&
                    (tracksHistory.Tracks[i][0].Alarm))
                {
                        // A single alarmed entry yields args whose previous and new alarm are the
                        // same object.
                        previous = tracksHistory.Tracks[i][0].LastAlarm;
                        newAlarm = tracksHistory.Tracks[i][0].LastAlarm;
                        // This writes into the Alarm object the track holds, so the START state
                        // stays visible on that track after the event.
                        newAlarm.State = (int)Alarm.AlarmState.START;
                }
                //Check for alarms
                else if ((tracksHistory.Tracks[i].Length > 1) &&
                    (tracksHistory.Tracks[i][0] != null) &&
                    (tracksHistory.Tracks[i][1] != null) &&
                    (tracksHistory.Tracks[i][0].Alarm) &&
                    (!tracksHistory.Tracks[i][1].Alarm))
                {
                    //Check for new alarms (an alarm occured in this frame and it was not detected in the previous frame)
                    previous = tracksHistory.Tracks[i][0].LastAlarm;
                    // This case fires only on a change from position 1 not alarmed to position 0
                    // alarmed; if both are alarmed, or neither is, nothing is added.
                    newAlarm = tracksHistory.Tracks[i][1].LastAlarm;
                }

                // Args are collected only when the alarm taken from position 0 exists.
                if(previous != null)
                    args.Add(new AlarmReceivedEventArgs(previous, newAlarm));
            }

            // Events go to a pool thread, so handlers do not run inside the monitor that
            // ProcessTrackUDPNotification holds while calling this.
            if (args.Count > 0)
                ThreadPool.QueueUserWorkItem(TrackAlarmsThread, args);
        }

        /// <summary>
        /// Tracks the alarms thread.
        /// </summary>
        /// <param name="o">The object.</param>
        void TrackAlarmsThread(object o)
        {
            // Returns quietly unless the state is the list CheckTrackAlarms queued.
            if ((o == null) ||
                (!(o is List<AlarmReceivedEventArgs>)))
                return;

            List<AlarmReceivedEventArgs> aax = (List<AlarmReceivedEventArgs>)o;

            // All alarms of one frame are raised in order on the same pool thread.
            for (int i = 0; i < aax.Count; i++)
                OnAlarmReceived(aax[i]);
        }

        /// <summary>
        /// Occurs when [areas updated].
        /// </summary>
        protected virtual void OnAreasUpdated()
        {
            // Copying the delegate to a local first means a handler removed on another thread
            // between the null check and the call cannot cause a null invocation.
            EventHandler handler = AreasUpdated;
            if (handler != null)
                handler(this, new EventArgs());
        }

        /// <summary>
        /// Called when an alarm is received.
        /// </summary>
        /// <param name="e">The <see cref="VALVOBEX.Nexus.SDK.AlarmReceivedEventArgs"/> instance containing the event data.</param>
        protected virtual void OnAlarmReceived(AlarmReceivedEventArgs e)
        {
            // Called from the alarm handler on the server's thread and from TrackAlarmsThread on a
            // pool thread, so handlers run on either kind of thread.
            AlarmReceivedEventHandler handler = AlarmReceived;
            if (handler != null)
                handler(this, e);
        }

        /// <summary>
        /// Called when the tracks are received.
        /// </summary>
        protected virtual void OnTrackReceived()
        {
            // Called inside the lock of ProcessTrackUDPNotification, so a handler holds up further
            // packets and area fetches until it returns.
            EventHandler handler = TrackReceived;
            if (handler != null)
                handler(this, new EventArgs());
        }
#endregion
    }
}
