using System;

// The namespace VALVOBEX.Nexus.SDK gives access to all publicly accessible namespaces
namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// A UAV class provides all the controls and data from a ground controlled 
    /// unmanned aerial vehicle (UAV).
    /// </summary>
    public class UAV : Device
    {
        // Declare a constantstring for each public property.
        public const string PROPERTY_NAME_SERVER = "Server";
        public const string PROPERTY_NAME_SERIAL_NUMBER = "SerialNumber";
        public const string PROPERTY_NAME_ALARMS_INT = "AlarmsInt";
        public const string PROPERTY_NAME_PERCENTAGE = "Percentage";
        public const string PROPERTY_NAME_CPU = "CPU";
        public const string PROPERTY_NAME_TOTAL_TIME = "TotalTime";
        public const string PROPERTY_NAME_MISSION_TIME = "MissionTime";
        public const string PROPERTY_NAME_FLIGHT_TIME = "FlightTime";
        public const string PROPERTY_NAME_BINGO_TIME = "BingoTime";
        public const string PROPERTY_NAME_V = "V";
        public const string PROPERTY_NAME_AUTOPILOT_TEMPERATURE = "AutopilotTemperature";
        public const string PROPERTY_NAME_EB = "Eb";
        public const string PROPERTY_NAME_AB = "Ab";
        public const string PROPERTY_NAME_OB = "Ob";
        public const string PROPERTY_NAME_DTC = "DTC";
        public const string PROPERTY_NAME_DAP = "DAp";
        public const string PROPERTY_NAME_LATITUDE = "Latitude";
        public const string PROPERTY_NAME_LONGITUDE = "Longitude";
        public const string PROPERTY_NAME_ALTITUDE = "Altitude";
        public const string PROPERTY_NAME_VT = "Vt";
        public const string PROPERTY_NAME_IAS = "IAS";
        public const string PROPERTY_NAME_TAS = "TAS";
        public const string PROPERTY_NAME_DISTANCE = "Distance";
        public const string PROPERTY_NAME_WIND = "Wind";
        public const string PROPERTY_NAME_AUTOPILOT_MODE = "AutopilotMode";
        public const string PROPERTY_NAME_MODE = "Mode";
        public const string PROPERTY_NAME_AIM_MODE = "AimMode";
        public const string PROPERTY_NAME_PAN_ANGLE_GROUND = "PanAngleGround";
        public const string PROPERTY_NAME_TILT_ANGLE_GROUND = "TiltAngleGround";
        public const string PROPERTY_NAME_AIM_LATITUDE = "AimLatitude";
        public const string PROPERTY_NAME_AIM_LONGITUDE = "AimLongitude";
        public const string PROPERTY_NAME_AIM_ALTITUDE = "AimAltitude";
        public const string PROPERTY_NAME_WHERETO_INDEX = "WheretoIndex";
        public const string PROPERTY_NAME_PAN_ANGLE_AIR = "PanAngleAir";
        public const string PROPERTY_NAME_TILT_ANGLE_AIR = "TiltAngleAir";
        public const string PROPERTY_NAME_ZOOM = "Zoom";
        public const string PROPERTY_NAME_TRACK_MODE = "TrackMode";
        public const string PROPERTY_NAME_TRACK_PAN = "TrackPan";
        public const string PROPERTY_NAME_TRACK_TILT = "TrackTilt";
        public const string PROPERTY_NAME_MULTIPLE_ENABLED = "MultipleEnabled";
        public const string PROPERTY_NAME_MULTIPLE_ACTIVE = "MultipleActive";

        /// <summary>
        /// Specifies the number of ',' delimited value that are expected. Update if data fields are added
        /// </summary>
        private const short EXPECTED_FIELDS = 62;

        /// <summary>
        /// Device type code of a UAV
        /// </summary>
        private const byte DEVICE_TYPE_UAV = 17;

        /// <summary>
        /// Function codes of the commands sent to the server
        /// </summary>
        private const byte FUNCTION_UAV = 1;
        private const byte FUNCTION_CONTROL = 2;
        private const byte FUNCTION_NAVIGATION = 3;
        private const byte FUNCTION_AIM = 4;
        private const byte FUNCTION_SERVO = 6;
        private const byte FUNCTION_HEALTH = 20;
        private const byte FUNCTION_BIT = 21;

        /// <summary>
        /// Server control associated to this UAV
        /// </summary>
        private Server server;

        /// <summary>
        /// The serial number for this UAV
        /// </summary>
        private int serialNumber;

        /// <summary>
        /// Combination of alarms currently being set
        /// </summary>
        private int alarmsInt;

        /// <summary>
        /// Fuel remaining percentage
        /// </summary>
        private int percentage;

        private int cpu;

        /// <summary>
        /// Total time the UAV has been powered on (1/10th hr)
        /// </summary>
        private int totalTime;

        /// <summary>
        /// Total mission elapsed time
        /// </summary>
        private int missionTime;

        /// <summary>
        /// Total flight elapsed time
        /// </summary>
        private int flightTime;

        /// <summary>
        /// Bingo time
        /// </summary>
        private int bingoTime;

        /// <summary>
        /// Battery voltage
        /// </summary>
        private int[] v;

        /// <summary>
        /// Autopilot temperature
        /// </summary>
        private int autopilotTemperature;

        /// <summary>
        /// Body referenced angular accelerations
        /// </summary>
        private float[] eb;

        /// <summary>
        /// Body referenced accelerations
        /// </summary>
        private float[] ab;

        /// <summary>
        /// Angular rates
        /// </summary>
        private float[] ob;

        /// <summary>
        /// Body referenced actual control surface
        /// </summary>
        private float[] dtc;

        /// <summary>
        /// Aero-surface control surface angles
        /// </summary>
        private float[] dAp;

        /// <summary>
        /// WGS-84 latitude
        /// </summary>
        private float latitude;

        /// <summary>
        /// WGS-84 longitude
        /// </summary>
        private float longitude;

        /// <summary>
        /// WGS-84 altitude
        /// </summary>
        private float altitude;

        /// <summary>
        /// Velocity elements
        /// </summary>
        private float[] vt;

        /// <summary>
        /// Indicated airspeed
        /// </summary>
        private float ias;

        /// <summary>
        /// True airspeed
        /// </summary>
        private float tas;

        /// <summary>
        /// Distance flown
        /// </summary>
        private float distance;

        /// <summary>
        /// Wind in North-east DOWN coordinates 
        /// </summary>
        private float[] wind;

        /// <summary>
        /// Autopilot modes
        /// </summary>
        private int autopilotMode;

        /// <summary>
        /// Operational modes
        /// </summary>
        private int mode;

        /// <summary>
        /// Aimpoint type
        /// </summary>
        private int aimMode;

        /// <summary>
        /// Ground referenced pan angle 
        /// </summary>
        private float panAngleGround;

        /// <summary>
        /// Ground referenced tilt angle 
        /// </summary>
        private float tiltAngleGround;

        /// <summary>
        /// WGS-84 latitude GEO position
        /// </summary>
        private float aimLatitude;

        /// <summary>
        /// WGS-84 longitude GEO position
        /// </summary>
        private float aimLongitude;

        /// <summary>
        /// MSL altitude GEO position
        /// </summary>
        private float aimAltitude;

        /// <summary>
        /// Current WHERETO waypoint being flown by the air vehicle
        /// </summary>
        private float wheretoIndex;

        /// <summary>
        /// Air referenced pan angle
        /// </summary>
        private float panAngleAir;

        /// <summary>
        /// Air referenced tilt angle
        /// </summary>
        private float tiltAngleAir;

        /// <summary>
        /// Zoom value
        /// </summary>
        private float zoom;

        /// <summary>
        /// Track mode
        /// </summary>
        private float trackMode;

        /// <summary>
        /// track x destination
        /// </summary>
        private float trackPan;

        /// <summary>
        /// track Y destination
        /// </summary>
        private float trackTilt;

        /// <summary>
        /// Multiple enable mode
        /// </summary>
        private int multipleEnabled;

        /// <summary>
        /// Controls active in multiple component mode
        /// </summary>
        private int multipleActive;

        /// <summary>
        /// The default constructor for a UAV
        /// </summary>
        public UAV(Server associatedServer)
        {
            // The server is kept for its TCPSocket and Timeout, which every command below uses. A
            // null server fails on the first command.
            server = associatedServer;
            // The array lengths must cover the indices used by InitializeFromUDPNotification: V
            // needs 2, Eb, Ab and Ob need 3, and DTC, DAp, Vt and Wind need 4. A shorter array
            // makes the update throw IndexOutOfRangeException.
            v = new int[2];
            eb = new float[3];
            ab = new float[3];
            ob = new float[3];
            dtc = new float[4];
            dAp = new float[4];
            // This assignment goes through the Vt setter, so it raises PropertyChanged for Vt
            // during construction. The other arrays are assigned to their fields directly.
            Vt = new float[4];
            wind = new float[4];
        }

        /// <summary>
        /// The server that was used to find this UAV.
        /// </summary>
        public Server Server
        {
            get
            {
                return server;
            }
            private set
            {
                // This is a reference comparison, so assigning the same Server instance again
                // raises no event.
                if (ReferenceEquals(server, value))
                    return;

                server = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_SERVER);
            }
        }

        /// <summary>
        /// THe serial number for this UAV
        /// </summary>
        public int SerialNumber
        {
            get
            {
                return serialNumber;
            }
            set
            {
                // Listeners are notified only on a real change. Repeated notifications with the
                // same value stay silent.
                if (serialNumber == value)
                    return;

                serialNumber = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_SERIAL_NUMBER);
            }
        }

        /// <summary>
        /// Combination of alarms
        /// </summary>
        public int AlarmsInt
        {
            get
            {
                return alarmsInt;
            }
            set
            {
                if (alarmsInt == value)
                    return;

                alarmsInt = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_ALARMS_INT);
            }
        }

        /// <summary>
        /// Fuel remaining percentage
        /// </summary>
        public int Percentage
        {
            get
            {
                return percentage;
            }
            set
            {
                if (percentage == value)
                    return;

                percentage = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_PERCENTAGE);
            }
        }

        public int CPU
        {
            get
            {
                return cpu;
            }
            set
            {
                if (cpu == value)
                    return;

                cpu = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_CPU);
            }
        }

        /// <summary>
        /// Total time the UAV has been powered on (1/10th hr)
        /// </summary>
        public int TotalTime
        {
            get
            {
                return totalTime;
            }
            set
            {
                if (totalTime == value)
                    return;

                totalTime = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_TOTAL_TIME);
            }
        }

        /// <summary>
        /// Total mission elapsed time
        /// </summary>
        public int MissionTime
        {
            get
            {
                return missionTime;
            }
            set
            {
                if (missionTime == value)
                    return;

                missionTime = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_MISSION_TIME);
            }
        }

        /// <summary>
        /// Total flight elapsed time
        /// </summary>
        public int FlightTime
        {
            get
            {
                return flightTime;
            }
            set
            {
                if (flightTime == value)
                    return;

                flightTime = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_FLIGHT_TIME);
            }
        }

        /// <summary>
        /// Bingo time
        /// </summary>
        public int BingoTime
        {
            get
            {
                return bingoTime;
            }
            set
            {
                if (bingoTime == value)
                    return;

                bingoTime = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_BINGO_TIME);
            }
        }

        /// <summary>
        /// Battery voltage
        /// </summary>
        public int[] V
        {
            get
            {
                return v;
            }
            set
            {
                // This compares array references, not contents. Assigning a new array with the
                // same contents still raises the event, and changing elements of the current array
                // raises nothing.
                if (v == value)
                    return;

                v = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_V);
            }
        }

        /// <summary>
        /// Autopilot temperature
        /// </summary>
        public int AutopilotTemperature
        {
            get
            {
                return autopilotTemperature;
            }
            set
            {
                if (autopilotTemperature == value)
                    return;

                autopilotTemperature = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_AUTOPILOT_TEMPERATURE);
            }
        }

        /// <summary>
        /// Body referenced angular accelerations
        /// </summary>
        public float[] Eb
        {
            get
            {
                return eb;
            }
            set
            {
                if (eb == value)
                    return;

                eb = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_EB);
            }
        }

        /// <summary>
        /// Body referenced accelerations
        /// </summary>
        public float[] Ab
        {
            get
            {
                return ab;
            }
            set
            {
                if (ab == value)
                    return;

                ab = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_AB);
            }
        }

        /// <summary>
        /// Body angular rates
        /// </summary>
        public float[] Ob
        {
            get
            {
                return ob;
            }
            set
            {
                if (ob == value)
                    return;

                ob = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_OB);
            }
        }

        /// <summary>
        /// Body referenced actual control surface
        /// </summary>
        public float[] DTC
        {
            get
            {
                return dtc;
            }
            set
            {
                if (dtc == value)
                    return;

                dtc = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_DTC);
            }
        }

        /// <summary>
        /// Aero-surface control surface angles
        /// </summary>
        public float[] DAp
        {
            get
            {
                return dAp;
            }
            set
            {
                if (dAp == value)
                    return;

                dAp = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_DAP);
            }
        }

        /// <summary>
        /// WGS-84 latitude
        /// </summary>
        public float Latitude
        {
            get
            {
                return latitude;
            }
            set
            {
                // With float equality, NaN never equals itself. A NaN value therefore raises
                // PropertyChanged on every assignment.
                if (latitude == value)
                    return;

                latitude = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_LATITUDE);
            }
        }

        /// <summary>
        /// WGS-84 longitude
        /// </summary>
        public float Longitude
        {
            get
            {
                return longitude;
            }
            set
            {
                if (longitude == value)
                    return;

                longitude = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_LONGITUDE);
            }
        }

        /// <summary>
        /// WGS-84 altitude
        /// </summary>
        public float Altitude
        {
            get
            {
                return altitude;
            }
            set
            {
                if (altitude == value)
                    return;

                altitude = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_ALTITUDE);
            }
        }

        /// <summary>
        /// Velocity elements
        /// </summary>
        public float[] Vt
        {
            get
            {
                return vt;
            }
            set
            {
                if (vt == value)
                    return;

                vt = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_VT);
            }
        }

        /// <summary>
        /// Indicated airspeed
        /// </summary>
        public float IAS
        {
            get
            {
                return ias;
            }
            set
            {
                if (ias == value)
                    return;

                ias = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_IAS);
            }
        }

        /// <summary>
        /// True airspeed
        /// </summary>
        public float TAS
        {
            get
            {
                return tas;
            }
            set
            {
                if (tas == value)
                    return;

                tas = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_TAS);
            }
        }

        /// <summary>
        /// Distance flown
        /// </summary>
        public float Distance
        {
            get
            {
                return distance;
            }
            set
            {
                if (distance == value)
                    return;

                distance = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_DISTANCE);
            }
        }

        /// <summary>
        /// Wind in North-East-DOWN coordinates
        /// </summary>
        public float[] Wind
        {
            get
            {
                return wind;
            }
            set
            {
                if (wind == value)
                    return;

                wind = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_WIND);
            }
        }

        /// <summary>
        /// Autopilot modes
        /// </summary>
        public int AutopilotMode
        {
            get
            {
                return autopilotMode;
            }
            set
            {
                if (autopilotMode == value)
                    return;

                autopilotMode = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_AUTOPILOT_MODE);
            }
        }

        /// <summary>
        /// Operational modes
        /// </summary>
        public int Mode
        {
            get
            {
                return mode;
            }
            set
            {
                if (mode == value)
                    return;

                mode = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_MODE);
            }
        }


        /// <summary>
        /// Aimpoint type
        /// </summary>
        public int AimMode
        {
            get
            {
                return aimMode;
            }
            set
            {
                if (aimMode == value)
                    return;

                aimMode = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_AIM_MODE);
            }
        }

        /// <summary>
        /// Ground referenced pan angle
        /// </summary>
        public float PanAngleGround
        {
            get
            {
                return panAngleGround;
            }
            set
            {
                if (panAngleGround == value)
                    return;

                panAngleGround = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_PAN_ANGLE_GROUND);
            }
        }

        /// <summary>
        /// Ground referenced tilt angle
        /// </summary>
        public float TiltAngleGround
        {
            get
            {
                return tiltAngleGround;
            }
            set
            {
                if (tiltAngleGround == value)
                    return;

                tiltAngleGround = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_TILT_ANGLE_GROUND);
            }
        }

        /// <summary>
        /// WGS-84 latitude GEO position
        /// </summary>
        public float AimLatitude
        {
            get
            {
                return aimLatitude;
            }
            set
            {
                if (aimLatitude == value)
                    return;

                aimLatitude = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_AIM_LATITUDE);
            }
        }

        /// <summary>
        /// WGS-84longitude GEO position
        /// </summary>
        public float AimLongitude
        {
            get
            {
                return aimLongitude;
            }
            set
            {
                if (aimLongitude == value)
                    return;

                aimLongitude = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_AIM_LONGITUDE);
            }
        }

        /// <summary>
        /// MSL altitude GEO position
        /// </summary>
        public float AimAltitude
        {
            get
            {
                return aimAltitude;
            }
            set
            {
                if (aimAltitude == value)
                    return;

                aimAltitude = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_AIM_ALTITUDE);
            }
        }

        /// <summary>
        /// Current WHERETO waypoint being flown by the air vehicle
        /// </summary>
        public float WheretoIndex
        {
            get
            {
                return wheretoIndex;
            }
            set
            {
                if (wheretoIndex == value)
                    return;

                wheretoIndex = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_WHERETO_INDEX);
            }
        }

        /// <summary>
        /// Air referenced pan angle
        /// </summary>
        public float PanAngleAir
        {
            get
            {
                return panAngleAir;
            }
            set
            {
                if (panAngleAir == value)
                    return;

                panAngleAir = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_PAN_ANGLE_AIR);
            }
        }

        /// <summary>
        /// Air referenced tilt angle
        /// </summary>
        public float TiltAngleAir
        {
            get
            {
                return tiltAngleAir;
            }
            set
            {
                if (tiltAngleAir == value)
                    return;

                tiltAngleAir = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_TILT_ANGLE_AIR);
            }
        }

        /// <summary>
        /// Zoom value
        /// </summary>
        public float Zoom
        {
            get
            {
                return zoom;
            }
            set
            {
                if (zoom == value)
                    return;

                zoom = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_ZOOM);
            }
        }

        /// <summary>
        /// Track mode
        /// </summary>
        public float TrackMode
        {
            get
            {
                return trackMode;
            }
            set
            {
                if (trackMode == value)
                    return;

                trackMode = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_TRACK_MODE);
            }
        }

        /// <summary>
        /// track x destination
        /// </summary>
        public float TrackPan
        {
            get
            {
                return trackPan;
            }
            set
            {
                if (trackPan == value)
                    return;

                trackPan = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_TRACK_PAN);
            }
        }

        /// <summary>
        /// track Y destination
        /// </summary>
        public float TrackTilt
        {
            get
            {
                return trackTilt;
            }
            set
            {
                if (trackTilt == value)
                    return;

                trackTilt = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_TRACK_TILT);
            }
        }

        /// <summary>
        /// Multiple enable mode
        /// </summary>
        public int MultipleEnabled
        {
            get
            {
                return multipleEnabled;
            }
            set
            {
                if (multipleEnabled == value)
                    return;

                multipleEnabled = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_MULTIPLE_ENABLED);
            }
        }

        /// <summary>
        /// Controls active in multiple component mode
        /// </summary>
        public int MultipleActive
        {
            get
            {
                return multipleActive;
            }
            set
            {
                if (multipleActive == value)
                    return;

                multipleActive = value;

                // Tell the listeners (if any) that the property changed.
                OnPropertyChanged(PROPERTY_NAME_MULTIPLE_ACTIVE);
            }
        }

        /// <summary>
        /// Parse the notification from Nexus and set this instance's properties.
        /// </summary>
        protected override void InitializeFromUDPNotification(string udpNotification)
        {
            // Fields are split on ',' only. A value that itself contains a comma would shift every
            // later field.
            char[] delimiter = new char[] { ',' };

            // These locals shadow the fields of the same names. This is why the comparison below
            // uses this.v to reach the stored battery array.
            byte id;
            short health;
            short bitResult;
            int serialNumber;
            int alarmsInt;
            int percentage;
            int cpu;
            int totalTime;
            int missionTime;
            int flightTime;
            int bingoTime;
            int[] v = new int[2];
            int autopilotTemperature;
            float[] eb = new float[3];
            float[] ab = new float[3];
            float[] ob = new float[3];
            float[] dtc = new float[4];
            float[] dAp = new float[4];
            float latitude;
            float longitude;
            float altitude;
            float[] vt = new float[4];
            float ias;
            float tas;
            float distance;
            float[] wind = new float[4];
            int autopilotMode;
            int mode;
            int aimMode;
            float panAngleGround;
            float tiltAngleGround;
            float aimLatitude;
            float aimLongitude;
            float aimAltitude;
            float wheretoIndex;
            float panAngleAir;
            float tiltAngleAir;
            float zoom;
            float trackMode;
            float trackPan;
            float trackTilt;
            int multipleEnabled;
            int multipleActive;

            // While Locked is set, the notification is dropped entirely and Active keeps its
            // current value.
            if (Locked)
                return;

            // Active stays false while the update is in progress. If validation throws, Active
            // remains false, because it is set back to true only after every value has been
            // stored.
            Active = false;

            // Split the notification into its ',' delimited fields
            string[] fields = udpNotification.Split(delimiter);

            // Validate that data
            if (fields == null)
                throw new SDKException(SDKException.NDK_E_BAV_DATA_CORRUPT);
            // A notification needs at least EXPECTED_FIELDS (62) fields, indices 0 to 61, and
            // field 0 must be the UAV notification tag. Extra trailing fields are ignored. If a
            // field is added to the parse below, EXPECTED_FIELDS must stay one more than the
            // highest index read.
            if (fields.Length < EXPECTED_FIELDS || !fields[0].Equals(UDPNotificationString.UAV))
                throw new SDKException(SDKException.NDK_E_BAV_DATA_CORRUPT);

            // TryParse results are ignored. A field that is empty or unparsable yields zero (the
            // out default) instead of raising an error, so bad values arrive as 0.
            byte.TryParse(fields[1], System.Globalization.NumberStyles.Any, SDK.Culture, out id);
            short.TryParse(fields[2], System.Globalization.NumberStyles.Any, SDK.Culture, out health);
            short.TryParse(fields[3], System.Globalization.NumberStyles.Any, SDK.Culture, out bitResult);
            //field 4 not used
            int.TryParse(fields[5], System.Globalization.NumberStyles.Any, SDK.Culture, out serialNumber);
            int.TryParse(fields[6], System.Globalization.NumberStyles.Any, SDK.Culture, out alarmsInt);
            int.TryParse(fields[7], System.Globalization.NumberStyles.Any, SDK.Culture, out percentage);
            int.TryParse(fields[8], System.Globalization.NumberStyles.Any, SDK.Culture, out cpu);
            int.TryParse(fields[9], System.Globalization.NumberStyles.Any, SDK.Culture, out totalTime);
            int.TryParse(fields[10], System.Globalization.NumberStyles.Any, SDK.Culture, out missionTime);
            int.TryParse(fields[11], System.Globalization.NumberStyles.Any, SDK.Culture, out flightTime);
            int.TryParse(fields[12], System.Globalization.NumberStyles.Any, SDK.Culture, out bingoTime);
            int.TryParse(fields[13], System.Globalization.NumberStyles.Any, SDK.Culture, out v[0]);
            int.TryParse(fields[14], System.Globalization.NumberStyles.Any, SDK.Culture, out v[1]);
            int.TryParse(fields[15], System.Globalization.NumberStyles.Any, SDK.Culture, out autopilotTemperature);
            float.TryParse(fields[16], System.Globalization.NumberStyles.Any, SDK.Culture, out eb[0]);
            float.TryParse(fields[17], System.Globalization.NumberStyles.Any, SDK.Culture, out eb[1]);
            float.TryParse(fields[18], System.Globalization.NumberStyles.Any, SDK.Culture, out eb[2]);
            float.TryParse(fields[19], System.Globalization.NumberStyles.Any, SDK.Culture, out ab[0]);
            float.TryParse(fields[20], System.Globalization.NumberStyles.Any, SDK.Culture, out ab[1]);
            float.TryParse(fields[21], System.Globalization.NumberStyles.Any, SDK.Culture, out ab[2]);
            float.TryParse(fields[22], System.Globalization.NumberStyles.Any, SDK.Culture, out ob[0]);
            float.TryParse(fields[23], System.Globalization.NumberStyles.Any, SDK.Culture, out ob[1]);
            float.TryParse(fields[24], System.Globalization.NumberStyles.Any, SDK.Culture, out ob[2]);
            float.TryParse(fields[25], System.Globalization.NumberStyles.Any, SDK.Culture, out dtc[0]);
            float.TryParse(fields[26], System.Globalization.NumberStyles.Any, SDK.Culture, out dtc[1]);
            float.TryParse(fields[27], System.Globalization.NumberStyles.Any, SDK.Culture, out dtc[2]);
            float.TryParse(fields[28], System.Globalization.NumberStyles.Any, SDK.Culture, out dtc[3]);
            float.TryParse(fields[29], System.Globalization.NumberStyles.Any, SDK.Culture, out dAp[0]);
            float.TryParse(fields[30], System.Globalization.NumberStyles.Any, SDK.Culture, out dAp[1]);
            float.TryParse(fields[31], System.Globalization.NumberStyles.Any, SDK.Culture, out dAp[2]);
            float.TryParse(fields[32], System.Globalization.NumberStyles.Any, SDK.Culture, out dAp[3]);
            float.TryParse(fields[33], System.Globalization.NumberStyles.Any, SDK.Culture, out latitude);
            float.TryParse(fields[34], System.Globalization.NumberStyles.Any, SDK.Culture, out longitude);
            float.TryParse(fields[35], System.Globalization.NumberStyles.Any, SDK.Culture, out altitude);
            // Fields 36 to 38 fill Vt indices 1 to 3. Index 0 is never set from a notification,
            // and the same holds for Wind and fields 42 to 44.
            float.TryParse(fields[36], System.Globalization.NumberStyles.Any, SDK.Culture, out vt[1]);
            float.TryParse(fields[37], System.Globalization.NumberStyles.Any, SDK.Culture, out vt[2]);
            float.TryParse(fields[38], System.Globalization.NumberStyles.Any, SDK.Culture, out vt[3]);
            float.TryParse(fields[39], System.Globalization.NumberStyles.Any, SDK.Culture, out ias);
            float.TryParse(fields[40], System.Globalization.NumberStyles.Any, SDK.Culture, out tas);
            float.TryParse(fields[41], System.Globalization.NumberStyles.Any, SDK.Culture, out distance);
            float.TryParse(fields[42], System.Globalization.NumberStyles.Any, SDK.Culture, out wind[1]);
            float.TryParse(fields[43], System.Globalization.NumberStyles.Any, SDK.Culture, out wind[2]);
            float.TryParse(fields[44], System.Globalization.NumberStyles.Any, SDK.Culture, out wind[3]);
            int.TryParse(fields[45], System.Globalization.NumberStyles.Any, SDK.Culture, out autopilotMode);
            int.TryParse(fields[46], System.Globalization.NumberStyles.Any, SDK.Culture, out mode);
            int.TryParse(fields[47], System.Globalization.NumberStyles.Any, SDK.Culture, out aimMode);
            float.TryParse(fields[48], System.Globalization.NumberStyles.Any, SDK.Culture, out panAngleGround);
            float.TryParse(fields[49], System.Globalization.NumberStyles.Any, SDK.Culture, out tiltAngleGround);
            float.TryParse(fields[50], System.Globalization.NumberStyles.Any, SDK.Culture, out aimLatitude);
            float.TryParse(fields[51], System.Globalization.NumberStyles.Any, SDK.Culture, out aimLongitude);
            float.TryParse(fields[52], System.Globalization.NumberStyles.Any, SDK.Culture, out aimAltitude);
            float.TryParse(fields[53], System.Globalization.NumberStyles.Any, SDK.Culture, out wheretoIndex);
            float.TryParse(fields[54], System.Globalization.NumberStyles.Any, SDK.Culture, out panAngleAir);
            float.TryParse(fields[55], System.Globalization.NumberStyles.Any, SDK.Culture, out tiltAngleAir);
            float.TryParse(fields[56], System.Globalization.NumberStyles.Any, SDK.Culture, out zoom);
            float.TryParse(fields[57], System.Globalization.NumberStyles.Any, SDK.Culture, out trackMode);
            float.TryParse(fields[58], System.Globalization.NumberStyles.Any, SDK.Culture, out trackPan);
            float.TryParse(fields[59], System.Globalization.NumberStyles.Any, SDK.Culture, out trackTilt);
            int.TryParse(fields[60], System.Globalization.NumberStyles.Any, SDK.Culture, out multipleEnabled);
            int.TryParse(fields[61], System.Globalization.NumberStyles.Any, SDK.Culture, out multipleActive);

            // This must be computed before the assignments below, because those assignments
            // overwrite the stored values it compares against. Array elements are compared one by
            // one because the array setters compare only references.
            bool notify = (Id != id || Health != health || LastBITResult != bitResult
                || SerialNumber != serialNumber || AlarmsInt != alarmsInt || Percentage != percentage
                || CPU != cpu || TotalTime != totalTime || MissionTime != missionTime
                || FlightTime != flightTime || BingoTime != bingoTime || V[0] != v[0]
                || this.v[1] != v[1] || AutopilotTemperature != autopilotTemperature || Eb[0] != eb[0]
                || Eb[1] != eb[1] || Eb[2] != eb[2] || Ab[0] != ab[0] || Ab[1] != ab[1]
                || Ab[2] != ab[2] || Ob[0] != ob[0] || Ob[1] != ob[1] || Ob[2] != ob[2]
                || DTC[0] != dtc[0] || DTC[1] != dtc[1] || DTC[2] != dtc[2] || DTC[3] != dtc[3]
                || DAp[0] != dAp[0] || DAp[1] != dAp[1] || DAp[2] != dAp[2] || DAp[3] != dAp[3] ||
                Latitude != latitude || Longitude != longitude || Altitude != altitude ||
                Vt[1] != vt[1] || Vt[2] != vt[2] || Vt[3] != vt[3] || IAS != ias || TAS != tas ||
                Distance != distance || Wind[1] != wind[1] || Wind[2] != wind[2] || Wind[3] != wind[3] ||
                AutopilotMode != autopilotMode || Mode != mode || AimMode != aimMode ||
                PanAngleGround != panAngleGround || TiltAngleGround != tiltAngleGround ||
                AimLatitude != aimLatitude || AimLongitude != aimLongitude || AimAltitude != aimAltitude ||
                WheretoIndex != wheretoIndex || PanAngleAir != panAngleAir || TiltAngleAir != tiltAngleAir ||
                Zoom != zoom || TrackMode != trackMode || TrackPan != trackPan || TrackTilt != trackTilt ||
                MultipleEnabled != multipleEnabled || MultipleActive != multipleActive);
                    
            this.Id = id;
            this.Health = health;
            this.LastBITResult = bitResult;
            this.SerialNumber = serialNumber;
            this.AlarmsInt = alarmsInt;
            this.Percentage = percentage;
            this.CPU = cpu;
            this.TotalTime = totalTime;
            this.MissionTime = missionTime;
            this.FlightTime = flightTime;
            this.BingoTime = bingoTime;
            // Array elements are written in place, so the V, Eb, Ab, Ob, DTC, DAp, Vt and Wind
            // setters never run and no PropertyChanged is raised for them. Only OnDeviceChanged
            // reports their changes.
            this.V[0] = v[0];
            this.V[1] = v[1];
            this.AutopilotTemperature = autopilotTemperature;
            this.Eb[0] = eb[0];
            this.Eb[1] = eb[1];
            this.Eb[2] = eb[2];
            this.Ab[0] = ab[0];
            this.Ab[1] = ab[1];
            this.Ab[2] = ab[2];
            this.Ob[0] = ob[0];
            this.Ob[1] = ob[1];
            this.Ob[2] = ob[2];
            this.DTC[0] = dtc[0];
            this.DTC[1] = dtc[1];
            this.DTC[2] = dtc[2];
            this.DTC[3] = dtc[3];
            this.DAp[0] = dAp[0];
            this.DAp[1] = dAp[1];
            this.DAp[2] = dAp[2];
            this.DAp[3] = dAp[3];
            this.Latitude = latitude;
            this.Longitude = longitude;
            this.Altitude = altitude;
            this.Vt[1] = vt[1];
            this.Vt[2] = vt[2];
            this.Vt[3] = vt[3];
            this.IAS = ias;
            this.TAS = tas;
            this.Distance = distance;
            this.Wind[1] = wind[1];
            this.Wind[2] = wind[2];
            this.Wind[3] = wind[3];
            this.AutopilotMode = autopilotMode;
            this.Mode = mode;
            this.AimMode = aimMode;
            this.PanAngleGround = panAngleGround;
            this.TiltAngleGround = tiltAngleGround;
            this.AimLatitude = aimLatitude;
            this.AimLongitude = aimLongitude;
            this.AimAltitude = aimAltitude;
            this.WheretoIndex = wheretoIndex;
            this.PanAngleAir = panAngleAir;
            this.TiltAngleAir = tiltAngleAir;
            this.Zoom = zoom;
            this.TrackMode = trackMode;
            this.TrackPan = trackPan;
            this.TrackTilt = trackTilt;
            this.MultipleEnabled = multipleEnabled;
            this.MultipleActive = multipleActive;

            // One OnDeviceChanged call covers the whole notification. It fires only if some parsed
            // value differs from what was held before.
            if (notify)
                this.OnDeviceChanged();

            Active = true;
        }

        /// <summary>
        /// If damage to airframe, then vehicle is grounded and all active control modes are deactivated.
        /// </summary>
        public void Idle()
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_UAV;
            // Sub-function codes are numbered within each function code. Here idle is 1 under
            // FUNCTION_UAV.
            cmd.SubFunction = 1;//idle
            cmd.DeviceType = DEVICE_TYPE_UAV;
            // Every command is addressed to this UAV's Id, which is set by the telemetry
            // notifications. Until the first notification arrives, it holds whatever default
            // Device gives.
            cmd.DeviceId = this.Id;

            // The reply wait is the server timeout plus 400 ms. The same margin is used by every
            // command here except LongBITResult.
            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }

        /// <summary>
        /// Each timer is explicitly enabled, disabled and configured for operation
        /// </summary>
        /// <param name="idx">timer (1..2)</param>
        /// <param name="time">timer preset (1/10th hr)</param>
		public void SetTime(byte idx, int time)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_UAV;
            cmd.SubFunction = 2;//set timer
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;
            // Parameters are sent in the order they are added, and the server reads them by
            // position. Here that order is the timer index first, then the preset time.
            cmd.AddParameter(idx);
            cmd.AddParameter(time);

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }
		
        /// <summary>
        /// This mode allows battle damage assessment by killing all radio communication.
        /// All computers continue to function and all actuators and sensors continue to function.
        /// </summary>
        /// <param name="onoff">Comms:  off = 0, on =1</param>
        public void CommsOnOff(short onoff)			/* set comms off/on	*/
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_UAV;
            cmd.SubFunction = 3;//comms
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;
            // The value is sent as a short, 0 for off and 1 for on. Nothing here restricts it to
            // those two values.
            cmd.AddParameter(onoff);		/* comms  */

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }
        
        /// <summary>
        /// Clear alarms
        /// </summary>
		public void ClearAlarms()
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_UAV;
            cmd.SubFunction = 4;//clear alarms
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }

        /// <summary>
        /// DTC control surface deflection commands
        /// </summary>
        /// <param name="dtc0">0-2: right, left, trim  3: speed select</param>
        /// <param name="dtc1">0-1: elevator up, elevator down</param>
        /// <param name="dtc2">0-1: rudder right, rudder left</param>
        /// <param name="dtc3">0: 4000 rpm, 1: 6000 rpm</param>
        public void Control(float dtc0, float dtc1, float dtc2, float dtc3)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_CONTROL;
            cmd.SubFunction = 1;//DTC control
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;
            // The four deflection values are sent in order dtc0 to dtc3. Swapping two AddParameter
            // calls changes which surface each value drives.
            cmd.AddParameter(dtc0);
            cmd.AddParameter(dtc1);
            cmd.AddParameter(dtc2);
            cmd.AddParameter(dtc3);

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }
        
        /// <summary>
        /// Query for the UAV navigation data
        /// </summary>
        /// <param name="latitude">WGS-84 latitude</param>
        /// <param name="longitude">WGS-84 longitude</param>
        /// <param name="altitude">WGS-84 altitude</param>
        /// <param name="vt0">0: N/D velocity,</param>
        /// <param name="vt1">1: E/D velocity,</param>
        /// <param name="vt2">2: U/D velocity,</param>
        /// <param name="mode">navigation mode</param>
        public void Situation(ref double latitude, ref double longitude, ref float altitude, ref float vt0, ref float vt1, ref float vt2, ref byte mode)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_CONTROL;
            cmd.SubFunction = 2;//navigation-simulation data
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;
            // The response is primed with one parameter per expected reply value, in reply order,
            // using the caller's current values. The reads below depend on this order and on these
            // types.
            rsp.AddParameter(latitude);
            rsp.AddParameter(longitude);
            rsp.AddParameter(altitude);
            rsp.AddParameter(vt0);
            rsp.AddParameter(vt1);
            rsp.AddParameter(vt2);
            rsp.AddParameter(mode);

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);

            // response
            latitude = (double)(rsp.Parameters[0]);
            longitude = (double)(rsp.Parameters[1]);
            altitude = (float)(rsp.Parameters[2]);
            vt0 = (float)(rsp.Parameters[3]);
            vt1 = (float)(rsp.Parameters[4]);
            vt2 = (float)(rsp.Parameters[5]);
            mode = (byte)(rsp.Parameters[6]);

            // Check for errors reported by the server.
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }

        /// <summary>
        /// Add a Waypoint in the WHERETO list identified by index number.  
        /// </summary>
        /// <param name="n">waypoint number</param>
        /// <param name="latitude">WGS-84 latitude</param>
        /// <param name="longitude">WGS-84 longitude</param>
        /// <param name="altitude">WGS-84 altitude</param>
        /// <param name="active">0 = non-active waypoint, 1 = active waypoint</param>
        public void WaypointSet(byte n, double latitude, double longitude, float altitude, byte active)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_NAVIGATION;
            cmd.SubFunction = 1;//set waypoint
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;
            // The order is waypoint number, latitude, longitude, altitude, active flag. Latitude
            // and longitude are sent as double and altitude as float.
            cmd.AddParameter(n);
            cmd.AddParameter(latitude);
            cmd.AddParameter(longitude);
            cmd.AddParameter(altitude);
            cmd.AddParameter(active);

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }

        /// <summary>
        /// Retrieve a Waypoint in the WHERETO list identified by index number.
        /// </summary>
        /// <param name="n">waypoint number</param>
        /// <param name="latitude">WGS-84 latitude</param>
        /// <param name="longitude">WGS-84 longitude</param>
        /// <param name="altitude">WGS-84 altitude</param>
        /// <param name="active">0 = non-active waypoint, 1 = active waypoint</param>
		public void WaypointGet(byte index, ref byte n, ref double latitude, ref double longitude, ref float altitude, ref byte active)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_NAVIGATION;
            cmd.SubFunction = 2;//get waypoint
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;
            // Only the index is sent. The reply returns the waypoint number as a separate value in
            // n.
            cmd.AddParameter(index);      //index

            //response
            rsp.AddParameter(n);
            rsp.AddParameter(latitude);
            rsp.AddParameter(longitude);
            rsp.AddParameter(altitude);
            rsp.AddParameter(active);	

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);

            //response
            n = (byte)(rsp.Parameters[0]);
            latitude = (double)(rsp.Parameters[1]);
            longitude = (double)(rsp.Parameters[2]);
            altitude = (float)(rsp.Parameters[3]);
            active = (byte)(rsp.Parameters[4]);	

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }

        /// <summary>
        /// Issue a GO-TO command to a WHERETO waypoint
        /// </summary>
        /// <param name="n">waypoint number</param>
        public void WaypointGoTo(byte n)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_NAVIGATION;
            cmd.SubFunction = 3;//goto waypoint
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(n);

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }

        /// <summary>
        /// Query a WHERETO waypoint
        /// </summary>
        /// <param name="n">waypoint number</param>
        /// <param name="latitude">WGS-84 latitude</param>
        /// <param name="longitude">WGS-84 longitude</param>
        /// <param name="altitude">WGS-84 altitude</param>
        public void WaypointWhereTo(ref byte n, ref double latitude, ref double longitude, ref float altitude)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_NAVIGATION;
            cmd.SubFunction = 4;//query waypoint
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;
            // The query sends no parameters. The ref arguments serve only to prime the reply's
            // slots and types.
            rsp.AddParameter(n);
            rsp.AddParameter(latitude);
            rsp.AddParameter(longitude);
            rsp.AddParameter(altitude);

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);

            n = (byte)(rsp.Parameters[0]);
            latitude = (double)(rsp.Parameters[1]);
            longitude = (double)(rsp.Parameters[2]);
            altitude = (float)(rsp.Parameters[3]);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }

        /// <summary>
        /// Set runway parameters
        /// </summary>
        /// <param name="latitude">WGS-84 latitude</param>
        /// <param name="longitude">WGS-84 longitude</param>
        /// <param name="altitude">WGS-84 altitude</param>
        /// <param name="heading">heading</param>
        public void RunwaySet(double latitude, double longitude, float altitude, float heading)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_NAVIGATION;
            cmd.SubFunction = 5;//set runway
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(latitude);
            cmd.AddParameter(longitude);
            cmd.AddParameter(altitude);
            cmd.AddParameter(heading);

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }

        /// <summary>
        /// Get runway parameters
        /// </summary>
        /// <param name="latitude">WGS-84 latitude</param>
        /// <param name="longitude">WGS-84 longitude</param>
        /// <param name="altitude">WGS-84 altitude</param>
        /// <param name="heading">heading</param>
		public void RunwayGet(ref double latitude, ref double longitude, ref float altitude, ref float heading) 
		{	
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_NAVIGATION;
            cmd.SubFunction = 6;//get runway
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;

            // The reply order is latitude, longitude, altitude, heading.
            rsp.AddParameter(latitude);
            rsp.AddParameter(longitude);
            rsp.AddParameter(altitude);
            rsp.AddParameter(heading);

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);

            latitude = (double)(rsp.Parameters[0]);
            longitude = (double)(rsp.Parameters[1]);
            altitude = (float)(rsp.Parameters[2]);
            heading = (float)(rsp.Parameters[3]);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));	
		}

        /// <summary>
        /// Set airspeed
        /// </summary>
        /// <param name="ias">indicated airspeed</param>
        public void IASSet(double ias)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_NAVIGATION;
            cmd.SubFunction = 7;//set ias
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;
            // IAS is sent as a double here, while telemetry holds it as a float.
            cmd.AddParameter(ias);

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }

        /// <summary>
        /// Set altitude
        /// </summary>
        /// <param name="altitude">WGS-84 altitude</param>
        public void AltitudeSet(float altitude)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_NAVIGATION;
            cmd.SubFunction = 8;//set altitude
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(altitude);

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }

        /// <summary>
        /// Set direction
        /// </summary>
        /// <param name="bearing">direction towards</param>
        public void BearingSet(float bearing)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_NAVIGATION;
            cmd.SubFunction = 9;//set bearing
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(bearing);

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }

        /// <summary>
        /// Get direction
        /// </summary>
		public void DirectionGet(ref double ias, ref float altitude, ref float bearing)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_NAVIGATION;
            cmd.SubFunction = 10;//get direction
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;
            // The reply order is IAS as a double, altitude, then bearing.
            rsp.AddParameter(ias);
            rsp.AddParameter(altitude);
            rsp.AddParameter(bearing);

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);

            // response
            ias = (double)(rsp.Parameters[0]);
            altitude = (float)(rsp.Parameters[1]);
            bearing = (float)(rsp.Parameters[2]);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }

        /// <summary>
        /// Set mode
        /// </summary>
        public void ModeSet(byte mode)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_NAVIGATION;
            cmd.SubFunction = 11;//set mode
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(mode);

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }

        /// <summary>
        /// Get the mode
        /// </summary>
		public void ModeGet(ref byte mode)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_NAVIGATION;
            cmd.SubFunction = 12;//get mode
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;
            // The mode is primed and read back as a byte, while the telemetry Mode property is an
            // int.
            rsp.AddParameter(mode);

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);

            // response
            mode = (byte)(rsp.Parameters[0]);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }

        public void Land()
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_NAVIGATION;
            cmd.SubFunction = 13;//land
            cmd.DeviceType = DEVICE_TYPE_UAV; //device is a UAV
            cmd.DeviceId = this.Id;

            // Land takes no parameters. The server acts on the device type and device id alone.
            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400); //send command & wait for response
                                                                                   // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }

        public void ClearFlightPlan()
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_NAVIGATION;
            // ClearFlightPlan takes no parameters. The whole flight plan on the device identified
            // by Id is addressed.
            cmd.SubFunction = 14;//set clear flightplan
            cmd.DeviceType = DEVICE_TYPE_UAV; //device is a UAV
            cmd.DeviceId = this.Id;

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400); //send command & wait for response  
                                                                                   // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }

        public void TakeOff()
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_NAVIGATION;
            // TakeOff takes no parameters and is sent to the device identified by Id.
            cmd.SubFunction = 15;//take off
            cmd.DeviceType = DEVICE_TYPE_UAV; //device is a UAV
            cmd.DeviceId = this.Id;
            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400); //send command & wait for response

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }

        public void GroundReferencedAimSet(byte n, float pan, float tilt)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_AIM;  //send AIM message
            cmd.SubFunction = 1;//set gnd referenced aim
            cmd.DeviceType = DEVICE_TYPE_UAV; //device is a UAV
            cmd.DeviceId = this.Id;
            // The order is aim number, pan, tilt.
            cmd.AddParameter(n); //aim number 
            cmd.AddParameter(pan);
            cmd.AddParameter(tilt);

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400); //send command & wait for response
                                                                                   // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }

		public void GroundReferencedAimGet(byte index, ref byte n, ref float pan, ref float tilt)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_AIM;
            cmd.SubFunction = 2;//get gnd referenced aim
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;

            // Only the index is sent. The reply returns the aim number, pan and tilt.
            cmd.AddParameter(index);     //index

            //response
            rsp.AddParameter(n);
            rsp.AddParameter(pan);
            rsp.AddParameter(tilt);

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);  //send command & wait for response

            //response
            n = (byte)(rsp.Parameters[0]);
            pan = (float)(rsp.Parameters[1]);
            tilt = (float)(rsp.Parameters[2]);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }

        public void GEOAimSet(byte n, double latitude, double longitude, float altitude)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_AIM;  //send AIM message
            cmd.SubFunction = 3;//set GEO referenced aim
            cmd.DeviceType = DEVICE_TYPE_UAV; //device is a UAV
            cmd.DeviceId = this.Id;
            // The order is aim number, latitude, longitude, altitude. Latitude and longitude are
            // sent as double.
            cmd.AddParameter(n); //aim number 
            cmd.AddParameter(latitude);
            cmd.AddParameter(longitude);
            cmd.AddParameter(altitude);

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400); //send command & wait for response

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }

		public void GEOAimGet(byte index, ref byte n, ref double latitude, ref double longitude, ref float altitude)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_AIM;  //send AIM message
            cmd.SubFunction = 4;//get GEO referenced aim
            cmd.DeviceType = DEVICE_TYPE_UAV; //device is a UAV
            cmd.DeviceId = this.Id;

            // Only the index is sent. The reply returns the aim number, latitude, longitude and
            // altitude.
            cmd.AddParameter(index); //index			

            rsp.AddParameter(n);
            rsp.AddParameter(latitude);
            rsp.AddParameter(longitude);
            rsp.AddParameter(altitude);
            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);  //send command & wait for response

            //response						
            n = (byte)(rsp.Parameters[0]);
            latitude = (double)(rsp.Parameters[1]);
            longitude = (double)(rsp.Parameters[2]);
            altitude = (float)(rsp.Parameters[3]);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }

		public void ServoCalSet(byte n, int min, int ctr, int max, float rng, byte inv)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_SERVO;  //send SERVO message
            cmd.SubFunction = 1;//set servo cal
            cmd.DeviceType = DEVICE_TYPE_UAV; //device is a UAV
            cmd.DeviceId = this.Id;

            // The order is servo index, min, ctr, max, rng, inv. Min, ctr and max are ints, rng is
            // a float and inv is a byte.
            cmd.AddParameter(n); //servo calibration index
            cmd.AddParameter(min);
            cmd.AddParameter(ctr);
            cmd.AddParameter(max);
            cmd.AddParameter(rng);
            cmd.AddParameter(inv);

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400); //send command & wait for response

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }

		public void ServoCalGet(byte index, ref byte n, ref int min, ref int ctr, ref int max, ref float rng, ref byte inv)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_SERVO;
            cmd.SubFunction = 2;//get servo cal
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;

            cmd.AddParameter(index);      //servo calibration index

            //response
            rsp.AddParameter(n);
            rsp.AddParameter(min);
            rsp.AddParameter(ctr);
            rsp.AddParameter(max);
            rsp.AddParameter(rng);
            rsp.AddParameter(inv);
            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);

            n = (byte)(rsp.Parameters[0]);
            min = (int)(rsp.Parameters[1]);
            ctr = (int)(rsp.Parameters[2]);
            max = (int)(rsp.Parameters[3]);
            rng = (float)(rsp.Parameters[4]);
            inv = (byte)(rsp.Parameters[5]);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }
        /// <summary>
        /// return the bit health
        /// </summary>
        public void HealthGet(ref short health)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_HEALTH;
            cmd.SubFunction = 1;//get health
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;

            //response
            rsp.AddParameter(health);

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);  //send command & wait for response

            //response
            health = (short)(rsp.Parameters[0]);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }
        /// <summary>
        /// execute an ID Scan on the equipment(maps to GCS UAV BIT EXECUTE command)	
        /// </summary>
        public void BITExecute()
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_BIT;
            cmd.SubFunction = 1;//execute BIT
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;

            // Execution takes no parameters. The outcome is queried afterwards with BITResult or
            // LongBITResult.
            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);  //send command & wait for response

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }
        /// <summary>
        /// causes a CMODEL with the ID SCAN status set
        /// </summary>
        public void BITAbort()
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_BIT;
            cmd.SubFunction = 2;//abort BIT
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);  //send command & wait for response

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }
        /// <summary>
        /// query for the results of the ID Scan(maps to GCS UAV BIT QUERY command)
        /// </summary>
		public void BITResult(ref short bit_result)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_BIT;
            cmd.SubFunction = 3;//BIT result
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;

            //response
            rsp.AddParameter(bit_result);

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);  //send command & wait for response

            //response
            bit_result = (short)(rsp.Parameters[0]);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }
        /// <summary>
        /// return the last back NMEA sentence received
        /// </summary>
		public void LastNMEAGet(ref string lastnmea)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_BIT;
            cmd.SubFunction = 4;//get last NMEA sentence
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;

            //response
            rsp.AddParameter(lastnmea);

            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);  //send command & wait for response

            //response
            lastnmea = (string)(rsp.Parameters[0]);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }
        /// <summary>
        /// query for the results of a long BIT.
        /// returns long bit string results
        /// </summary>
		public void LongBITResult(ref string bitresult)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_BIT;
            cmd.SubFunction = 5;//long BIT result
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;

            //response
            rsp.AddParameter(bitresult);

            // The wait margin is 3000 ms instead of 400 ms, giving the long BIT result more time
            // before SendCommand times out.
            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 3000);  //send command & wait for response

            //response
            bitresult = (string)(rsp.Parameters[0]);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }
        /// <summary>
        /// query for version Information.
        /// returns version format string
        /// </summary>
		public void DeviceVersionGet(ref string rx_data)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_BIT;
            cmd.SubFunction = 6;//get device version
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;

            //response
            rsp.AddParameter(rx_data);

            // The version text is returned in rx_data, replacing whatever the caller passed in.
            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);  //send command & wait for response

            //response
            rx_data = (string)(rsp.Parameters[0]);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }
        /// <summary>
        /// query for device information from the aircraft.
        /// returns version format string
        /// </summary>
        public void DeviceInfoGet(ref string rx_data)
        {
            Message cmd = new Message();
            Message rsp = new Message();
            cmd.Function = FUNCTION_BIT;
            cmd.SubFunction = 7;//get device info
            cmd.DeviceType = DEVICE_TYPE_UAV;
            cmd.DeviceId = this.Id;

            //response
            rsp.AddParameter(rx_data);

            // The device information is returned in rx_data, replacing whatever the caller passed
            // in.
            SDK.SendCommand(server.TCPSocket, cmd, ref rsp, Server.Timeout + 400);  //send command & wait for response

            //response
            rx_data = (string)(rsp.Parameters[0]);

            // Check for errors reported by the server
            if (rsp.ReturnCode != Message.RC_OK)
                throw new SDKException((short)(rsp.ReturnCode + SDKException.BASE_NUMBER_SERVER_ERROR));
        }
    }
}
