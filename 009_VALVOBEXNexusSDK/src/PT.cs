/*
 * Mirrors the state of one pan-and-tilt unit reached through a Server, and sends that unit
 * numbered commands. Status arrives as comma-separated "$PLAT" lines handled by
 * InitializeFromUDPNotification. That handler parses the fields and works out whether any of them
 * differ from the stored values. It then writes them through the property setters, each of which
 * raises its own PropertyChanged, and finally raises one DeviceChanged. Every public command
 * builds a Message with a function and subfunction number, device type 1 and the current Id, sends
 * it over the server's TCP socket and turns a nonzero return code into an SDKException. When the
 * scan-list timestamp field changes, UpdateScanList runs on a thread-pool thread, polls every
 * preset index with those same commands and replaces currentScanList, so scanListTimestamp is
 * written both by the notification handler and by that pool thread.
 */
using System;
using System.Security;
using System.Net.NetworkInformation;
using System.Text.RegularExpressions;
using System.Collections.Generic;
using System.Threading;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// The public setters only change the local copy and raise notifications; nothing is sent to
    /// the device, and the next status line overwrites the value again, so commands, not setters,
    /// are how a caller changes the unit. Fields that a shorter status line omits keep their last
    /// value instead of resetting to a default.
    /// </summary>
    public class PT : Device
    {
        #region Property Name Constants

        /// <summary>
        /// Each constant is the name passed to OnPropertyChanged by the matching setter, so
        /// listeners should compare against these constants. All of them equal their property's
        /// name except the one raised by TrackDeviceSensorId.
        /// </summary>
        public const string PROPERTY_NAME_SERVER = "Server";
        public const string PROPERTY_NAME_MODE = "Mode";
        public const string PROPERTY_NAME_ABSOLUTE_AZIMUTH = "AbsoluteAzimuth";
        public const string PROPERTY_NAME_ABSOLUTE_ELEVATION = "AbsoluteElevation";
        public const string PROPERTY_NAME_GEOREFERENCED_AZIMUTH = "GeoreferencedAzimuth";
        public const string PROPERTY_NAME_GEOREFERENCED_ELEVATION = "GeoreferencedElevation";
        public const string PROPERTY_NAME_AZIMUTH_SPEED = "AzimuthSpeed";
        public const string PROPERTY_NAME_ELEVATION_SPEED = "ElevationSpeed";
        public const string PROPERTY_NAME_MAX_AZIMUTH_SPEED = "MaxAzimuthSpeed";
        public const string PROPERTY_NAME_MAX_AZIMUTH_ACCELERATION = "MaxAzimuthAcceleration";
        public const string PROPERTY_NAME_MAX_ELEVATION_SPEED = "MaxElevationSpeed";
        public const string PROPERTY_NAME_MAX_ELEVATION_ACCELERATION = "MaxElevationAcceleration";
        public const string PROPERTY_NAME_SCAN_LIST_CURRENT_POINT = "ScanListCurrentPoint";
        public const string PROPERTY_NAME_SCAN_LIST_CURRENT_TIME = "ScanListCurrentTime";
        /// <summary>
        /// Raised by the TrackDeviceSensorId setter, so a listener watching for the string
        /// "TrackDeviceSensorId" will never see it; subscribers must match this constant's value
        /// instead.
        /// </summary>
        public const string PROPERTY_NAME_Radar_SENSOR_ID = "RadarSensorId";
        public const string PROPERTY_NAME_TRACK_ID = "TrackId";
        public const string PROPERTY_NAME_GYROSTABILIZATION_ENABLED = "GyrostabilizationEnabled";
        public const string PROPERTY_NAME_AIMING_SENSOR_ENABLED = "AimingSensorEnabled";
        public const string PROPERTY_NAME_AIMING_SENSOR_IP_ADDRESS = "AimingSensorIPAddress";
        public const string PROPERTY_NAME_AIMING_SENSOR_PORT = "AimingSensorPort";
        /// <summary>
        /// UpdateScanList assigns the backing field directly, so this name is raised only when a
        /// caller uses the public CurrentScanList setter; refreshes are announced through
        /// ScanListChanged instead.
        /// </summary>
        public const string PROPERTY_NAME_CURRENT_SCAN_LIST = "CurrentScanList";
        public const string PROPERTY_NAME_SCAN_LIST_TIME_LEFT = "ScanListTimeLeft";
        public const string PROPERTY_NAME_SCAN_LIST_PAUSED = "ScanListPaused";
        public const string PROPERTY_NAME_PAN_STABILIZATION = "PanStabilization";
        public const string PROPERTY_NAME_RADAR_CURSOR = "RadarCursor";
        public const string PROPERTY_NAME_RADAR_WAYPOINT = "RadarWaypoint";
        public const string PROPERTY_NAME_RADAR_TRACKS = "RadarTracks";
        public const string PROPERTY_NAME_HOME_STATUS = "HomeStatus";

        #endregion  Property Name Constants

        #region Constants

        /// <summary>
        /// Minimum number of comma-separated fields in a status line: the "$PLAT" tag plus indices
        /// 1 to 17, where index 17 is the last field read unconditionally. A 17-field line is
        /// rejected with SDKException(101) before anything is parsed.
        /// </summary>
        private const short EXPECTED_FIELDS = 18;
        /// <summary>
        /// Upper bound of the refresh loop in UpdateScanList, which queries indices 1 through 128
        /// inclusive and never index 0; raising it adds two or three TCP round trips per extra
        /// index.
        /// </summary>
        private const int MAXIMUM_SCAN_LIST_PRESETS = 128;
        /// <summary>
        /// Sentinel used for short values that a status line did not carry; because TryParse writes
        /// 0 on failure, a present but unparseable field gives 0, not this value.
        /// </summary>
        private const int NONE = -1;

        #endregion Constants

        #region Constructors

        /// <summary>
        /// The server passed here is the only source of the TCP socket and the timeout used by
        /// every command, so it must be non-null before any command method is called.
        /// </summary>
        public PT(Server associatedServer)
        {
            // Assigned to the field rather than through the Server property, so no Server change
            // notification is raised during construction.
            this.server = associatedServer;
            // Goes through the setter, and since the field starts at 0 the PropertyChanged for
            // ScanListPaused fires from inside the constructor, before any caller can have
            // subscribed.
            this.ScanListPaused = NONE;
        }

        #endregion Constructors

        #region Public Properties

        /// <summary>
        /// The server this unit's commands are routed through; only the constructor assigns it in
        /// this class, and the private setter raises Server only when the reference changes.
        /// </summary>
        public Server Server
        {
            get
            {
                return this.server;
            }

            // Skips both the assignment and the notification when the same server is set again, so
            // repeated assignment causes no redundant event.
            private set
            {
                if (this.server == value)
                {
                    return;
                }

                this.server = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_SERVER);
            }
        }

        /// <summary>
        /// Fed from status field 26 only when a line has at least 27 fields; stays at NONE until
        /// such a line arrives, and a present but unparseable field sets it to 0.
        /// </summary>
        public short ScanListPaused
        {
            get { return scanListPaused; }
            set
            {
                if (scanListPaused == value)
                {
                    return;
                }

                this.scanListPaused = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_SCAN_LIST_PAUSED);
            }
        }

        /// <summary>
        /// Fed from status field 5 on every accepted line; ModeGet queries the device separately
        /// and does not update this property.
        /// </summary>
        public short Mode
        {
            get { return mode; }
            set
            {
                if (mode == value)
                {
                    return;
                }

                this.mode = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_MODE);
            }
        }

        /// <summary>
        /// Fed from status field 6. The equality guard compares floats exactly, so any change at
        /// all raises the notification, and NaN never compares equal to itself, so assigning NaN
        /// raises it every time.
        /// </summary>
        public float AbsoluteAzimuth
        {
            get { return this.absoluteAzimuth; }
            set
            {
                if (this.absoluteAzimuth == value)
                {
                    return;
                }

                this.absoluteAzimuth = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_ABSOLUTE_AZIMUTH);
            }
        }

        /// <summary>
        /// Fed from status field 7; like the other float properties, it compares exactly and raises
        /// the notification only when the value differs.
        /// </summary>
        public float AbsoluteElevation
        {
            get { return this.absoluteElevation; }
            set
            {
                if (this.absoluteElevation == value)
                {
                    return;
                }

                this.absoluteElevation = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_ABSOLUTE_ELEVATION);
            }
        }

        /// <summary>
        /// Fed from status field 8 on each accepted line; GeoAzimuthElevationGet reads the same
        /// kind of value over TCP without touching this property.
        /// </summary>
        public float GeoreferencedAzimuth
        {
            get { return this.georeferencedAzimuth; }
            set
            {
                if (this.georeferencedAzimuth == value)
                {
                    return;
                }

                this.georeferencedAzimuth = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_GEOREFERENCED_AZIMUTH);
            }
        }

        /// <summary>
        /// Fed from status field 9; GeoAzimuthElevationGet returns its value through ref arguments
        /// only and does not refresh this property.
        /// </summary>
        public float GeoreferencedElevation
        {
            get { return this.georeferencedElevation; }
            set
            {
                if (this.georeferencedElevation == value)
                {
                    return;
                }

                this.georeferencedElevation = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_GEOREFERENCED_ELEVATION);
            }
        }

        /// <summary>
        /// Fed from status field 10; SpeedGet reads speeds over TCP and does not write here.
        /// </summary>
        public float AzimuthSpeed
        {
            get { return this.azimuthSpeed; }
            set
            {
                if (this.azimuthSpeed == value)
                {
                    return;
                }

                this.azimuthSpeed = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_AZIMUTH_SPEED);
            }
        }

        /// <summary>
        /// Fed from status field 11 on every accepted line.
        /// </summary>
        public float ElevationSpeed
        {
            get { return this.elevationSpeed; }
            set
            {
                if (this.elevationSpeed == value)
                {
                    return;
                }

                this.elevationSpeed = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_ELEVATION_SPEED);
            }
        }

        /// <summary>
        /// Fed from status field 12; MaxVelocityAccelerationSet changes the device, and this
        /// property follows only when a later status line reports the new limit.
        /// </summary>
        public float MaxAzimuthSpeed
        {
            get { return this.maxAzimuthSpeed; }
            set
            {
                if (this.maxAzimuthSpeed == value)
                {
                    return;
                }

                this.maxAzimuthSpeed = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_MAX_AZIMUTH_SPEED);
            }
        }

        /// <summary>
        /// Fed from status field 13 on every accepted line.
        /// </summary>
        public float MaxAzimuthAcceleration
        {
            get { return this.maxAzimuthAcceleration; }
            set
            {
                if (this.maxAzimuthAcceleration == value)
                {
                    return;
                }

                this.maxAzimuthAcceleration = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_MAX_AZIMUTH_ACCELERATION);
            }
        }

        /// <summary>
        /// Fed from status field 14 on every accepted line.
        /// </summary>
        public float MaxElevationSpeed
        {
            get { return this.maxElevationSpeed; }
            set
            {
                if (this.maxElevationSpeed == value)
                {
                    return;
                }

                this.maxElevationSpeed = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_MAX_ELEVATION_SPEED);
            }
        }

        /// <summary>
        /// Fed from status field 15 on every accepted line.
        /// </summary>
        public float MaxElevationAcceleration
        {
            get { return this.maxElevationAcceleration; }
            set
            {
                if (this.maxElevationAcceleration == value)
                {
                    return;
                }

                this.maxElevationAcceleration = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_MAX_ELEVATION_ACCELERATION);
            }
        }

        /// <summary>
        /// Fed from status field 16 on every accepted line; the value is whatever the line carries,
        /// with no range check against the 128 presets polled by UpdateScanList.
        /// </summary>
        public short ScanListCurrentPoint
        {
            get { return this.scanListCurrentPoint; }
            set
            {
                if (this.scanListCurrentPoint == value)
                {
                    return;
                }

                this.scanListCurrentPoint = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_SCAN_LIST_CURRENT_POINT);
            }
        }

        /// <summary>
        /// Fed from status field 17, the last field every accepted line must have.
        /// </summary>
        public int ScanListCurrentTime
        {
            get { return this.scanListCurrentTime; }
            set
            {
                if (this.scanListCurrentTime == value)
                {
                    return;
                }

                this.scanListCurrentTime = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_SCAN_LIST_CURRENT_TIME);
            }
        }

        /// <summary>
        /// Fed from the raw text of status field 18 when present, without trimming or parsing, so "
        /// 7" and "7" count as different values. The notification it raises is
        /// PROPERTY_NAME_Radar_SENSOR_ID.
        /// </summary>
        public string TrackDeviceSensorId
        {
            get { return trackDeviceSensorId; }
            set
            {
                if (trackDeviceSensorId == value)
                {
                    return;
                }

                this.trackDeviceSensorId = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_Radar_SENSOR_ID);
            }
        }

        /// <summary>
        /// Fed from status field 19 when the line has at least 20 fields; held as int, while
        /// TrackEngageSet takes a short track id, so ids above 32767 cannot be passed back to the
        /// device through that method.
        /// </summary>
        public int TrackId
        {
            get { return trackId; }
            set
            {
                if (trackId == value)
                {
                    return;
                }

                this.trackId = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_TRACK_ID);
            }
        }

        /// <summary>
        /// Fed from status field 20: any nonzero parsed value becomes true, and a missing or
        /// unparseable number becomes false.
        /// </summary>
        public bool GyrostabilizationEnabled
        {
            get { return gyrostabilizationEnabled; }
            set
            {
                if (gyrostabilizationEnabled == value)
                {
                    return;
                }

                this.gyrostabilizationEnabled = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_GYROSTABILIZATION_ENABLED);
            }
        }

        /// <summary>
        /// Fed from status field 21 with the same nonzero-is-true rule as GyrostabilizationEnabled.
        /// </summary>
        public bool AimingSensorEnabled
        {
            get { return aimingSensorEnabled; }
            set
            {
                if (aimingSensorEnabled == value)
                {
                    return;
                }

                this.aimingSensorEnabled = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_AIMING_SENSOR_ENABLED);
            }
        }

        /// <summary>
        /// Fed from the raw text of status field 22; it is stored as given, with no address
        /// validation, and remains null until a line with at least 23 fields arrives.
        /// </summary>
        public string AimingSensorIPAddress
        {
            get { return aimingSensorIPAddress; }
            set
            {
                if (aimingSensorIPAddress == value)
                {
                    return;
                }

                this.aimingSensorIPAddress = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_AIMING_SENSOR_IP_ADDRESS);
            }
        }

        /// <summary>
        /// Fed from status field 23; a value outside 0 to 65535 fails the ushort parse and arrives
        /// as 0.
        /// </summary>
        public ushort AimingSensorPort
        {
            get { return aimingSensorPort; }
            set
            {
                if (aimingSensorPort == value)
                {
                    return;
                }

                this.aimingSensorPort = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_AIMING_SENSOR_PORT);
            }
        }

        /// <summary>
        /// Replaced wholesale rather than edited: UpdateScanList builds a new ScanList and assigns
        /// the backing field, so the guard here compares references only and is bypassed by those
        /// refreshes.
        /// </summary>
        public ScanList CurrentScanList
        {
            get { return this.currentScanList; }
            set
            {
                if (this.currentScanList == value)
                {
                    return;
                }

                this.currentScanList = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_CURRENT_SCAN_LIST);
            }
        }

        /// <summary>
        /// Fed from status field 25 when the line has at least 26 fields.
        /// </summary>
        public int ScanListTimeLeft
        {
            get { return this.scanListTimeLeft; }
            set
            {
                if (this.scanListTimeLeft == value)
                {
                    return;
                }

                this.scanListTimeLeft = value;
                this.OnPropertyChanged(PT.PROPERTY_NAME_SCAN_LIST_TIME_LEFT);
            }
        }

        /// <summary>
        /// Fed from status field 27; the handler's local default is NONE, so the property keeps its
        /// last value when the field is absent.
        /// </summary>
        public short PanStabilization { get { return this.panStabilization; } set { if (this.panStabilization != value) { this.panStabilization = value; this.OnPropertyChanged(PT.PROPERTY_NAME_PAN_STABILIZATION); } } }
        /// <summary>
        /// Fed from status field 28 when the line has at least 29 fields.
        /// </summary>
        public short RadarCursor { get { return this.radarCursor; } set { if (this.radarCursor != value) { this.radarCursor = value; this.OnPropertyChanged(PT.PROPERTY_NAME_RADAR_CURSOR); } } }
        /// <summary>
        /// Fed from status field 29 when the line has at least 30 fields.
        /// </summary>
        public short RadarWaypoint { get { return this.radarWaypoint; } set { if (this.radarWaypoint != value) { this.radarWaypoint = value; this.OnPropertyChanged(PT.PROPERTY_NAME_RADAR_WAYPOINT); } } }
        /// <summary>
        /// Fed from status field 30 when the line has at least 31 fields.
        /// </summary>
        public short RadarTracks { get { return this.radarTracks; } set { if (this.radarTracks != value) { this.radarTracks = value; this.OnPropertyChanged(PT.PROPERTY_NAME_RADAR_TRACKS); } } }
        /// <summary>
        /// Fed from status field 31, the last field this class reads; anything after it in the line
        /// is ignored.
        /// </summary>
        public short HomeStatus { get { return this.homeStatus; } set { if (this.homeStatus != value) { this.homeStatus = value; this.OnPropertyChanged(PT.PROPERTY_NAME_HOME_STATUS); } } }

        #endregion Public Properties

        #region UDP

        /// <summary>
        /// Parses one status line, rejecting it with SDKException(101) unless it has at least 18
        /// comma-separated fields and starts with "$PLAT". Fields 1 to 3 and 5 to 17 are always
        /// read, fields 18 to 31 only when present, and index 4 is never read. Every value is
        /// compared with the current one before any setter runs. The setters are then called, a
        /// scan-list refresh is queued if the timestamp field changed, and DeviceChanged is raised
        /// once if anything differed.
        /// </summary>
        protected override void InitializeFromUDPNotification(string udpNotification)
        {
            // Define script delimiters.
            char[] delimiters = { ',' };

            // Computed in the change test and reused twice later: once to store the new timestamp
            // and once to queue UpdateScanList, so both actions follow the same decision.
            bool scanListListTimestampChanged = false;
            byte deviceId = 0;
            short helth = 0;
            short lastbitresult = 0;
            short mode = 0;
            short scanListCurrentPoint = 0;
            // These defaults survive only when a field is absent; a present field that fails to
            // parse overwrites the local with 0, because TryParse always writes its out argument.
            short panStabilization = NONE;
            float absoluteAzimuth = 0.0F;
            float absoluteElevation = 0.0F;
            float GeoreferenceAzimuth = 0.0F;
            float GeoreferenceElevation = 0.0F;
            float azimuthSpeed = 0.0F;
            float elevationSpeed = 0.0F;
            float maxAzimuthSpeed = 0.0F;
            float maxAzimuthAcceleration = 0.0F;
            float maxElevationSpeed = 0.0F;
            float maxElevationAcceleration = 0.0F;
            int scanListCurrentTime = 0;
            int trackId = 0;
            short gyrostabilizationEnabled = 0;
            short aimingSensorEnabled = 0;
            ushort aimingSensorPort = 0;
            int scanListTimeLeft = 0;
            short scanListPaused = NONE; // default is None
            short radarCursor = NONE;    // default is None
            short radarWaypoint = NONE;  // default is None
            short radarTracks = NONE;    // default is None
            short homeStatus = NONE;     // default is None

            // Checked before Active is cleared, so a locked instance keeps its current Active
            // state and silently drops the whole line, including any scan-list timestamp change it
            // carried.
            if (this.Locked)
            {
                // Do not allow changes to be made while properties are locked.
                return;
            }

            // Active stays false if a later step throws, because the only place it is set back to
            // true is the last line of this method.
            this.Active = false;

            // Split algorithm script on delimiters.
            string[] udpNotificationFields = udpNotification.Split(delimiters);

            // Guarded with the same error code as the format check below, so a caller cannot tell
            // the two rejections apart.
            if (udpNotificationFields == null)
            {
                throw new SDKException(101);
            }

            // A worked rejection: "$PLAT,1,0,0" has four fields and fails the length test; a line
            // of 18 or more fields whose first field is "PLAT" or " $PLAT" fails the exact string
            // comparison.
            if (udpNotificationFields.Length < EXPECTED_FIELDS || udpNotificationFields[0] != "$PLAT")
            {
                throw new SDKException(101);
            }

            // Parse failures are not errors: TryParse leaves the out value at 0, so an id of
            // "300", outside the byte range, becomes device 0 and the line is still accepted.
            byte.TryParse(udpNotificationFields[1], System.Globalization.NumberStyles.Any, SDK.Culture, out deviceId);
            // Health and LastBITResult are taken from indices 2 and 3 and compared against the
            // inherited Health and LastBITResult members in the change test below.
            short.TryParse(udpNotificationFields[2], System.Globalization.NumberStyles.Any, SDK.Culture, out helth);
            short.TryParse(udpNotificationFields[3], System.Globalization.NumberStyles.Any, SDK.Culture, out lastbitresult);

            // $PLAT,DeviceID,Health,LastBITREsult,0,mode,AbsAzim,AbsElev,GeoAzim,GeoElev,AzSpeed,ElSpeed,MaxAzSpeed,MaxAzAccel,MaxElSpeed,MaxElAccel,CurrPt,CurrTime(,RadarID)(,TrackID)(,GyrostabEnabled)(,AimingSensorEnabled)(,AimingSensorIPAddress)(,AimingSensorPort)(,LastModified)(,ScanListTimeLeft)(,Pause)(,PanStab)(,Cursor)(,Waypoint)(,Tracks)(,HomeStatus)

            short.TryParse(udpNotificationFields[5], System.Globalization.NumberStyles.Any, SDK.Culture, out mode);

            // The float fields use NumberStyles.Any with SDK.Culture, so the decimal separator
            // depends on that culture; a value that does not parse becomes 0.0.
            float.TryParse(udpNotificationFields[6], System.Globalization.NumberStyles.Any, SDK.Culture, out absoluteAzimuth);
            float.TryParse(udpNotificationFields[7], System.Globalization.NumberStyles.Any, SDK.Culture, out absoluteElevation);
            float.TryParse(udpNotificationFields[8], System.Globalization.NumberStyles.Any, SDK.Culture, out GeoreferenceAzimuth);
            float.TryParse(udpNotificationFields[9], System.Globalization.NumberStyles.Any, SDK.Culture, out GeoreferenceElevation);
            float.TryParse(udpNotificationFields[10], System.Globalization.NumberStyles.Any, SDK.Culture, out azimuthSpeed);
            float.TryParse(udpNotificationFields[11], System.Globalization.NumberStyles.Any, SDK.Culture, out elevationSpeed);
            float.TryParse(udpNotificationFields[12], System.Globalization.NumberStyles.Any, SDK.Culture, out maxAzimuthSpeed);
            float.TryParse(udpNotificationFields[13], System.Globalization.NumberStyles.Any, SDK.Culture, out maxAzimuthAcceleration);
            float.TryParse(udpNotificationFields[14], System.Globalization.NumberStyles.Any, SDK.Culture, out maxElevationSpeed);
            float.TryParse(udpNotificationFields[15], System.Globalization.NumberStyles.Any, SDK.Culture, out maxElevationAcceleration);

            // Current point number loaded in Pan/Tilt during Scan sequence. 0 no point loaded
            short.TryParse(udpNotificationFields[16], System.Globalization.NumberStyles.Any, SDK.Culture, out scanListCurrentPoint);

            // Current time remaining at the Scan list point (in s). 0 if time on point is expired.
            int.TryParse(udpNotificationFields[17], System.Globalization.NumberStyles.Any, SDK.Culture, out scanListCurrentTime);


            // Optional fields are read only when the line reaches them. With 20 fields, index 19
            // fills trackId, while indices 20 to 31 are not parsed and their locals keep the
            // defaults set above.
            if (udpNotificationFields.Length >= 20)
            {
                int.TryParse(udpNotificationFields[19], System.Globalization.NumberStyles.Any, SDK.Culture, out trackId);
            }

            // Fed into both the change test and the setter as a number, then converted to bool
            // with the nonzero rule at each use.
            if (udpNotificationFields.Length >= 21)
            {
                short.TryParse(udpNotificationFields[20], System.Globalization.NumberStyles.Any, SDK.Culture, out gyrostabilizationEnabled);
            }

            if (udpNotificationFields.Length >= 22)
            {
                short.TryParse(udpNotificationFields[21], System.Globalization.NumberStyles.Any, SDK.Culture, out aimingSensorEnabled);
            }

            // Index 22 is skipped in this parsing block because the address is compared and stored
            // as raw text, as are indices 18 and 24.
            if (udpNotificationFields.Length >= 24)
            {
                ushort.TryParse(udpNotificationFields[23], System.Globalization.NumberStyles.Any, SDK.Culture, out aimingSensorPort);
            }

            // Index 24 sits between the port and this field and is handled only as the scan-list
            // timestamp string.
            if (udpNotificationFields.Length >= 26)
            {
                int.TryParse(udpNotificationFields[25], System.Globalization.NumberStyles.Any, SDK.Culture, out scanListTimeLeft);
            }

            // If this field is present but unparseable, the local becomes 0 rather than staying at
            // NONE, so after such a line ScanListPaused reads 0.
            if (udpNotificationFields.Length >= 27)
            {
                short.TryParse(udpNotificationFields[26], System.Globalization.NumberStyles.Any, SDK.Culture, out scanListPaused);
            }
            // The remaining four optional fields follow the same pattern, each one unlocked by one
            // more field in the line, from 28 up to 32.
            if (udpNotificationFields.Length >= 28)
            {
                short.TryParse(udpNotificationFields[27], System.Globalization.NumberStyles.Any, SDK.Culture, out panStabilization);
            }
            if (udpNotificationFields.Length >= 29)
            {
                short.TryParse(udpNotificationFields[28], System.Globalization.NumberStyles.Any, SDK.Culture, out radarCursor);
            }
            if (udpNotificationFields.Length >= 30)
            {
                short.TryParse(udpNotificationFields[29], System.Globalization.NumberStyles.Any, SDK.Culture, out radarWaypoint);
            }
            if (udpNotificationFields.Length >= 31)
            {
                short.TryParse(udpNotificationFields[30], System.Globalization.NumberStyles.Any, SDK.Culture, out radarTracks);
            }
            if (udpNotificationFields.Length >= 32)
            {
                short.TryParse(udpNotificationFields[31], System.Globalization.NumberStyles.Any, SDK.Culture, out homeStatus);
            }

            // Capture current values for comparison.
            bool propertiesChanged =
                (
                   this.Id != deviceId ||
                   this.Health != helth ||
                   this.LastBITResult != lastbitresult ||
                   this.Mode != mode ||
                   this.AbsoluteAzimuth != absoluteAzimuth ||
                   this.AbsoluteElevation != absoluteElevation ||
                   this.GeoreferencedAzimuth != GeoreferenceAzimuth ||
                   this.GeoreferencedElevation != GeoreferenceElevation ||
                   this.AzimuthSpeed != azimuthSpeed ||
                   this.ElevationSpeed != elevationSpeed ||
                   this.MaxAzimuthSpeed != maxAzimuthSpeed ||
                   this.MaxAzimuthAcceleration != maxAzimuthAcceleration ||
                   this.MaxElevationSpeed != maxElevationSpeed ||
                   this.MaxElevationAcceleration != maxElevationAcceleration ||
                   this.ScanListCurrentPoint != scanListCurrentPoint ||
                   this.ScanListCurrentTime != scanListCurrentTime
                );
            // Optional fields join the change test only when present, so a shorter line never
            // counts as a change for the fields it omits. All of this test must finish before the
            // setters below run, because each setter overwrites the value it is compared against,
            // and checking afterwards would always find equality.
            if (udpNotificationFields.Length >= 19)
            {
                // Compares against the backing field with string value equality; the field is null
                // before the first line with 19 or more fields, and null differs from every
                // string, so that first line always counts as a change.
                propertiesChanged = propertiesChanged || this.trackDeviceSensorId != udpNotificationFields[18];
            }
            if (udpNotificationFields.Length >= 20)
            {
                propertiesChanged = propertiesChanged || this.TrackId != trackId;
            }
            if (udpNotificationFields.Length >= 21)
            {
                // Uses the same nonzero-is-true conversion as the setter call further down: a
                // field of "2" gives true, while "0" or unparseable text gives false.
                propertiesChanged = propertiesChanged || this.GyrostabilizationEnabled != (gyrostabilizationEnabled == 0 ? false : true);
            }
            if (udpNotificationFields.Length >= 22)
            {
                propertiesChanged = propertiesChanged || this.AimingSensorEnabled != (aimingSensorEnabled == 0 ? false : true);
            }
            if (udpNotificationFields.Length >= 23)
            {
                // Raw text comparison, so a change in spacing alone counts as a changed address.
                propertiesChanged = propertiesChanged || this.AimingSensorIPAddress != udpNotificationFields[22];
            }
            if (udpNotificationFields.Length >= 24)
            {
                propertiesChanged = propertiesChanged || this.AimingSensorPort != aimingSensorPort;
            }
            if (udpNotificationFields.Length >= 25)
            {
                // The timestamp is compared as opaque text and never parsed. UpdateScanList resets
                // the stored value to null when a refresh fails, and since Split never yields null
                // elements, the next line with this field is then guaranteed to register a change.
                scanListListTimestampChanged = this.scanListTimestamp != udpNotificationFields[24];
                // The flag is computed on its own line instead of inside a short-circuit ||
                // because it must be evaluated even when an earlier field already marked a change;
                // otherwise the refresh would be skipped.
                propertiesChanged |= scanListListTimestampChanged;
            }
            if (udpNotificationFields.Length >= 26)
            {
                propertiesChanged = propertiesChanged || this.ScanListTimeLeft != scanListTimeLeft;
            }
            if (udpNotificationFields.Length >= 27)
            {
                propertiesChanged = propertiesChanged || this.ScanListPaused != scanListPaused;
            }
            if (udpNotificationFields.Length >= 28)
            {
                propertiesChanged = propertiesChanged || this.PanStabilization != panStabilization;
            }
            if (udpNotificationFields.Length >= 29)
            {
                propertiesChanged = propertiesChanged || this.RadarCursor != radarCursor;
            }
            if (udpNotificationFields.Length >= 30)
            {
                propertiesChanged = propertiesChanged || this.RadarWaypoint != radarWaypoint;
            }
            if (udpNotificationFields.Length >= 31)
            {
                propertiesChanged = propertiesChanged || this.RadarTracks != radarTracks;
            }
            if (udpNotificationFields.Length >= 32)
            {
                propertiesChanged = propertiesChanged || this.HomeStatus != homeStatus;
            }

            // Id, Health and LastBITResult are inherited members; the rest go through this class's
            // setters. Each setter raises its own PropertyChanged only when its value differs, so
            // listeners can receive several property events before the single DeviceChanged below.
            this.Id = deviceId;
            this.Health = helth;
            this.LastBITResult = lastbitresult;
            this.Mode = mode;
            this.AbsoluteAzimuth = absoluteAzimuth;
            this.AbsoluteElevation = absoluteElevation;
            this.GeoreferencedAzimuth = GeoreferenceAzimuth;
            this.GeoreferencedElevation = GeoreferenceElevation;
            this.AzimuthSpeed = azimuthSpeed;
            this.ElevationSpeed = elevationSpeed;
            this.MaxAzimuthSpeed = maxAzimuthSpeed;
            this.MaxAzimuthAcceleration = maxAzimuthAcceleration;
            this.MaxElevationSpeed = maxElevationSpeed;
            this.MaxElevationAcceleration = maxElevationAcceleration;
            this.ScanListCurrentPoint = scanListCurrentPoint;
            this.ScanListCurrentTime = scanListCurrentTime;

            // Omitted fields keep their previous values: a 19-field line arriving after a 32-field
            // one updates TrackDeviceSensorId but leaves TrackId through HomeStatus untouched.
            if (udpNotificationFields.Length >= 19)
            {
                TrackDeviceSensorId = udpNotificationFields[18];
            }

            if (udpNotificationFields.Length >= 20)
            {
                TrackId = trackId;
            }

            if (udpNotificationFields.Length >= 21)
            {
                // Same nonzero-is-true conversion as the change test, so the two can never
                // disagree about whether this property changed.
                GyrostabilizationEnabled = gyrostabilizationEnabled != 0;
            }

            if (udpNotificationFields.Length >= 22)
            {
                AimingSensorEnabled = aimingSensorEnabled != 0;
            }

            if (udpNotificationFields.Length >= 23)
            {
                AimingSensorIPAddress = udpNotificationFields[22];
            }

            if (udpNotificationFields.Length >= 24)
            {
                AimingSensorPort = aimingSensorPort;
            }

            // The stored timestamp is updated here, before the refresh is queued, so a later line
            // carrying the same timestamp does not queue a second refresh while the first is
            // running.
            if (scanListListTimestampChanged)
            {
                scanListTimestamp = udpNotificationFields[24];
            }

            // Indices 25 and up are applied only when present, mirroring the guards in the change
            // test so that each field is both compared and stored under the same length condition.
            if (udpNotificationFields.Length >= 26)
            {
                ScanListTimeLeft = scanListTimeLeft;
            }

            if (udpNotificationFields.Length >= 27)
            {
                ScanListPaused = scanListPaused;
            }

            if (udpNotificationFields.Length >= 28)
            {
                PanStabilization = panStabilization;
            }

            if (udpNotificationFields.Length >= 29)
            {
                RadarCursor = radarCursor;
            }

            if (udpNotificationFields.Length >= 30)
            {
                RadarWaypoint = radarWaypoint;
            }

            if (udpNotificationFields.Length >= 31)
            {
                RadarTracks = radarTracks;
            }

            if (udpNotificationFields.Length >= 32)
            {
                HomeStatus = homeStatus;
            }

            // UpdateScanList issues hundreds of blocking TCP requests, so it runs on a pool thread
            // instead of holding up notification handling; every property assigned above is
            // already in place when it is queued.
            if (scanListListTimestampChanged)
            {
                // Scan lists have changed, update the scan lists.
                ThreadPool.QueueUserWorkItem(this.UpdateScanList);
            }

            // One DeviceChanged per line at most, raised after all the setters, so a handler
            // reading several properties sees the complete new state.
            if (propertiesChanged)
            {
                this.OnDeviceChanged();
            }

            // Reached only when no step threw; an exception from a setter's event handler leaves
            // Active false until the next accepted line.
            this.Active = true;
        }

        #endregion UDP

        #region Public Methods

        /// <summary>
        /// Sends a command with no arguments to the current Id and reads nothing back, so success
        /// means only that no exception was raised. Like every command here, it blocks the calling
        /// thread until SendCommand returns.
        /// </summary>
        public void Initialize()
        {
            // FUNCTION 1 SUBFUNCTION 1

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Starts empty and is passed by ref to SendCommand, which fills in ReturnCode and any
            // reply parameters and may replace the instance.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 1;
            txMessage.DeviceType = 1;
            // Addresses the command to the Id most recently stored, normally by the status-line
            // handler, so commands follow whatever device id the last accepted line carried.
            txMessage.DeviceId = Id;

            // The wait allowed locally is the server's Timeout plus a 400 margin; commands
            // expected to take longer use larger margins of 1000, 1500 or 3000 further down.
            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            // A nonzero return code is offset by SDKException.S_BASE before being thrown; for
            // example, return code 3 surfaces as SDKException((short)(3 + S_BASE)). A zero code
            // returns normally.
            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Sends azimuth then elevation as two float parameters. The order on the wire is the
        /// AddParameter order, so swapping the two calls would swap the axes. AbsoluteAzimuth and
        /// AbsoluteElevation change only when a later status line reports the new position.
        /// </summary>
        public void AzimuthElevationSet(float azimuth, float elevation)
        {
            // FUNCTION 1 SUBFUNCTION 2

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 2;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(azimuth);
            txMessage.AddParameter(elevation);
            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Reads the position over the command channel rather than from the cached properties. The
        /// two values come from reply parameters 0 and 1 and are not copied into AbsoluteAzimuth or
        /// AbsoluteElevation.
        /// </summary>
        public void AzimuthElevationGet(ref float azimuth, ref float elevation)
        {
            // FUNCTION 1 SUBFUNCTION 3

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 3;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            // One parameter is added to rxMessage per output, in the same order as the Parameters
            // indices read after the call; keep the two lists aligned when adding an output. The
            // incoming ref values serve only as these seeds.
            rxMessage.AddParameter(azimuth);
            rxMessage.AddParameter(elevation);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            // Outputs are assigned before the return code is checked, so when SDKException is
            // thrown the ref arguments have already been reassigned from the reply.
            azimuth = (float)rxMessage.Parameters[0];
            elevation = (float)rxMessage.Parameters[1];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Four float limits go out in the order azimuth velocity, elevation velocity, azimuth
        /// acceleration, elevation acceleration, and MaxVelocityAccelerationGet returns them in
        /// that same order. The MaxAzimuthSpeed family of properties changes only when a later
        /// status line reports the new limits.
        /// </summary>
        public void MaxVelocityAccelerationSet(float azimuth_velocity, float elevation_velocity, float azimuth_acceleration, float elevation_acceleration)
        {
            // FUNCTION 1 SUBFUNCTION 4

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 4;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(azimuth_velocity);
            txMessage.AddParameter(elevation_velocity);
            txMessage.AddParameter(azimuth_acceleration);
            txMessage.AddParameter(elevation_acceleration);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Returns the four limits from reply indices 0 to 3 in the order they are sent by the
        /// setter above; the cached MaxAzimuthSpeed-style properties are left as they are.
        /// </summary>
        public void MaxVelocityAccelerationGet(ref float azimuth_velocity, ref float elevation_velocity, ref float azimuth_acceleration, ref float elevation_acceleration)
        {
            // FUNCTION 1 SUBFUNCTION 5

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 5;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            // Four slots are seeded in the order that the indices 0 to 3 are read back below.
            rxMessage.AddParameter(azimuth_velocity);
            rxMessage.AddParameter(elevation_velocity);
            rxMessage.AddParameter(azimuth_acceleration);
            rxMessage.AddParameter(elevation_acceleration);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            azimuth_velocity = (float)rxMessage.Parameters[0];
            elevation_velocity = (float)rxMessage.Parameters[1];
            azimuth_acceleration = (float)rxMessage.Parameters[2];
            elevation_acceleration = (float)rxMessage.Parameters[3];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Sends azimuth speed then elevation speed as floats, with no local range check.
        /// AzimuthSpeed and ElevationSpeed follow only through later status lines.
        /// </summary>
        public void SpeedModeSet(float azimuth_speed, float elevation_speed)
        {
            // FUNCTION 1 SUBFUNCTION 6

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 6;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(azimuth_speed);
            txMessage.AddParameter(elevation_speed);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Returns the two speeds from reply indices 0 and 1; it does not write AzimuthSpeed or
        /// ElevationSpeed, which come only from status lines.
        /// </summary>
        public void SpeedGet(ref float azimuth_speed, ref float elevation_speed)
        {
            // FUNCTION 1 SUBFUNCTION 7

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 7;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(azimuth_speed);
            rxMessage.AddParameter(elevation_speed);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            azimuth_speed = (float)rxMessage.Parameters[0];
            elevation_speed = (float)rxMessage.Parameters[1];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Parameterless command; it reads nothing back, so confirmation of the unit's new state
        /// comes only from later status lines or a Get query.
        /// </summary>
        public void Stop()
        {
            // FUNCTION 1 SUBFUNCTION 8

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 8;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// The two floats are sent exactly as given, azimuth first, with no local check or
        /// conversion and no change to the cached position properties.
        /// </summary>
        public void AzimuthElevationIncrement(float azimuth, float elevation)
        {
            // FUNCTION 1 SUBFUNCTION 9

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 9;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(azimuth);
            txMessage.AddParameter(elevation);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Parameterless command with the standard 400 margin, unlike ParkSet and
        /// ParkAzimuthElevationSet further down, which allow a 1000 margin.
        /// </summary>
        public void Park()
        {
            // FUNCTION 1 SUBFUNCTION 10

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 10;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Queries the mode over TCP and returns it through the ref argument only; the Mode
        /// property keeps the value from the last status line.
        /// </summary>
        public void ModeGet(ref short mode)
        {
            // FUNCTION 1 SUBFUNCTION 11

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 11;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            // Reply index 0 is cast to short, matching the short seed added before the call.
            mode = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function Calibrate
        public void Calibrate()
        {
            // FUNCTION 1 SUBFUNCTION 12

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless command using the standard 400 margin and no reply values; any failure
            // surfaces as SDKException after the full wait.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 12;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Sends target azimuth and elevation followed by the two rates, all floats, in that order;
        /// the rates are not checked against MaxAzimuthSpeed or MaxElevationSpeed locally.
        /// </summary>
        public void AzimuthElevationAtSpeedSet(float azimuth, float elevation, float azimuthrate, float elevationrate)
        {
            // FUNCTION 1 SUBFUNCTION 13

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 13;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(azimuth);
            txMessage.AddParameter(elevation);
            txMessage.AddParameter(azimuthrate);
            txMessage.AddParameter(elevationrate);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Sends azimuth then elevation, the same layout as AzimuthElevationSet but under its own
        /// subfunction, and reads back only the return code.
        /// </summary>
        public void FixedAzimuthElevationSet(float azimuth, float elevation)
        {
            // FUNCTION 1 SUBFUNCTION 14

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 14;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(azimuth);
            txMessage.AddParameter(elevation);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Reads back the values stored by FixedAzimuthElevationSet from reply indices 0 and 1, in
        /// the same azimuth-then-elevation order.
        /// </summary>
        public void FixedAzimuthElevationGet(ref float azimuth, ref float elevation)
        {
            // FUNCTION 1 SUBFUNCTION 15

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 15;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(azimuth);
            rxMessage.AddParameter(elevation);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            azimuth = (float)rxMessage.Parameters[0];
            elevation = (float)rxMessage.Parameters[1];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Sends four float limits in the order left, right, up, down; AzimuthElevationGeoRangeGet
        /// returns them in the same order.
        /// </summary>
        public void AzimuthElevationGeoRangeSet(float left, float right, float up, float down)
        {
            // FUNCTION 1 SUBFUNCTION 16

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 16;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(left);
            txMessage.AddParameter(right);
            txMessage.AddParameter(up);
            txMessage.AddParameter(down);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Outputs map to reply indices 0 to 3 as left, right, up, down, matching the order in
        /// which the setter sends them.
        /// </summary>
        public void AzimuthElevationGeoRangeGet(ref float left, ref float right, ref float up, ref float down)
        {
            // FUNCTION 1 SUBFUNCTION 17

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 17;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(left);
            rxMessage.AddParameter(right);
            rxMessage.AddParameter(up);
            rxMessage.AddParameter(down);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            left = (float)rxMessage.Parameters[0];
            right = (float)rxMessage.Parameters[1];
            up = (float)rxMessage.Parameters[2];
            down = (float)rxMessage.Parameters[3];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Same four-float layout as the geo range setter but under its own subfunction, so the two
        /// ranges are stored separately.
        /// </summary>
        public void AzimuthElevationRangeSet(float left, float right, float up, float down)
        {
            // FUNCTION 1 SUBFUNCTION 18

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 18;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(left);
            txMessage.AddParameter(right);
            txMessage.AddParameter(up);
            txMessage.AddParameter(down);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Outputs map to reply indices 0 to 3 as left, right, up, down, mirroring
        /// AzimuthElevationRangeSet.
        /// </summary>
        public void AzimuthElevationRangeGet(ref float left, ref float right, ref float up, ref float down)
        {
            // FUNCTION 1 SUBFUNCTION 19

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 19;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(left);
            rxMessage.AddParameter(right);
            rxMessage.AddParameter(up);
            rxMessage.AddParameter(down);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            left = (float)rxMessage.Parameters[0];
            right = (float)rxMessage.Parameters[1];
            up = (float)rxMessage.Parameters[2];
            down = (float)rxMessage.Parameters[3];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Single float output read from reply index 0; the incoming value is used only to seed
        /// that slot.
        /// </summary>
        public void MinAzimuthStepAngleGet(ref float azimuth)
        {
            // FUNCTION 1 SUBFUNCTION 20

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 20;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(azimuth);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            azimuth = (float)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Same shape as MinAzimuthStepAngleGet, with one float output from reply index 0.
        /// </summary>
        public void MinElevationStepAngleGet(ref float elevation)
        {
            // FUNCTION 1 SUBFUNCTION 21

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 21;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(elevation);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            elevation = (float)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Sends two float speeds then a short model selector, in that order; the selector value
        /// passes through unchecked.
        /// </summary>
        public void SpeedModeJoystickSet(float azimuth_speed, float elevation_speed, short model)
        {
            // FUNCTION 1 SUBFUNCTION 22

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 22;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(azimuth_speed);
            txMessage.AddParameter(elevation_speed);
            txMessage.AddParameter(model);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Seven parameters are sent in the order speeds, model, factor, then the three camera
        /// shorts. The camera fields use the same order as in AzimuthElevationOnScreenSet, so the
        /// same three values can be reused for both calls.
        /// </summary>
        public void SpeedModeJoystickFOVDependentSet(float azimuth_speed, float elevation_speed, short model, float factor, short active_cam, short cam_type, short cam_id)
        {
            // FUNCTION 1 SUBFUNCTION 23

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 23;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(azimuth_speed);
            txMessage.AddParameter(elevation_speed);
            txMessage.AddParameter(model);
            txMessage.AddParameter(factor);
            txMessage.AddParameter(active_cam);
            txMessage.AddParameter(cam_type);
            txMessage.AddParameter(cam_id);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Sends one short; the azimuth and elevation timeouts are separate subfunctions, so each
        /// axis must be set on its own.
        /// </summary>
        public void AzimuthMoveTimeoutSet(short timetostop)
        {
            // FUNCTION 1 SUBFUNCTION 24

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 24;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(timetostop);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Returns the azimuth timeout from reply index 0 as a short.
        /// </summary>
        public void AzimuthMoveTimeoutGet(ref short timetostop)
        {
            // FUNCTION 1 SUBFUNCTION 25

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 25;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(timetostop);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            timetostop = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Elevation counterpart of AzimuthMoveTimeoutSet, with the same single short parameter.
        /// </summary>
        public void ElevationMoveTimeoutSet(short timetostop)
        {
            // FUNCTION 1 SUBFUNCTION 26

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 26;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(timetostop);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Returns the elevation timeout from reply index 0 as a short.
        /// </summary>
        public void ElevationMoveTimeoutGet(ref short timetostop)
        {
            // FUNCTION 1 SUBFUNCTION 27

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 27;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(timetostop);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            timetostop = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Sends one short command code, passed through with no local validation.
        /// </summary>
        public void LiftUpDownCommandSet(short command)
        {
            // FUNCTION 1 SUBFUNCTION 28

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 28;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(command);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Returns the last command code from reply index 0; LiftUpDownStateGet is a separate query
        /// under its own subfunction.
        /// </summary>
        public void LiftUpDownCommandGet(ref short command)
        {
            // FUNCTION 1 SUBFUNCTION 29

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 29;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(command);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            command = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Reads a short from reply index 0 under a different subfunction from
        /// LiftUpDownCommandGet, so the value reported here can differ from the last command sent.
        /// </summary>
        public void LiftUpDownStateGet(ref short state)
        {
            // FUNCTION 1 SUBFUNCTION 30

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 30;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(state);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            state = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function AzimuthZeroSet
        public void AzimuthZeroSet()
        {
            // FUNCTION 1 SUBFUNCTION 31

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless command that reads nothing back; success is only the absence of
            // SDKException.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 31;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            // Allows a 1000 margin over the server timeout rather than the 400 used by the motion
            // commands above.
            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 1000);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function ElevationZeroSet
        public void ElevationZeroSet()
        {
            // FUNCTION 1 SUBFUNCTION 32

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Elevation counterpart of AzimuthZeroSet, likewise parameterless and waiting with the
            // 1000 margin.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 32;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 1000);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Returns two float offsets, azimuth from reply index 0 and elevation from index 1.
        /// </summary>
        public void AzElOffsetGet(ref float offset_azimuth, ref float offset_elevation)
        {
            // FUNCTION 1 SUBFUNCTION 33

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 33;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(offset_azimuth);
            rxMessage.AddParameter(offset_elevation);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            offset_azimuth = (float)rxMessage.Parameters[0];
            offset_elevation = (float)rxMessage.Parameters[1];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Returns two shorts, pan from reply index 0 and tilt from index 1; the caller interprets
        /// the values, and this class stores neither.
        /// </summary>
        public void AxisAvailable(ref short panavailable, ref short tiltavailable)
        {
            // FUNCTION 1 SUBFUNCTION 34

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 34;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(panavailable);
            rxMessage.AddParameter(tiltavailable);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            panavailable = (short)rxMessage.Parameters[0];
            tiltavailable = (short)rxMessage.Parameters[1];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Sends screen x and y as floats, then the three camera shorts. Nothing is converted
        /// locally, so the coordinates must already be in the form the device expects.
        /// </summary>
        public void AzimuthElevationOnScreenSet(float screenx, float screeny, short active_cam, short cam_type, short cam_id)
        {
            // FUNCTION 1 SUBFUNCTION 35

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 1;
            txMessage.SubFunction = 35;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(screenx);
            txMessage.AddParameter(screeny);
            txMessage.AddParameter(active_cam);
            txMessage.AddParameter(cam_type);
            txMessage.AddParameter(cam_id);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GeoAzimuthElevationSet
        public void GeoAzimuthElevationSet(float geo_azimuth, float geo_elevation)
        {
            // FUNCTION 2 SUBFUNCTION 1

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // First of the geo-referenced commands: two floats, azimuth then elevation;
            // GeoreferencedAzimuth and GeoreferencedElevation follow only through later status
            // lines.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 2;
            txMessage.SubFunction = 1;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(geo_azimuth);
            txMessage.AddParameter(geo_elevation);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GeoAzimuthElevationGet
        public void GeoAzimuthElevationGet(ref float geo_azimuth, ref float geo_elevation)
        {
            // FUNCTION 2 SUBFUNCTION 2

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns two floats from reply indices 0 and 1 without refreshing the Georeferenced
            // properties.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 2;
            txMessage.SubFunction = 2;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(geo_azimuth);
            rxMessage.AddParameter(geo_elevation);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            geo_azimuth = (float)rxMessage.Parameters[0];
            geo_elevation = (float)rxMessage.Parameters[1];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GeoPointXYZ
        public void GeoPointXYZ(byte utm_zone_number, byte utm_zone_letter, int x_utm_coordinate, int y_utm_coordinate, short height)
        {
            // FUNCTION 2 SUBFUNCTION 3

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends zone number and zone letter as bytes, the two coordinates as ints and the
            // height as a short; these ints are the only int-typed command parameters in this
            // class.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 2;
            txMessage.SubFunction = 3;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(utm_zone_number);
            txMessage.AddParameter(utm_zone_letter);
            txMessage.AddParameter(x_utm_coordinate);
            txMessage.AddParameter(y_utm_coordinate);
            txMessage.AddParameter(height);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GeoPointllh
        public void GeoPointllh(byte latitude_degrees, byte latitude_sign, byte latitude_minutes, byte latitude_seconds, short latitude_millisecs, byte longitude_degrees, byte longitude_sign, byte longitude_minutes, byte longitude_seconds, short longitude_millisecs, short altitude)
        {
            // FUNCTION 2 SUBFUNCTION 4

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends eleven parameters: the latitude fields (degrees, sign, minutes, seconds, then
            // milliseconds), then the same five fields for longitude, then altitude. Sign is its
            // own byte, so the degree bytes carry only magnitude.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 2;
            txMessage.SubFunction = 4;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(latitude_degrees);
            txMessage.AddParameter(latitude_sign);
            txMessage.AddParameter(latitude_minutes);
            txMessage.AddParameter(latitude_seconds);
            txMessage.AddParameter(latitude_millisecs);
            txMessage.AddParameter(longitude_degrees);
            txMessage.AddParameter(longitude_sign);
            txMessage.AddParameter(longitude_minutes);
            txMessage.AddParameter(longitude_seconds);
            txMessage.AddParameter(longitude_millisecs);
            txMessage.AddParameter(altitude);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GeoPointllh2
        public void GeoPointllh2(float latitude, float longitude, short altitude)
        {
            // FUNCTION 2 SUBFUNCTION 5

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Compact alternative to GeoPointllh: latitude and longitude as single floats and
            // altitude as a short.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 2;
            txMessage.SubFunction = 5;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(latitude);
            txMessage.AddParameter(longitude);
            txMessage.AddParameter(altitude);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GeoAzimuthElevationAtSpeedSet
        public void GeoAzimuthElevationAtSpeedSet(float geo_azimuth, float geo_elevation, float azimuthrate, float elevationrate)
        {
            // FUNCTION 2 SUBFUNCTION 6

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Geo-referenced counterpart of AzimuthElevationAtSpeedSet, with the same four-float
            // order of azimuth, elevation, azimuth rate, elevation rate.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 2;
            txMessage.SubFunction = 6;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(geo_azimuth);
            txMessage.AddParameter(geo_elevation);
            txMessage.AddParameter(azimuthrate);
            txMessage.AddParameter(elevationrate);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GeoLLHtoAzEl
        public void GeoLLHtoAzEl(float lat, float lon, float alt, ref float geo_azimuth, ref float geo_elevation, ref float geo_distance)
        {
            // FUNCTION 2 SUBFUNCTION 7

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // The conversion happens on the other end; this method only sends latitude, longitude
            // and altitude and reads azimuth, elevation and distance back from reply indices 0 to
            // 2.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 2;
            txMessage.SubFunction = 7;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(lat);
            txMessage.AddParameter(lon);
            txMessage.AddParameter(alt);

            rxMessage.AddParameter(geo_azimuth);
            rxMessage.AddParameter(geo_elevation);
            rxMessage.AddParameter(geo_distance);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            geo_azimuth = (float)rxMessage.Parameters[0];
            geo_elevation = (float)rxMessage.Parameters[1];
            geo_distance = (float)rxMessage.Parameters[2];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GeoAzEltoLLH
        public void GeoAzEltoLLH(float geo_azimuth, float geo_elevation, float alt, ref float lat, ref float lon)
        {
            // FUNCTION 2 SUBFUNCTION 8

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends azimuth, elevation and altitude, and reads latitude and longitude from reply
            // indices 0 and 1; the altitude is an input only and is not returned.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 2;
            txMessage.SubFunction = 8;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(geo_azimuth);
            txMessage.AddParameter(geo_elevation);
            txMessage.AddParameter(alt);

            rxMessage.AddParameter(lat);
            rxMessage.AddParameter(lon);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            lat = (float)rxMessage.Parameters[0];
            lon = (float)rxMessage.Parameters[1];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function AutoScanLimitsSet
        public void AutoScanLimitsSet(float left_azimuth, float right_azimuth)
        {
            // FUNCTION 3 SUBFUNCTION 1

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends left then right azimuth limits as floats; AutoScanValuesGet returns them,
            // together with the speed, in that order.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 3;
            txMessage.SubFunction = 1;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(left_azimuth);
            txMessage.AddParameter(right_azimuth);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        //Function AutoScanSpeedSet
        public void AutoScanSpeedSet(float speed)
        {
            // FUNCTION 3 SUBFUNCTION 2

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Single float speed. AutoScanValuesGet returns it as its third value, at reply index
            // 2.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 3;
            txMessage.SubFunction = 2;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(speed);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function AutoScanModeOn
        public void AutoScanModeOn()
        {
            // FUNCTION 3 SUBFUNCTION 3

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless command; the resulting state can be read back with AutoScanModeGet.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 3;
            txMessage.SubFunction = 3;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function AutoScanModeOff
        public void AutoScanModeOff()
        {
            // FUNCTION 3 SUBFUNCTION 4

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless counterpart of AutoScanModeOn, using the same 400 margin.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 3;
            txMessage.SubFunction = 4;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        //Function AutoScanModeGet
        public void AutoScanModeGet(ref short autoscan)
        {
            // FUNCTION 3 SUBFUNCTION 5

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns one short from reply index 0, reported by the device after AutoScanModeOn or
            // AutoScanModeOff.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 3;
            txMessage.SubFunction = 5;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(autoscan);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            autoscan = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        //Function AutoScanLimitsGeoSet
        public void AutoScanLimitsGeoSet(float left_azimuth, float right_azimuth)
        {
            // FUNCTION 3 SUBFUNCTION 6

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Same two-float layout as AutoScanLimitsSet but under a separate subfunction, with
            // left then right.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 3;
            txMessage.SubFunction = 6;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(left_azimuth);
            txMessage.AddParameter(right_azimuth);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        //Function AutoScanValuesGet
        public void AutoScanValuesGet(ref float leftlimit, ref float rightlimit, ref float speed)
        {
            // FUNCTION 3 SUBFUNCTION 7

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns left limit, right limit and speed from reply indices 0, 1 and 2.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 3;
            txMessage.SubFunction = 7;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(leftlimit);
            rxMessage.AddParameter(rightlimit);
            rxMessage.AddParameter(speed);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            leftlimit = (float)rxMessage.Parameters[0];
            rightlimit = (float)rxMessage.Parameters[1];
            speed = (float)rxMessage.Parameters[2];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        //Function AutoScanModeRelativeSet
        public void AutoScanModeRelativeSet(short autoscan)
        {
            // FUNCTION 3 SUBFUNCTION 8

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends one short selector for the relative auto-scan mode; AutoScanRelativeModeToggle
            // changes it without taking an argument.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 3;
            txMessage.SubFunction = 8;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(autoscan);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        //Function AutoScanRelativeSpeedSet
        public void AutoScanRelativeSpeedSet(float speed)
        {
            // FUNCTION 3 SUBFUNCTION 9

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Float speed for the relative mode; the short preset variant below is a separate
            // subfunction with its own getter.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 3;
            txMessage.SubFunction = 9;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(speed);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        //Function AutoScanRelativeSpeedGet
        public void AutoScanRelativeSpeedGet(ref float speed)
        {
            // FUNCTION 3 SUBFUNCTION 10

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns the float relative speed from reply index 0.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 3;
            txMessage.SubFunction = 10;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(speed);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            speed = (float)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        //Function AutoScanRelativeSpeedPresetSet
        public void AutoScanRelativeSpeedPresetSet(short speed)
        {
            // FUNCTION 3 SUBFUNCTION 11

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends a short preset number rather than a float speed.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 3;
            txMessage.SubFunction = 11;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(speed);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        //Function AutoScanRelativeSpeedPresetGet
        public void AutoScanRelativeSpeedPresetGet(ref short speed)
        {
            // FUNCTION 3 SUBFUNCTION 12

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns the short preset number from reply index 0.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 3;
            txMessage.SubFunction = 12;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(speed);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            speed = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        //Function AutoScanRelativeWidthSet
        public void AutoScanRelativeWidthSet(float width)
        {
            // FUNCTION 3 SUBFUNCTION 13

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Float width for the relative mode; the short preset variant follows.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 3;
            txMessage.SubFunction = 13;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(width);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        //Function AutoScanRelativeWidthGet
        public void AutoScanRelativeWidthGet(ref float width)
        {
            // FUNCTION 3 SUBFUNCTION 14

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns the float width from reply index 0.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 3;
            txMessage.SubFunction = 14;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(width);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            width = (float)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        //Function AutoScanRelativeWidthPresetSet
        public void AutoScanRelativeWidthPresetSet(short width)
        {
            // FUNCTION 3 SUBFUNCTION 15

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends a short width preset number.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 3;
            txMessage.SubFunction = 15;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(width);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        //Function AutoScanRelativeWidthPresetGet
        public void AutoScanRelativeWidthPresetGet(ref short width)
        {
            // FUNCTION 3 SUBFUNCTION 16

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns the short width preset from reply index 0.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 3;
            txMessage.SubFunction = 16;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(width);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            width = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function AutoScanRelativeModeToggle
        public void AutoScanRelativeModeToggle()
        {
            // FUNCTION 3 SUBFUNCTION 17

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless, and nothing comes back, so the resulting mode must be read from the
            // device by a separate query if the caller needs it.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 3;
            txMessage.SubFunction = 17;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function AutoScanRelativeSpeedPresetToggle
        public void AutoScanRelativeSpeedPresetToggle()
        {
            // FUNCTION 3 SUBFUNCTION 18

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless; AutoScanRelativeSpeedPresetGet reads back the resulting preset.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 3;
            txMessage.SubFunction = 18;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function AutoScanRelativeWidthPresetToggle
        public void AutoScanRelativeWidthPresetToggle()
        {
            // FUNCTION 3 SUBFUNCTION 19

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless; AutoScanRelativeWidthPresetGet reads back the resulting preset.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 3;
            txMessage.SubFunction = 19;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function SlaveModeOn
        public void SlaveModeOn()
        {
            // FUNCTION 4 SUBFUNCTION 1

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless command; SlaveModeGet reads back the state.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 4;
            txMessage.SubFunction = 1;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function SlaveModeOff
        public void SlaveModeOff()
        {
            // FUNCTION 4 SUBFUNCTION 2

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless counterpart of SlaveModeOn.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 4;
            txMessage.SubFunction = 2;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        //Function SlaveModeGet
        public void SlaveModeGet(ref short slave)
        {
            // FUNCTION 4 SUBFUNCTION 3

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns one short from reply index 0.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 4;
            txMessage.SubFunction = 3;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(slave);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            slave = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function ScanListPointSet
        public void ScanListPointSet(short index, float azimuth, float elevation, float fov, float focus, short autofocus, short time, float speed, short active)
        {
            // FUNCTION 5 SUBFUNCTION 1

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends nine parameters in the order index, azimuth, elevation, fov, focus, autofocus,
            // time, speed, active. This does not refresh CurrentScanList; a refresh runs only when
            // a status line carries a new scan-list timestamp.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 1;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(index);
            txMessage.AddParameter(azimuth);
            txMessage.AddParameter(elevation);
            txMessage.AddParameter(fov);
            txMessage.AddParameter(focus);
            txMessage.AddParameter(autofocus);
            txMessage.AddParameter(time);
            txMessage.AddParameter(speed);
            txMessage.AddParameter(active);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Only the index is sent; nine outputs come back at indices 0 to 8. UpdateScanList uses
        /// this in mode 0 and treats autofocus, active and exists as true only when they equal 1.
        /// </summary>
        public void ScanListPointGet(short index, ref float azimuth, ref float elevation, ref float fov, ref float focus, ref short autofocus, ref short time, ref float speed, ref short active, ref short exists)
        {
            // FUNCTION 5 SUBFUNCTION 2

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 2;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(index);

            // Nine slots are seeded in the exact order of the index reads below, mixing float and
            // short values; keep that interleaving if outputs are added.
            rxMessage.AddParameter(azimuth);
            rxMessage.AddParameter(elevation);
            rxMessage.AddParameter(fov);
            rxMessage.AddParameter(focus);
            rxMessage.AddParameter(autofocus);
            rxMessage.AddParameter(time);
            rxMessage.AddParameter(speed);
            rxMessage.AddParameter(active);
            rxMessage.AddParameter(exists);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            azimuth = (float)rxMessage.Parameters[0];
            elevation = (float)rxMessage.Parameters[1];
            fov = (float)rxMessage.Parameters[2];
            focus = (float)rxMessage.Parameters[3];
            autofocus = (short)rxMessage.Parameters[4];
            time = (short)rxMessage.Parameters[5];
            speed = (float)rxMessage.Parameters[6];
            active = (short)rxMessage.Parameters[7];
            exists = (short)rxMessage.Parameters[8];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Parameterless; clears on the device side only, and the local CurrentScanList stays as it
        /// is until a timestamp change triggers a refresh.
        /// </summary>
        public void ScanListClear()
        {
            // FUNCTION 5 SUBFUNCTION 3

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 3;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Sends one short camera value; UpdateScanList reads it back through ScanListCameraGet
        /// into CameraType.
        /// </summary>
        public void ScanListCameraSet(short camera)
        {
            // FUNCTION 5 SUBFUNCTION 4

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 4;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(camera);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Returns one short from reply index 0; it is the first query UpdateScanList makes.
        /// </summary>
        public void ScanListCameraGet(ref short camera)
        {
            // FUNCTION 5 SUBFUNCTION 5

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 5;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(camera);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            camera = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        //Function ScanListStart
        public void ScanListStart()
        {
            // FUNCTION 5 SUBFUNCTION 6

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless; progress then shows up in the status-line fields that feed
            // ScanListCurrentPoint and ScanListCurrentTime.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 6;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function ScanListStop
        public void ScanListStop()
        {
            // FUNCTION 5 SUBFUNCTION 7

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless counterpart of ScanListStart.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 7;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sends one short mode. UpdateScanList treats 0 as the angle-based layout and any other
        /// value as the geographic one.
        /// </summary>
        public void ScanListModeSet(short mode)
        {
            // FUNCTION 5 SUBFUNCTION 8

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 8;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Returns the mode from reply index 0; UpdateScanList uses it to choose between
        /// ScanListPointGet and the LLH plus UTM queries.
        /// </summary>
        public void ScanListModeGet(ref short mode)
        {
            // FUNCTION 5 SUBFUNCTION 9

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 9;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            mode = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Twelve parameters: index, the two zone bytes, three float coordinates, then the same
        /// fov-to-active tail as ScanListPointSet.
        /// </summary>
        public void ScanListPointUTMSet(short index, byte utmzonenumber, byte utmzoneletter, float utmx, float utmy, float utmz, float fov, float focus, short autofocus, short time, float speed, short active)
        {
            // FUNCTION 5 SUBFUNCTION 10

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 10;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(index);
            txMessage.AddParameter(utmzonenumber);
            txMessage.AddParameter(utmzoneletter);
            txMessage.AddParameter(utmx);
            txMessage.AddParameter(utmy);
            txMessage.AddParameter(utmz);
            txMessage.AddParameter(fov);
            txMessage.AddParameter(focus);
            txMessage.AddParameter(autofocus);
            txMessage.AddParameter(time);
            txMessage.AddParameter(speed);
            txMessage.AddParameter(active);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Twelve outputs at reply indices 0 to 11, in the same order as the setter plus exists at
        /// the end. UpdateScanList calls this after ScanListPointLLHGet, so the values shared by
        /// the two calls end up with this reply's values.
        /// </summary>
        public void ScanListPointUTMGet(short index, ref byte utmzonenumber, ref byte utmzoneletter, ref float utmx, ref float utmy, ref float utmz, ref float fov, ref float focus, ref short autofocus, ref short time, ref float speed, ref short active, ref short exists)
        {
            // FUNCTION 5 SUBFUNCTION 11

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 11;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(index);

            rxMessage.AddParameter(utmzonenumber);
            rxMessage.AddParameter(utmzoneletter);
            rxMessage.AddParameter(utmx);
            rxMessage.AddParameter(utmy);
            rxMessage.AddParameter(utmz);
            rxMessage.AddParameter(fov);
            rxMessage.AddParameter(focus);
            rxMessage.AddParameter(autofocus);
            rxMessage.AddParameter(time);
            rxMessage.AddParameter(speed);
            rxMessage.AddParameter(active);
            rxMessage.AddParameter(exists);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            utmzonenumber = (byte)rxMessage.Parameters[0];
            utmzoneletter = (byte)rxMessage.Parameters[1];
            utmx = (float)rxMessage.Parameters[2];
            utmy = (float)rxMessage.Parameters[3];
            utmz = (float)rxMessage.Parameters[4];
            fov = (float)rxMessage.Parameters[5];
            focus = (float)rxMessage.Parameters[6];
            autofocus = (short)rxMessage.Parameters[7];
            time = (short)rxMessage.Parameters[8];
            speed = (float)rxMessage.Parameters[9];
            active = (short)rxMessage.Parameters[10];
            exists = (short)rxMessage.Parameters[11];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Latitude and longitude are sent as double while altitude and the rest stay float, so
        /// coordinates keep double precision on the wire.
        /// </summary>
        public void ScanListPointLLHSet(short index, double latitude, double longitude, float altitude, float fov, float focus, short autofocus, short time, float speed, short active)
        {
            // FUNCTION 5 SUBFUNCTION 12

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 12;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(index);
            txMessage.AddParameter((double)latitude);
            txMessage.AddParameter((double)longitude);
            txMessage.AddParameter(altitude);
            txMessage.AddParameter(fov);
            txMessage.AddParameter(focus);
            txMessage.AddParameter(autofocus);
            txMessage.AddParameter(time);
            txMessage.AddParameter(speed);
            txMessage.AddParameter(active);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Latitude and longitude come back as double at reply indices 0 and 1, followed by eight
        /// more outputs ending with exists at index 9.
        /// </summary>
        public void ScanListPointLLHGet(short index, ref double latitude, ref double longitude, ref float altitude, ref float fov, ref float focus, ref short autofocus, ref short time, ref float speed, ref short active, ref short exists)
        {
            // FUNCTION 5 SUBFUNCTION 13

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 13;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(index);

            rxMessage.AddParameter(latitude);
            rxMessage.AddParameter(longitude);
            rxMessage.AddParameter(altitude);
            rxMessage.AddParameter(fov);
            rxMessage.AddParameter(focus);
            rxMessage.AddParameter(autofocus);
            rxMessage.AddParameter(time);
            rxMessage.AddParameter(speed);
            rxMessage.AddParameter(active);
            rxMessage.AddParameter(exists);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            latitude = (double)rxMessage.Parameters[0];
            longitude = (double)rxMessage.Parameters[1];
            altitude = (float)rxMessage.Parameters[2];
            fov = (float)rxMessage.Parameters[3];
            focus = (float)rxMessage.Parameters[4];
            autofocus = (short)rxMessage.Parameters[5];
            time = (short)rxMessage.Parameters[6];
            speed = (float)rxMessage.Parameters[7];
            active = (short)rxMessage.Parameters[8];
            exists = (short)rxMessage.Parameters[9];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function ScanListPause
        public void ScanListPause()
        {
            // FUNCTION 5 SUBFUNCTION 14

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless; the paused state then appears in status field 26, which feeds
            // ScanListPaused.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 14;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function ScanListResume
        public void ScanListResume()
        {
            // FUNCTION 5 SUBFUNCTION 15

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless counterpart of ScanListPause.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 15;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sends the list name as a single string parameter. Any change to the loaded list reaches
        /// CurrentScanList only through the timestamp-driven refresh.
        /// </summary>
        public void ScanListLoad(string scanlist)
        {
            // FUNCTION 5 SUBFUNCTION 16

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 16;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(scanlist);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sends the name under which the current list is stored; the local list is not touched.
        /// </summary>
        public void ScanListSave(string scanlist)
        {
            // FUNCTION 5 SUBFUNCTION 17

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 17;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(scanlist);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Returns one string from reply index 0; this class does not split or parse it.
        /// </summary>
        public void ScanListsList(ref string scanlists)
        {
            // FUNCTION 5 SUBFUNCTION 18

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 18;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(scanlists);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            scanlists = (string)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sends the name of the list to delete as a single string.
        /// </summary>
        public void ScanListDelete(string scanlist)
        {
            // FUNCTION 5 SUBFUNCTION 19

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 19;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(scanlist);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sends only the 1-based index that UpdateScanList also uses as preset Id.
        /// </summary>
        public void ScanListPointRemove(short index)
        {
            // FUNCTION 5 SUBFUNCTION 20

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 20;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(index);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sends only the index; the resulting motion shows up in later status lines.
        /// </summary>
        public void ScanListPointGoTo(short index)
        {
            // FUNCTION 5 SUBFUNCTION 21

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 21;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(index);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sends only the index. No position values are passed, so whatever the point is given is
        /// taken on the device side.
        /// </summary>
        public void ScanListPointCurrentValuesSet(short index)
        {
            // FUNCTION 5 SUBFUNCTION 22

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 22;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(index);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sends only the index; compare ScanListPointRemove, a different subfunction with the same
        /// single-short layout.
        /// </summary>
        public void ScanListPointClear(short index)
        {
            // FUNCTION 5 SUBFUNCTION 23

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 23;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(index);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sends the two indices in argument order.
        /// </summary>
        public void ScanListPointSwap(short index1, short index2)
        {
            // FUNCTION 5 SUBFUNCTION 24

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 24;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(index1);
            txMessage.AddParameter(index2);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sends index then name; UpdateScanList reads names back per index with
        /// ScanListPointNameGet.
        /// </summary>
        public void ScanListPointNameSet(short index, string name)
        {
            // FUNCTION 5 SUBFUNCTION 25

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 25;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(index);
            txMessage.AddParameter(name);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Returns the name from reply index 0. UpdateScanList calls this for every index and, when
        /// it throws SDKException, records an empty name instead of aborting the refresh.
        /// </summary>
        public void ScanListPointNameGet(short index, ref string name)
        {
            // FUNCTION 5 SUBFUNCTION 26

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 26;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(index);

            rxMessage.AddParameter(name);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            name = (string)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sends index then a short dwell time.
        /// </summary>
        public void ScanListPointDwellingTimeSet(short index, short dwellingtimeseconds)
        {
            // FUNCTION 5 SUBFUNCTION 27

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 27;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(index);
            txMessage.AddParameter(dwellingtimeseconds);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sends index then a float speed.
        /// </summary>
        public void ScanListPointSpeedSet(short index, float speed)
        {
            // FUNCTION 5 SUBFUNCTION 28

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 28;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(index);
            txMessage.AddParameter(speed);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// One short applied to all points, with no index parameter.
        /// </summary>
        public void ScanListAllPointsDwellingTimeSet(short idwellingtimeseconds)
        {
            // FUNCTION 5 SUBFUNCTION 29

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 29;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(idwellingtimeseconds);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// One float applied to all points, with no index parameter.
        /// </summary>
        public void ScanListAllPointsSpeedSet(float speed)
        {
            // FUNCTION 5 SUBFUNCTION 30

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 30;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(speed);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Same nine-parameter layout as ScanListPointSet, with zoom and focus percentages in place
        /// of fov and focus.
        /// </summary>
        public void ScanListPointZoomFocusPctgSet(short index, float azimuth, float elevation, float zoom_pctg, float focus_pctg, short autofocus, short time, float speed, short active)
        {
            // FUNCTION 5 SUBFUNCTION 31

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 31;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(index);
            txMessage.AddParameter(azimuth);
            txMessage.AddParameter(elevation);
            txMessage.AddParameter(zoom_pctg);
            txMessage.AddParameter(focus_pctg);
            txMessage.AddParameter(autofocus);
            txMessage.AddParameter(time);
            txMessage.AddParameter(speed);
            txMessage.AddParameter(active);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Returns eight outputs at reply indices 0 to 7; unlike ScanListPointGet, this reply has
        /// no exists flag.
        /// </summary>
        public void ScanListPointZoomFocusPctgGet(short index, ref float azimuth, ref float elevation, ref float zoom_pctg, ref float focus_pctg, ref short autofocus, ref short time, ref float speed, ref short active)
        {
            // FUNCTION 5 SUBFUNCTION 32

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 32;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(index);

            rxMessage.AddParameter(azimuth);
            rxMessage.AddParameter(elevation);
            rxMessage.AddParameter(zoom_pctg);
            rxMessage.AddParameter(focus_pctg);
            rxMessage.AddParameter(autofocus);
            rxMessage.AddParameter(time);
            rxMessage.AddParameter(speed);
            rxMessage.AddParameter(active);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            azimuth = (float)rxMessage.Parameters[0];
            elevation = (float)rxMessage.Parameters[1];
            zoom_pctg = (float)rxMessage.Parameters[2];
            focus_pctg = (float)rxMessage.Parameters[3];
            autofocus = (short)rxMessage.Parameters[4];
            time = (short)rxMessage.Parameters[5];
            speed = (float)rxMessage.Parameters[6];
            active = (short)rxMessage.Parameters[7];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Returns all names as one string from reply index 0, without splitting; UpdateScanList
        /// uses the per-index query instead.
        /// </summary>
        public void ScanListAllPointsNameGet(ref string names)
        {
            // FUNCTION 5 SUBFUNCTION 33

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 5;
            txMessage.SubFunction = 33;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(names);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            names = (string)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Returns one short from reply index 0.
        /// </summary>
        public void VideoSwitchEnabledGet(ref short enabled)
        {
            // FUNCTION 6 SUBFUNCTION 1

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 6;
            txMessage.SubFunction = 1;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(enabled);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            enabled = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sends one short mode; TrackModeGet reads it back and TrackModeToggle changes it without
        /// an argument.
        /// </summary>
        public void TrackModeSet(short mode)
        {
            // FUNCTION 7 SUBFUNCTION 1

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 7;
            txMessage.SubFunction = 1;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Sends the sensor id string, then the track id as a short. The status line reports
        /// TrackDeviceSensorId as text and TrackId as an int, so only track ids within the short
        /// range can be engaged here.
        /// </summary>
        public void TrackEngageSet(string radarid, short trackid)
        {
            // FUNCTION 7 SUBFUNCTION 2

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 7;
            txMessage.SubFunction = 2;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(radarid);
            txMessage.AddParameter(trackid);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Returns the mode from reply index 0; no cached property is updated.
        /// </summary>
        public void TrackModeGet(ref short mode)
        {
            // FUNCTION 7 SUBFUNCTION 3

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 7;
            txMessage.SubFunction = 3;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            mode = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function TrackModeToggle
        public void TrackModeToggle()
        {
            // FUNCTION 7 SUBFUNCTION 4

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless; no state is returned.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 7;
            txMessage.SubFunction = 4;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sends one short flag; the Get and Toggle commands for the same setting follow.
        /// </summary>
        public void RadarTrackNMEAModeSet(short enabled)
        {
            // FUNCTION 7 SUBFUNCTION 5

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 7;
            txMessage.SubFunction = 5;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(enabled);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Returns the flag from reply index 0.
        /// </summary>
        public void RadarTrackNMEAModeGet(ref short enabled)
        {
            // FUNCTION 7 SUBFUNCTION 6

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 7;
            txMessage.SubFunction = 6;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(enabled);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            enabled = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function RadarTrackNMEAModeToggle
        public void RadarTrackNMEAModeToggle()
        {
            // FUNCTION 7 SUBFUNCTION 7

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless toggle of the setting above.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 7;
            txMessage.SubFunction = 7;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sends one short flag; the status line reports a related value in field 28, which feeds
        /// RadarCursor.
        /// </summary>
        public void RadarTrackNMEACursorSet(short enabled)
        {
            // FUNCTION 7 SUBFUNCTION 8

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 7;
            txMessage.SubFunction = 8;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(enabled);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Returns the flag from reply index 0, independent of the cached RadarCursor property.
        /// </summary>
        public void RadarTrackNMEACursorGet(ref short enabled)
        {
            // FUNCTION 7 SUBFUNCTION 9

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 7;
            txMessage.SubFunction = 9;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(enabled);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            enabled = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function RadarTrackNMEACursorToggle
        public void RadarTrackNMEACursorToggle()
        {
            // FUNCTION 7 SUBFUNCTION 10

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless toggle; RadarCursor reflects it only after a later status line with at
            // least 29 fields.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 7;
            txMessage.SubFunction = 10;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sends one short flag; the status line reports a related value in field 29, which feeds
        /// RadarWaypoint.
        /// </summary>
        public void RadarTrackNMEAWaypointSet(short enabled)
        {
            // FUNCTION 7 SUBFUNCTION 11

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 7;
            txMessage.SubFunction = 11;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(enabled);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Returns the flag from reply index 0, independent of RadarWaypoint.
        /// </summary>
        public void RadarTrackNMEAWaypointGet(ref short enabled)
        {
            // FUNCTION 7 SUBFUNCTION 12

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 7;
            txMessage.SubFunction = 12;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(enabled);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            enabled = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function RadarTrackNMEAWaypointToggle
        public void RadarTrackNMEAWaypointToggle()
        {
            // FUNCTION 7 SUBFUNCTION 13

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless toggle; RadarWaypoint follows only through later status lines.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 7;
            txMessage.SubFunction = 13;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sends one short flag; the status line reports a related value in field 30, which feeds
        /// RadarTracks.
        /// </summary>
        public void RadarTrackNMEATracksSet(short enabled)
        {
            // FUNCTION 7 SUBFUNCTION 14

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 7;
            txMessage.SubFunction = 14;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(enabled);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Returns the flag from reply index 0, independent of RadarTracks.
        /// </summary>
        public void RadarTrackNMEATracksGet(ref short enabled)
        {
            // FUNCTION 7 SUBFUNCTION 15

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 7;
            txMessage.SubFunction = 15;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(enabled);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            enabled = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function RadarTrackNMEATracksToggle
        public void RadarTrackNMEATracksToggle()
        {
            // FUNCTION 7 SUBFUNCTION 16

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless toggle; RadarTracks follows only through later status lines.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 7;
            txMessage.SubFunction = 16;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function RadarTrackDwellingTimeSet
        public void RadarTrackDwellingTimeSet(short dwelling_time)
        {
            // FUNCTION 7 SUBFUNCTION 17

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends one short dwell time.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 7;
            txMessage.SubFunction = 17;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(dwelling_time);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Returns the dwell time from reply index 0.
        /// </summary>
        public void RadarTrackDwellingTimeGet(ref short dwelling_time)
        {
            // FUNCTION 7 SUBFUNCTION 18

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 7;
            txMessage.SubFunction = 18;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(dwelling_time);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            dwelling_time = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function RadarTrackingAlgorithmSet
        public void RadarTrackingAlgorithmSet(short algorithm)
        {
            // FUNCTION 7 SUBFUNCTION 19

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends one short algorithm selector, passed through unchecked.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 7;
            txMessage.SubFunction = 19;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(algorithm);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function RadarTrackingAlgorithmGet
        public void RadarTrackingAlgorithmGet(ref short algorithm)
        {
            // FUNCTION 7 SUBFUNCTION 20

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns the selector from reply index 0.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 7;
            txMessage.SubFunction = 20;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(algorithm);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            algorithm = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function SubsystemOn
        public void SubsystemOn()
        {
            // FUNCTION 8 SUBFUNCTION 1

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless command waiting with a 1500 margin, the margin used by all four
            // subsystem power commands.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 8;
            txMessage.SubFunction = 1;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 1500);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function SubsystemOff
        public void SubsystemOff()
        {
            // FUNCTION 8 SUBFUNCTION 2

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless counterpart of SubsystemOn, with the same 1500 margin.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 8;
            txMessage.SubFunction = 2;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 1500);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function SubsystemPowerGet
        public void SubsystemPowerGet(ref short power)
        {
            // FUNCTION 8 SUBFUNCTION 3

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns one short from reply index 0, using the 1500 margin.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 8;
            txMessage.SubFunction = 3;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(power);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 1500);

            power = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function SendHome
        public void SendHome()
        {
            // FUNCTION 8 SUBFUNCTION 4

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless, with a 1000 margin; the status line reports a related value in field
            // 31, which feeds HomeStatus.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 8;
            txMessage.SubFunction = 4;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 1000);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function SetHome
        public void SetHome()
        {
            // FUNCTION 8 SUBFUNCTION 5

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless, with a 1000 margin; SetHomeAzimuthElevation instead sends explicit
            // angles.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 8;
            txMessage.SubFunction = 5;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 1000);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function SubsystemPowerSet
        public void SubsystemPowerSet(short power)
        {
            // FUNCTION 8 SUBFUNCTION 6

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends one short power value with the 1500 margin; SubsystemOn and SubsystemOff are
            // argument-free alternatives.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 8;
            txMessage.SubFunction = 6;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(power);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 1500);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function SetHomeAzimuthElevation
        public void SetHomeAzimuthElevation(float azimuth, float elevation)
        {
            // FUNCTION 8 SUBFUNCTION 7

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends azimuth then elevation as floats with a 1000 margin; HomeAzimuthElevationGet
            // returns them in that order.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 8;
            txMessage.SubFunction = 7;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(azimuth);
            txMessage.AddParameter(elevation);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 1000);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function ParkSet
        public void ParkSet()
        {
            // FUNCTION 8 SUBFUNCTION 8

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless, with a 1000 margin; compare Park, which uses the 400 margin.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 8;
            txMessage.SubFunction = 8;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 1000);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function ParkAzimuthElevationSet
        public void ParkAzimuthElevationSet(float azimuth, float elevation)
        {
            // FUNCTION 8 SUBFUNCTION 9

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends azimuth then elevation as floats with a 1000 margin.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 8;
            txMessage.SubFunction = 9;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(azimuth);
            txMessage.AddParameter(elevation);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 1000);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function UpSideDownSet
        public void UpSideDownSet(short enable)
        {
            // FUNCTION 8 SUBFUNCTION 10

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends one short flag with a 1000 margin; UpSideDownGet reads it back.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 8;
            txMessage.SubFunction = 10;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(enable);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 1000);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function UpSideDownGet
        public void UpSideDownGet(ref short enable)
        {
            // FUNCTION 8 SUBFUNCTION 11

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns the flag from reply index 0.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 8;
            txMessage.SubFunction = 11;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(enable);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 1000);

            enable = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function HighTorqueSet
        public void HighTorqueSet(short enable)
        {
            // FUNCTION 8 SUBFUNCTION 12

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends one short flag with a 1000 margin.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 8;
            txMessage.SubFunction = 12;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(enable);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 1000);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function HighTorqueGet
        public void HighTorqueGet(ref short enable)
        {
            // FUNCTION 8 SUBFUNCTION 13

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns the flag from reply index 0.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 8;
            txMessage.SubFunction = 13;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(enable);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 1000);

            enable = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function MotorActiveStandbySet
        public void MotorActiveStandbySet(short enable)
        {
            // FUNCTION 8 SUBFUNCTION 14

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends one short flag with a 1000 margin.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 8;
            txMessage.SubFunction = 14;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(enable);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 1000);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function MotorActiveStandbyGet
        public void MotorActiveStandbyGet(ref short enable)
        {
            // FUNCTION 8 SUBFUNCTION 15

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns the flag from reply index 0.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 8;
            txMessage.SubFunction = 15;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(enable);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 1000);

            enable = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function HomeGeoAzimuthElevationGet
        public void HomeGeoAzimuthElevationGet(ref float azimuth, ref float elevation)
        {
            // FUNCTION 8 SUBFUNCTION 16

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns the geo-referenced home position, azimuth at index 0 and elevation at index
            // 1.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 8;
            txMessage.SubFunction = 16;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(azimuth);
            rxMessage.AddParameter(elevation);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 1000);

            azimuth = (float)rxMessage.Parameters[0];
            elevation = (float)rxMessage.Parameters[1];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function HomeAzimuthElevationGet
        public void HomeAzimuthElevationGet(ref float azimuth, ref float elevation)
        {
            // FUNCTION 8 SUBFUNCTION 17

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Same layout as HomeGeoAzimuthElevationGet under its own subfunction, returning the
            // angles stored by SetHomeAzimuthElevation.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 8;
            txMessage.SubFunction = 17;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(azimuth);
            rxMessage.AddParameter(elevation);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 1000);

            azimuth = (float)rxMessage.Parameters[0];
            elevation = (float)rxMessage.Parameters[1];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function UpSideDownToggle
        public void UpSideDownToggle()
        {
            // FUNCTION 8 SUBFUNCTION 18

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless toggle with a 1000 margin; UpSideDownGet reads back the result.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 8;
            txMessage.SubFunction = 18;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 1000);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function HeadingHoldModeSet
        public void HeadingHoldModeSet(short mode)
        {
            // FUNCTION 9 SUBFUNCTION 1

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends one short mode, back to the standard 400 margin.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 9;
            txMessage.SubFunction = 1;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function HeadingHoldModeGet
        public void HeadingHoldModeGet(ref short mode)
        {
            // FUNCTION 9 SUBFUNCTION 2

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns the mode from reply index 0.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 9;
            txMessage.SubFunction = 2;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            mode = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroNullModeSet
        public void GyroNullModeSet(short mode)
        {
            // FUNCTION 9 SUBFUNCTION 3

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends one short mode.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 9;
            txMessage.SubFunction = 3;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroNullModeGet
        public void GyroNullModeGet(ref short mode)
        {
            // FUNCTION 9 SUBFUNCTION 4

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns the mode from reply index 0.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 9;
            txMessage.SubFunction = 4;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            mode = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationCalibrationAxisZSet
        public void GyroStabilizationCalibrationAxisZSet(float bias_calibration)
        {
            // FUNCTION 9 SUBFUNCTION 5

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends one float value for the Z axis; the X-axis version is a separate subfunction.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 9;
            txMessage.SubFunction = 5;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(bias_calibration);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationCalibrationAxisZGet
        public void GyroStabilizationCalibrationAxisZGet(ref float bias_calibration)
        {
            // FUNCTION 9 SUBFUNCTION 6

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns the Z-axis float from reply index 0.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 9;
            txMessage.SubFunction = 6;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(bias_calibration);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            bias_calibration = (float)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationCalibrationAxisXSet
        public void GyroStabilizationCalibrationAxisXSet(float bias_calibration)
        {
            // FUNCTION 9 SUBFUNCTION 7

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends one float value for the X axis.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 9;
            txMessage.SubFunction = 7;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(bias_calibration);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationCalibrationAxisXGet
        public void GyroStabilizationCalibrationAxisXGet(ref float bias_calibration)
        {
            // FUNCTION 9 SUBFUNCTION 8

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns the X-axis float from reply index 0.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 9;
            txMessage.SubFunction = 8;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(bias_calibration);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            bias_calibration = (float)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationCompensationSet
        public void GyroStabilizationCompensationSet(short auto_compensation)
        {
            // FUNCTION 9 SUBFUNCTION 9

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends one short flag.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 9;
            txMessage.SubFunction = 9;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(auto_compensation);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationCompensationGet
        public void GyroStabilizationCompensationGet(ref short auto_compensation)
        {
            // FUNCTION 9 SUBFUNCTION 10

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns the flag from reply index 0.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 9;
            txMessage.SubFunction = 10;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(auto_compensation);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            auto_compensation = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationConfigPresetSet
        public void GyroStabilizationConfigPresetSet(short preset)
        {
            // FUNCTION 9 SUBFUNCTION 11

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends one short preset number.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 9;
            txMessage.SubFunction = 11;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(preset);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationConfigPresetGet
        public void GyroStabilizationConfigPresetGet(ref short preset)
        {
            // FUNCTION 9 SUBFUNCTION 12

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns the preset from reply index 0.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 9;
            txMessage.SubFunction = 12;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(preset);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            preset = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationConfigPresetToggle
        public void GyroStabilizationConfigPresetToggle()
        {
            // FUNCTION 9 SUBFUNCTION 13

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless; GyroStabilizationConfigPresetGet reads back the result.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 9;
            txMessage.SubFunction = 13;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationSet
        public void GyroStabilizationSet(short status)
        {
            // FUNCTION 10 SUBFUNCTION 1

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends one short status. GyrostabilizationEnabled follows only through status field
            // 20, not through this call.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 10;
            txMessage.SubFunction = 1;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(status);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationGet
        public void GyroStabilizationGet(ref short status)
        {
            // FUNCTION 10 SUBFUNCTION 2

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns the status from reply index 0 without updating GyrostabilizationEnabled.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 10;
            txMessage.SubFunction = 2;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(status);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            status = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function AzimuthGyroStabilizationSet
        public void AzimuthGyroStabilizationSet(short status)
        {
            // FUNCTION 10 SUBFUNCTION 3

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends one short status for the azimuth axis only.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 10;
            txMessage.SubFunction = 3;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(status);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function AzimuthGyroStabilizationGet
        public void AzimuthGyroStabilizationGet(ref short status)
        {
            // FUNCTION 10 SUBFUNCTION 4

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns the azimuth-only status from reply index 0.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 10;
            txMessage.SubFunction = 4;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(status);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            status = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function AzimuthGyroStabilizationToggle
        public void AzimuthGyroStabilizationToggle()
        {
            // FUNCTION 10 SUBFUNCTION 5

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless toggle of the azimuth-only setting.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 10;
            txMessage.SubFunction = 5;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationToggle
        public void GyroStabilizationToggle()
        {
            // FUNCTION 10 SUBFUNCTION 6

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless toggle of the setting written by GyroStabilizationSet.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 10;
            txMessage.SubFunction = 6;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationPointSet
        public void GyroStabilizationPointSet(short status)
        {
            // FUNCTION 10 SUBFUNCTION 7

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends one short status.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 10;
            txMessage.SubFunction = 7;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(status);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationPointGet
        public void GyroStabilizationPointGet(ref short status)
        {
            // FUNCTION 10 SUBFUNCTION 8

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns the status from reply index 0.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 10;
            txMessage.SubFunction = 8;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(status);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            status = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationPointToggle
        public void GyroStabilizationPointToggle()
        {
            // FUNCTION 10 SUBFUNCTION 9

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless toggle of the point setting.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 10;
            txMessage.SubFunction = 9;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationStartupModeSet
        public void GyroStabilizationStartupModeSet(short mode)
        {
            // FUNCTION 10 SUBFUNCTION 10

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends one short mode; the three startup settings, mode, tilt and point, each have
            // their own Set, Get and Toggle.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 10;
            txMessage.SubFunction = 10;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationStartupModeGet
        public void GyroStabilizationStartupModeGet(ref short mode)
        {
            // FUNCTION 10 SUBFUNCTION 11

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns the startup mode from reply index 0.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 10;
            txMessage.SubFunction = 11;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            mode = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationStartupModeToggle
        public void GyroStabilizationStartupModeToggle()
        {
            // FUNCTION 10 SUBFUNCTION 12

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless toggle of the startup mode.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 10;
            txMessage.SubFunction = 12;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationStartupTiltSet
        public void GyroStabilizationStartupTiltSet(short stab)
        {
            // FUNCTION 10 SUBFUNCTION 13

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends one short value.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 10;
            txMessage.SubFunction = 13;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(stab);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationStartupTiltGet
        public void GyroStabilizationStartupTiltGet(ref short stab)
        {
            // FUNCTION 10 SUBFUNCTION 14

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns the value from reply index 0.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 10;
            txMessage.SubFunction = 14;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(stab);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            stab = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationStartupTiltToggle
        public void GyroStabilizationStartupTiltToggle()
        {
            // FUNCTION 10 SUBFUNCTION 15

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless toggle of the startup tilt setting.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 10;
            txMessage.SubFunction = 15;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationStartupPointSet
        public void GyroStabilizationStartupPointSet(short point)
        {
            // FUNCTION 10 SUBFUNCTION 16

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends one short value.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 10;
            txMessage.SubFunction = 16;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(point);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationStartupPointGet
        public void GyroStabilizationStartupPointGet(ref short point)
        {
            // FUNCTION 10 SUBFUNCTION 17

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns the value from reply index 0.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 10;
            txMessage.SubFunction = 17;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(point);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            point = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function GyroStabilizationStartupPointToggle
        public void GyroStabilizationStartupPointToggle()
        {
            // FUNCTION 10 SUBFUNCTION 18

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless toggle of the startup point setting.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 10;
            txMessage.SubFunction = 18;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sends one short key code; Press and Release are separate subfunctions, so a caller using
        /// them must send the release itself.
        /// </summary>
        public void FunctionKeySend(short key)
        {
            // FUNCTION 12 SUBFUNCTION 1

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 12;
            txMessage.SubFunction = 1;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(key);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sends one short key code; nothing here sends a matching release.
        /// </summary>
        public void FunctionKeyPress(short key)
        {
            // FUNCTION 12 SUBFUNCTION 2

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 12;
            txMessage.SubFunction = 2;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(key);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Sends one short key code, to be paired with an earlier FunctionKeyPress.
        /// </summary>
        public void FunctionKeyRelease(short key)
        {
            // FUNCTION 12 SUBFUNCTION 3

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 12;
            txMessage.SubFunction = 3;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(key);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// cmd_timeout and rx_expected are sent to the device along with tx_data; the local wait
        /// stays the server Timeout plus 400 whatever cmd_timeout is. The reply text comes from
        /// index 0.
        /// </summary>
        public void RawCommandSend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
        {
            // FUNCTION 19 SUBFUNCTION 1

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 19;
            txMessage.SubFunction = 1;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(cmd_timeout);
            txMessage.AddParameter(rx_expected);
            txMessage.AddParameter(tx_data);

            rxMessage.AddParameter(rx_data);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            rx_data = (string)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Same parameter layout and reply handling as RawCommandSend under its own subfunction;
        /// tx_data is passed through with no conversion in this method.
        /// </summary>
        public void RawCommandASCIISend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
        {
            // FUNCTION 19 SUBFUNCTION 2

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 19;
            txMessage.SubFunction = 2;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(cmd_timeout);
            txMessage.AddParameter(rx_expected);
            txMessage.AddParameter(tx_data);

            rxMessage.AddParameter(rx_data);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            rx_data = (string)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Queries health over TCP; the inherited Health member is updated only by status lines,
        /// from field 2.
        /// </summary>
        public void HealthGet(ref short health)
        {
            // FUNCTION 20 SUBFUNCTION 1

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 20;
            txMessage.SubFunction = 1;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(health);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            health = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function BITExecute
        public void BITExecute()
        {
            // FUNCTION 21 SUBFUNCTION 1

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless; the outcome is read with BITResult or LongBITResult.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 21;
            txMessage.SubFunction = 1;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function BITAbort
        public void BITAbort()
        {
            // FUNCTION 21 SUBFUNCTION 2

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Parameterless counterpart of BITExecute.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 21;
            txMessage.SubFunction = 2;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function BITResult
        public void BITResult(ref short bit_result)
        {
            // FUNCTION 21 SUBFUNCTION 3

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Returns a short result from reply index 0; the cached LastBITResult comes from
            // status field 3 instead.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 21;
            txMessage.SubFunction = 3;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(bit_result);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            bit_result = (short)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Returns one string from reply index 0.
        /// </summary>
        public void LastNMEAGet(ref string lastnmea)
        {
            // FUNCTION 21 SUBFUNCTION 4

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 21;
            txMessage.SubFunction = 4;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(lastnmea);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            lastnmea = (string)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Returns the result as one string from reply index 0, with a 3000 margin, the largest
        /// wait allowed by any command in this class.
        /// </summary>
        public void LongBITResult(ref string bitresult)
        {
            // FUNCTION 21 SUBFUNCTION 5

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 21;
            txMessage.SubFunction = 5;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(bitresult);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 3000);

            bitresult = (string)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Returns one string from reply index 0.
        /// </summary>
        public void DeviceVersionGet(ref string rx_data)
        {
            // FUNCTION 21 SUBFUNCTION 6

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 21;
            txMessage.SubFunction = 6;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(rx_data);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            rx_data = (string)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Returns one string from reply index 0, under a separate subfunction from
        /// DeviceVersionGet.
        /// </summary>
        public void DeviceInfoGet(ref string rx_data)
        {
            // FUNCTION 21 SUBFUNCTION 7

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 21;
            txMessage.SubFunction = 7;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(rx_data);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            rx_data = (string)rxMessage.Parameters[0];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function ExpertModeSet
        public void ExpertModeSet(short onoff, short type, short etx, short erx)
        {
            // FUNCTION 22 SUBFUNCTION 1

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Sends four shorts in the order onoff, type, etx, erx; ExpertModeGet returns them in
            // the same order.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 22;
            txMessage.SubFunction = 1;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(onoff);
            txMessage.AddParameter(type);
            txMessage.AddParameter(etx);
            txMessage.AddParameter(erx);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        //Function ExpertModeGet
        public void ExpertModeGet(ref short onoff, ref short type, ref short etx, ref short erx)
        {
            // FUNCTION 22 SUBFUNCTION 2

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            // Outputs map to reply indices 0 to 3 in the order onoff, type, etx, erx.
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 22;
            txMessage.SubFunction = 2;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;

            rxMessage.AddParameter(onoff);
            rxMessage.AddParameter(type);
            rxMessage.AddParameter(etx);
            rxMessage.AddParameter(erx);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            onoff = (short)rxMessage.Parameters[0];
            type = (short)rxMessage.Parameters[1];
            etx = (short)rxMessage.Parameters[2];
            erx = (short)rxMessage.Parameters[3];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Sends counttx, timeoutrx and datatx, and reads the received count and data from reply
        /// indices 0 and 1. counttx is not checked against the length of datatx here.
        /// </summary>
        public void ExpertDataWrite(short counttx, short timeoutrx, string datatx, ref short countrx, ref string datarx)
        {
            // FUNCTION 22 SUBFUNCTION 3

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 22;
            txMessage.SubFunction = 3;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(counttx);
            txMessage.AddParameter(timeoutrx);
            txMessage.AddParameter(datatx);

            rxMessage.AddParameter(countrx);
            rxMessage.AddParameter(datarx);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            countrx = (short)rxMessage.Parameters[0];
            datarx = (string)rxMessage.Parameters[1];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }



        /// <summary>
        /// Sends only timeoutrx and returns the count and data from reply indices 0 and 1, like
        /// ExpertDataWrite.
        /// </summary>
        public void ExpertDataRead(short timeoutrx, ref short countrx, ref string datarx)
        {
            // FUNCTION 22 SUBFUNCTION 4

            VALVOBEX.Nexus.SDK.Message txMessage = new Message();
            VALVOBEX.Nexus.SDK.Message rxMessage = new Message();
            txMessage.Function = 22;
            txMessage.SubFunction = 4;
            txMessage.DeviceType = 1;
            txMessage.DeviceId = Id;
            txMessage.AddParameter(timeoutrx);

            rxMessage.AddParameter(countrx);
            rxMessage.AddParameter(datarx);

            SDK.SendCommand(this.server.TCPSocket, txMessage, ref rxMessage, this.server.Timeout + 400);

            countrx = (short)rxMessage.Parameters[0];
            datarx = (string)rxMessage.Parameters[1];

            if (rxMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(rxMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        #endregion  Public Methods

        #region Private Methods
        /// <summary>
        /// Rebuilds the scan list by querying camera type, list mode and every preset index from 1
        /// to 128, then publishes the result and raises ScanListChanged and DeviceChanged. The
        /// thread-pool state argument is ignored. Everything runs on the calling pool thread, and
        /// the lock makes refreshes queued back to back run one after another rather than
        /// interleaving their commands.
        /// </summary>
        private void UpdateScanList(object o)
        {
            // Reused as the out slot for the camera, the mode and each preset's exists flag, so it
            // must be read right after each call that fills it.
            short temp = PT.NONE;

            // A fresh preset is created for each index and cleared at the end of the pass; reusing
            // one object would add the same instance 128 times.
            ScanListPreset preset = null;
            ScanList newScanList = null;
            string name = string.Empty;

            float azimuth = 0.0f;
            float elevation = 0.0f;

            double latitude = 0.0d;
            double longitude = 0.0d;
            float utmx = 0.0f;
            float utmy = 0.0f;
            float altitude = 0.0f;

            float fov = 0.0f;
            float focus = 0.0F;
            short autofocus = 0;
            short timeInSeconds = 0;
            float speed = 0;
            short active = 0;
            byte utmzonenumber = 0;
            byte utmzoneletter = 0;

            // Any exception leaves the loop at the index being queried, and newScanList holds the
            // presets added before that index.
            try
            {
                // Locks the PT instance itself, so any other code that locks this object also
                // waits for a refresh to finish.
                lock (this)
                {
                    if (newScanList == null)
                    {
                        newScanList = new ScanList();
                    }

                    if (newScanList.ScanListPresets == null)
                    {
                        newScanList.ScanListPresets = new List<ScanListPreset>();
                    }

                    // Starts from an empty list and a zero count, so the totals always reflect
                    // this pass only.
                    newScanList.ScanListPresets.Clear();
                    newScanList.TotalPresets = 0;


                    // Camera and mode are queried first; the mode decides which per-preset query
                    // the loop uses.
                    this.ScanListCameraGet(ref temp);
                    newScanList.CameraType = temp;

                    ScanListModeGet(ref temp);
                    newScanList.Mode = temp;

                    // Each pass issues one point query in mode 0 and two otherwise, plus a name
                    // query, so a full refresh costs 2 initial requests plus 256 or 384 more.
                    for (short i = 1; i <= PT.MAXIMUM_SCAN_LIST_PRESETS; i++)
                    {
                        if (preset == null)
                        {
                            preset = new ScanListPreset();
                        }

                        // Mode 0 uses the angle query; other modes use the LLH query and then the
                        // UTM query. The UTM reply overwrites altitude, fov, focus, autofocus,
                        // time, speed, active and the exists flag, so for those fields the preset
                        // keeps the UTM values.
                        if (newScanList.Mode == 0)
                        {
                            ScanListPointGet(i, ref azimuth, ref elevation, ref fov, ref focus, ref autofocus, ref timeInSeconds, ref speed, ref active, ref temp);
                            preset.Azimuth = azimuth;
                            preset.Elevation = elevation;
                            preset.FOV = fov;
                            preset.Focus = focus;
                            // Only the value 1 maps to true for autofocus, active and exists; 2 or
                            // -1 give false.
                            preset.Autofocus = (autofocus == 1);
                            preset.Time = timeInSeconds;
                            preset.Speed = speed;
                            preset.Active = (active == 1);
                            preset.Exists = (temp == 1);
                        }
                        else
                        {
                            ScanListPointLLHGet(i, ref latitude, ref longitude, ref altitude, ref fov, ref focus, ref autofocus, ref timeInSeconds, ref speed, ref active, ref temp);
                            ScanListPointUTMGet(i, ref utmzonenumber, ref utmzoneletter, ref utmx, ref utmy, ref altitude, ref fov, ref focus, ref autofocus, ref timeInSeconds, ref speed, ref active, ref temp);
                            preset.Latitude = latitude;
                            preset.Longitude = longitude;
                            preset.Altitude = altitude;
                            preset.UTMZoneNumber = utmzonenumber;
                            preset.UTMZoneLetter = utmzoneletter;
                            preset.UTMX = utmx;
                            preset.UTMY = utmy;
                            preset.FOV = fov;
                            preset.Focus = focus;
                            preset.Autofocus = (autofocus == 1);
                            preset.Time = timeInSeconds;
                            preset.Speed = speed;
                            preset.Active = (active == 1);
                            preset.Exists = (temp == 1);
                        }

                        // Name failures are isolated per index: an SDKException blanks that name
                        // only, while any other exception type still reaches the outer handler.
                        try
                        {
                            this.ScanListPointNameGet(i, ref name);
                            preset.Name = name;
                        }
                        catch (SDKException)
                        {
                            preset.Name = string.Empty;
                        }

                        // TotalPresets counts only existing points, while ScanListPresets gets one
                        // entry per index; if only indices 1, 2 and 5 exist, a successful refresh
                        // has TotalPresets 3 and 128 entries.
                        if (preset.Exists)
                        {
                            newScanList.TotalPresets++;
                        }

                        // Preset ids are the 1-based indices used in the queries, so they can be
                        // passed straight back to the index-taking scan-list commands.
                        preset.Id = i;

                        newScanList.ScanListPresets.Add(preset);
                        preset = null;
                    }
                }
            }
            catch (Exception e)
            {
                // Device is busy (probably doing a scan list thing): keep what was read so far.
                if (!(e is SDKException && ((SDKException)e).ErrorCode == 614))
                {
                    // For any failure other than SDKException 614, the partial list is discarded
                    // and CurrentScanList becomes null below.
                    newScanList = null;

                    // Clearing the stored timestamp makes the next status line with a timestamp
                    // field register a change, because Split never yields null, so the refresh is
                    // retried then.
                    this.scanListTimestamp = null;
                }
            }

            // Written to the field, not through the setter, so no CurrentScanList property event
            // is raised, and null is published after a discarded refresh.
            this.currentScanList = newScanList;

            // Both handlers run on the pool thread, and their exceptions are swallowed because an
            // unhandled exception on a thread-pool thread terminates the process; both events fire
            // even when the list is null.
            try
            {
                this.OnScanListChanged();
            }
            catch { }

            try
            {
                this.OnDeviceChanged();
            }
            catch { }
        }

        #endregion  Private Methods

        #region Events and Event Handlers

        /// <summary>
        /// Raised from the pool thread at the end of every refresh, whether it succeeded or not, so
        /// subscribers that touch UI must marshal back themselves.
        /// </summary>
        public event EventHandler ScanListChanged;

        /// <summary>
        /// Invokes subscribers with empty EventArgs; handlers read the new list from
        /// CurrentScanList.
        /// </summary>
        protected virtual void OnScanListChanged()
        {
            // The delegate is copied to a local so that an unsubscribe racing between the null
            // check and the call cannot cause a NullReferenceException.
            var changed = this.ScanListChanged;

            if (changed != null)
            {
                changed(this, new EventArgs());
            }
        }

        #endregion  Events and Event Handlers

        #region Member Variables
        /// <summary>
        /// Dereferenced by every command for TCPSocket and Timeout, so a null server makes every
        /// command throw NullReferenceException.
        /// </summary>
        Server server;
        short mode;
        float absoluteAzimuth;
        float absoluteElevation;
        float georeferencedAzimuth;
        float georeferencedElevation;
        float azimuthSpeed;
        float elevationSpeed;
        float maxAzimuthSpeed;
        float maxAzimuthAcceleration;
        float maxElevationSpeed;
        float maxElevationAcceleration;
        short scanListCurrentPoint;
        int scanListCurrentTime;
        /// <summary>
        /// Null until a status line with at least 19 fields arrives.
        /// </summary>
        string trackDeviceSensorId;
        int trackId;
        bool gyrostabilizationEnabled;
        bool aimingSensorEnabled;
        /// <summary>
        /// Null until a status line with at least 23 fields arrives.
        /// </summary>
        string aimingSensorIPAddress;
        ushort aimingSensorPort;
        /// <summary>
        /// The raw text of status field 24; it starts as null, so the first line long enough to
        /// carry it always triggers a scan-list refresh.
        /// </summary>
        string scanListTimestamp;
        int scanListTimeLeft;
        /// <summary>
        /// Set to NONE by the constructor through the property; the other short status fields start
        /// at 0.
        /// </summary>
        short scanListPaused;
        short panStabilization;
        short radarCursor;
        short radarWaypoint;
        short radarTracks;
        short homeStatus;
        /// <summary>
        /// Null until the first refresh finishes and again after a refresh that failed with any
        /// error other than code 614.
        /// </summary>
        ScanList currentScanList;
        #endregion  Member Variables
    }
}
