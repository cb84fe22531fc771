/*
 * Models one GEO device reached through a Server. It keeps the device's latest position, UTM,
 * compass and inclination readings as properties that raise change notifications, and offers one
 * method per remote command. Readings arrive as comma-separated "$GEO" UDP notifications.
 * InitializeFromUDPNotification parses each one, writes every value through its property and
 * raises one device-changed event when anything differs. Each command method builds a Message from
 * a Function group, a SubFunction number, the GEO device type and this device's Id. It sends the
 * message over the server's TCP socket with SDK.SendCommand, copies any results out of the
 * response by position, and turns a non-OK return code into an SDKException.
 */
namespace VALVOBEX.Nexus.SDK
{
    using System;

    /// <summary>
    /// Holds a GEO device's last reported readings and wraps its remote command set. Id, Health,
    /// LastBITResult, Locked, Active, OnPropertyChanged and OnDeviceChanged are used here but not
    /// declared in this class, so they come from the Device base. The property setters in this
    /// class only change local state. Only the command methods talk to the device.
    /// </summary>
    public class GEO : Device
    {
        /// <summary>
        /// Property names passed to OnPropertyChanged by the matching setters below. A listener can
        /// compare the name it receives against these constants to see which reading changed. Each
        /// property raises only its own constant.
        /// </summary>
        public const string PROPERTY_NAME_SERVER                  = "Server";
        public const string PROPERTY_NAME_REFERENCE_ELLIPSOID     = "ReferenceEllipsoid";
        public const string PROPERTY_NAME_LATITUDE                = "Latitude";
        public const string PROPERTY_NAME_LONGITUDE               = "Longitude";
        public const string PROPERTY_NAME_ALTITUDE                = "Altitude";
        public const string PROPERTY_NAME_UTM_X                   = "UTMX";
        public const string PROPERTY_NAME_UTM_Y                   = "UTMY";
        public const string PROPERTY_NAME_UTM_HEIGHT              = "UTMHeight";
        public const string PROPERTY_NAME_UTM_ZONE                = "UTMZone";
        public const string PROPERTY_NAME_MAGNETIC_DEVIATION      = "MagneticDeviation";
        public const string PROPERTY_NAME_COMPASS_ERROR           = "CompassError";
        public const string PROPERTY_NAME_DELTA_AZIMUTH           = "DeltaAzimuth";
        public const string PROPERTY_NAME_ORIENTATION             = "Orientation";
        public const string PROPERTY_NAME_LONGITUDINAL_INCLINATION= "LongitudinalInclination";
        public const string PROPERTY_NAME_TRANSVERSAL_INCLINATION = "TransversalInclination";

        /// <summary>
        /// Minimum number of parts a notification must split into: the "$GEO" tag at index 0 plus
        /// indexes 1 through 18, which the parser reads. A notification with more parts is accepted
        /// and the extra parts are ignored. One with fewer parts is rejected before anything is
        /// parsed.
        /// </summary>
        private const short EXPECTED_FIELDS = 19;

       // UDP Notification
        private int referenceEllipsoid;
        /// <summary>
        /// Backing fields for the reading properties. They are written only through the setters,
        /// either directly by callers or by InitializeFromUDPNotification. Until the first
        /// notification arrives they hold their default values: zero for the numbers and null for
        /// utmZone.
        /// </summary>
        private double latitude;
        private double longitude;
        private float altitude;
        private double utmX;
        private double utmy;
        private double utmHeight;
        private string utmZone;
        private float magneticDeviation;
        private float compassError;
        private float deltaAzimuth;
        private float orientation;
        private float longitudinalInclination;
        private float transversalInclination;

        /// <summary>
        /// The server this device belongs to. Every command method reads its TCPSocket and Timeout,
        /// so all traffic for this device goes through this one connection. The constructor writes
        /// the field directly, which means the first assignment raises no Server change
        /// notification.
        /// </summary>
        private Server server;

        public Server Server
        {
            get { return server; }
            // Only code inside this class can replace the server, and the Server notification
            // fires only when the new value compares unequal to the current one. Assigning the
            // same instance raises nothing.
            private set
            {
                if (server != value)
                {
                    server = value;

                    OnPropertyChanged(GEO.PROPERTY_NAME_SERVER);
                }
            }
        }

        /// <summary>
        /// Every reading setter below follows the same rule: write the backing field and raise
        /// PropertyChanged only when the new value differs from the stored one. Because of this, a
        /// notification that repeats the previous readings produces no per-property events.
        /// </summary>
        public int ReferenceEllipsoid
        {
            get     { return referenceEllipsoid; }
            set
            {
                if (referenceEllipsoid != value)
                {
                    referenceEllipsoid = value;

                    OnPropertyChanged(GEO.PROPERTY_NAME_REFERENCE_ELLIPSOID);
                }
            }
        }

        /// <summary>
        /// Change is decided by exact floating-point comparison, so a parsed latitude that differs
        /// in its last digit still counts as a change and raises a notification.
        /// </summary>
        public double Latitude
        {
            get     { return latitude; }
            set
            {
                if (latitude != value)
                {
                    latitude = value;

                    OnPropertyChanged(GEO.PROPERTY_NAME_LATITUDE);
                }
            }
        }

        public double Longitude
        {
            get     { return longitude; }
            set
            {
                if (longitude != value)
                {
                    longitude = value;

                    OnPropertyChanged(GEO.PROPERTY_NAME_LONGITUDE);
                }
            }
        }

        /// <summary>
        /// Held as a float while latitude and longitude are doubles. The parser also reads this
        /// field as a float, so the change test compares two floats and never a rounded double
        /// against a float.
        /// </summary>
        public float Altitude           
        {
            get     { return altitude; }
            set
            {
                if (altitude != value)
                {
                    altitude = value;

                    OnPropertyChanged(GEO.PROPERTY_NAME_ALTITUDE);
                }
            }
        }

        public double UTMX
        {
            get     { return utmX; }
            set
            {
                if (utmX != value)
                {
                    utmX = value;

                    OnPropertyChanged(GEO.PROPERTY_NAME_UTM_X);
                }
            }
        }

        /// <summary>
        /// Backed by the field named utmy and announced under PROPERTY_NAME_UTM_Y. A rename must
        /// keep the getter, the comparison and the assignment all pointing at that same field.
        /// </summary>
        public double UTMY              
        {
            get     { return utmy; }
            set
            {
                if (utmy != value)
                {
                    utmy = value;

                    OnPropertyChanged(GEO.PROPERTY_NAME_UTM_Y);
                }
            }
        }

        public double UTMHeight         
        {
            get     { return utmHeight; }
            set
            {
                if (utmHeight != value)
                {
                    utmHeight = value;

                    OnPropertyChanged(GEO.PROPERTY_NAME_UTM_HEIGHT);
                }
            }
        }

        /// <summary>
        /// Strings are compared with value equality. Identical zone text raises nothing, but null
        /// and an empty string count as different values. So the first notification after
        /// construction, with utmZone still null, always raises a UTMZone change, even when field
        /// 12 is empty.
        /// </summary>
        public string UTMZone
        {
            get     { return utmZone; }
            set
            {
                if (utmZone != value)
                {
                    utmZone = value;

                    OnPropertyChanged(GEO.PROPERTY_NAME_UTM_ZONE);
                }
            }
        }

        /// <summary>
        /// The compass values below are filled from notification fields 13 to 16. Setting them here
        /// sends nothing to the device. The Compass commands further down are the only code in this
        /// class that talks to the device about these settings.
        /// </summary>
        public float MagneticDeviation  
        {
            get     { return magneticDeviation; }
            set
            {
                if (magneticDeviation != value)
                {
                    magneticDeviation = value;

                    OnPropertyChanged(GEO.PROPERTY_NAME_MAGNETIC_DEVIATION);
                }
            }
        }

        public float CompassError       
        {
            get     { return compassError; }
            set
            {
                if (compassError != value)
                {
                    compassError = value;

                    OnPropertyChanged(GEO.PROPERTY_NAME_COMPASS_ERROR);
                }
            }
        }

        public float DeltaAzimuth       
        {
            get     { return deltaAzimuth; }
            set
            {
                if (deltaAzimuth != value)
                {
                    deltaAzimuth = value;

                    OnPropertyChanged(GEO.PROPERTY_NAME_DELTA_AZIMUTH);
                }
            }
        }

        public float Orientation        
        {
            get     { return orientation; }
            set
            {
                if (orientation != value)
                {
                    orientation = value;

                    OnPropertyChanged(GEO.PROPERTY_NAME_ORIENTATION);
                }
            }
        }

        /// <summary>
        /// Filled from notification field 17, with TransversalInclination from field 18. As with
        /// the other readings, assigning it only changes the local copy and its notification.
        /// </summary>
        public float LongitudinalInclination
        {
            get     { return longitudinalInclination; }
            set
            {
                if (longitudinalInclination != value)
                {
                    longitudinalInclination = value;

                    OnPropertyChanged(GEO.PROPERTY_NAME_LONGITUDINAL_INCLINATION);
                }
            }
        }

        public float TransversalInclination
        {
            get     { return transversalInclination; }
            set
            {
                if (transversalInclination != value)
                {
                    transversalInclination = value;

                    OnPropertyChanged(GEO.PROPERTY_NAME_TRANSVERSAL_INCLINATION);
                }
            }
        }

        #region UDP Notification // <- GPS

        /// <summary>
        /// Parses one comma-separated "$GEO" notification and copies its values into Id, Health,
        /// LastBITResult and every reading property. Each setter raises its own PropertyChanged if
        /// its value changed. After that, OnDeviceChanged is raised once, and only if at least one
        /// value differed from before. A notification that fails the format checks throws
        /// SDKException with UDP_INVALID_NOTIFICATION. A locked device drops notifications without
        /// any change.
        /// </summary>
        protected override void InitializeFromUDPNotification(string udpNotification)
        {
            char[] delimiter;
            string[] fields;
            byte tmpId;
            short tmpHealth, tmpLastBITResult;
            int tmpReferenceEllipsoid;
            double tmpLatitude, tmpLongitude,
                   tmpUTMX, tmpUTMY, tmpUTMHeight;
            float tmpAltitude, tmpMagneticDeviation, tmpCompassError,
                  tmpDeltaAzimuth, tmpOrientation,
                  tmpLongitudinalInclination, tmpTransversalInclination;
            bool valuesChanged;

            // A locked device ignores the notification completely. Neither Active nor any reading
            // is touched, and no event is raised.
            if (Locked)
                return;

            // Cleared first, so the device reads as inactive while its values are only partly
            // updated. It also stays inactive if a format check below throws, because the line
            // that sets it back to true is never reached.
            Active = false;

            delimiter = new char[] { ',' };
            // A plain comma split, with no quoting and no trimming. Two commas in a row still
            // produce a field, an empty one. Surrounding spaces stay part of the field text, which
            // matters for the tag check and for the zone text in field 12.
            fields    = udpNotification.Split(delimiter);
            if (fields == null) throw new SDKException((short)SDKStatus.UDP_INVALID_NOTIFICATION);
            // Rejects anything with fewer than EXPECTED_FIELDS parts, or whose first part is not
            // exactly "$GEO" (case-sensitive, no spaces). For example, "$GEO" followed by 18
            // values joined by commas splits into 19 parts and passes. Leave out one value and 18
            // parts remain, so the method throws.
            if (fields.Length < GEO.EXPECTED_FIELDS || fields[0] != "$GEO") throw new SDKException((short)SDKStatus.UDP_INVALID_NOTIFICATION);

            // The TryParse results are discarded. A field that fails to parse leaves its temporary
            // at zero, so bad text becomes 0 instead of an error. For example, an Id field of
            // "300" overflows a byte, and the device's Id becomes 0. All numbers use
            // NumberStyles.Any with SDK.Culture, so the decimal separator and grouping follow that
            // culture.
            byte.TryParse(fields[1], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpId);
            short.TryParse(fields[2], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpHealth);
            short.TryParse(fields[3], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpLastBITResult);
            // Field 5 holds the reference ellipsoid as an integer. Fields 6 to 8 hold latitude,
            // longitude and altitude, and fields 9 to 11 hold UTM X, UTM Y and UTM height.
            // Latitude, longitude and the UTM values are parsed as doubles, altitude as a float.
            int.TryParse   (fields[5], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpReferenceEllipsoid);
            double.TryParse(fields[6], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpLatitude);
            double.TryParse(fields[7], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpLongitude);
            float.TryParse (fields[8], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpAltitude);
            double.TryParse(fields[9], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpUTMX);
            double.TryParse(fields[10], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpUTMY);
            double.TryParse(fields[11], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpUTMHeight);
            // Fields 13 to 18 are read as floats in this order: magnetic deviation, compass error,
            // delta azimuth, orientation, longitudinal inclination and transversal inclination.
            // Field 12, the UTM zone, is not parsed at all. It is used below as raw text.
            float.TryParse (fields[13], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpMagneticDeviation);
            float.TryParse (fields[14], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpCompassError);
            float.TryParse (fields[15], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpDeltaAzimuth);
            float.TryParse (fields[16], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpOrientation);
            float.TryParse(fields[17], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpLongitudinalInclination);
            float.TryParse(fields[18], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpTransversalInclination);

            // This comparison must run before the assignments below. Once the setters have stored
            // the new values, every pair would compare equal and no device change would ever be
            // reported. The zone is compared as text, so "33T" and " 33T" count as different.
            valuesChanged = this.Id                      != tmpId ||
                            this.Health                  != tmpHealth ||
                            this.LastBITResult           != tmpLastBITResult ||
                            this.ReferenceEllipsoid      != tmpReferenceEllipsoid ||
                            this.Latitude                != tmpLatitude ||
                            this.Longitude               != tmpLongitude ||
                            this.Altitude                != tmpAltitude ||
                            this.UTMX                    != tmpUTMX ||
                            this.UTMY                    != tmpUTMY ||
                            this.UTMHeight               != tmpUTMHeight ||
                            this.UTMZone                 != fields[12] ||
                            this.MagneticDeviation       != tmpMagneticDeviation ||
                            this.CompassError            != tmpCompassError ||
                            this.DeltaAzimuth            != tmpDeltaAzimuth ||
                            this.Orientation             != tmpOrientation ||
                            this.LongitudinalInclination != tmpLongitudinalInclination ||
                            this.TransversalInclination  != tmpTransversalInclination;

            // Every value goes through its property rather than its field, so each one that
            // differs raises its own PropertyChanged in this order. All of them fire before the
            // single OnDeviceChanged below.
            this.Id                      = tmpId;
            this.Health                  = tmpHealth;
            this.LastBITResult           = tmpLastBITResult;
            this.ReferenceEllipsoid      = tmpReferenceEllipsoid;
            this.Latitude                = tmpLatitude;
            this.Longitude               = tmpLongitude;
            this.Altitude                = tmpAltitude;
            this.UTMX                    = tmpUTMX;
            this.UTMY                    = tmpUTMY;
            this.UTMHeight               = tmpUTMHeight;
            this.UTMZone                 = fields[12];
            this.MagneticDeviation       = tmpMagneticDeviation;
            this.CompassError            = tmpCompassError;
            this.DeltaAzimuth            = tmpDeltaAzimuth;
            this.Orientation             = tmpOrientation;
            this.LongitudinalInclination = tmpLongitudinalInclination;
            this.TransversalInclination  = tmpTransversalInclination;

            // One summary event per notification, raised after all properties hold their new
            // values. Listeners can therefore read a consistent set of readings from inside the
            // handler.
            if (valuesChanged)
            {
                OnDeviceChanged();
            }

            // Reached only after the notification has been fully parsed and applied. Any exception
            // above leaves Active false until a later notification succeeds.
            Active = true;
        }

        #endregion UDP Notification

        #region Global commands

        /// <summary>
        /// Binds the device to the server whose socket and timeout every command uses. The field is
        /// written directly instead of through the private Server setter, so construction raises no
        /// PropertyChanged.
        /// </summary>
        public GEO(Server associatedServer)
        {
            this.server = associatedServer;                
        }

        //-------------------------------------------------------------------

        public void UTMPositionSet (byte  utm_zone_number, byte   utm_zone_letter, 
                                    int   x_utm_coordinate, int   y_utm_coordinate, short height)                      
        {               
            // Writes a UTM position with GLOBAL sub-function 1: zone number, zone letter, integer
            // X and Y coordinates and a short height, added to the command in that order.
            // Coordinates are whole units only. UTMPositionSet2 sends the same five values with
            // double coordinates and height.
            Message command, response;

            command = new Message();
            response = new Message();

            // Every command sets these four fields: the Function group, the SubFunction within it,
            // the GEO device type and this device's Id. InitializeFromUDPNotification overwrites
            // Id from field 1 of each notification, so commands go to whichever Id the latest
            // notification reported.
            command.Function  = (byte)Function.GLOBAL;    
            command.SubFunction = 1;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            command.AddParameter(utm_zone_number);
            command.AddParameter(utm_zone_letter);
            command.AddParameter(x_utm_coordinate);
            command.AddParameter(y_utm_coordinate);
            command.AddParameter(height);

            // Blocking request and reply over the server's TCP socket. The wait is the server's
            // Timeout plus the Timeout._400_MILISECONDS allowance, and the reply is written into
            // response, which is passed by ref.
            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            // A non-OK reply becomes an SDKException whose code is the device's return code plus
            // TCP_RESPONSE_ERROR, cast to short. For a device code r, the caller sees
            // TCP_RESPONSE_ERROR + r. Nothing on this object is changed by a failed set.
            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Reads back the UTM position with GLOBAL sub-function 2. Before sending, the response is
        /// filled with the caller's current ref values, in the same order and types that are read
        /// back by index after the call. The two lists must be kept in step when a field is added
        /// or moved.
        /// </summary>
        public void UTMPositionGet (ref byte  utm_zone_number, ref byte   utm_zone_letter, 
                                  ref int   x_utm_coordinate, ref int   y_utm_coordinate, ref short height)                      
        {               
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.GLOBAL;    
            command.SubFunction = 2;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            response.AddParameter(utm_zone_number);
            response.AddParameter(utm_zone_letter);
            response.AddParameter(x_utm_coordinate);
            response.AddParameter(y_utm_coordinate);
            response.AddParameter(height);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            // The ref arguments are overwritten from the response before its return code is
            // checked. So when the exception below is thrown, the caller's variables already hold
            // whatever the reply carried at indexes 0 to 4.
            utm_zone_number = (byte)response.Parameters[0];
            utm_zone_letter = (byte)response.Parameters[1];
            x_utm_coordinate = (int)response.Parameters[2];
            y_utm_coordinate = (int)response.Parameters[3];
            height = (short)response.Parameters[4];

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        //-------------------------------------------------------------------

        public void llhPositionSet (byte  latitude_degrees, byte   latitude_sign, byte   latitude_minutes, byte   latitude_seconds, short  latitude_millisecs,
                                    byte  longitude_degrees, byte  longitude_sign, byte   longitude_minutes, byte  longitude_seconds, short longitude_millisecs, short altitude)
        {               
            // Sends a latitude, longitude and altitude position as GLOBAL sub-function 3. Each
            // angle is split into degrees, a separate sign byte, minutes, seconds and
            // milliseconds, latitude first and then longitude, followed by a short altitude. For
            // example, a latitude of 40 degrees, 25 minutes, 6 seconds and 500 milliseconds goes
            // out as 40, the sign byte, 25, 6 and 500.
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.GLOBAL;    
            command.SubFunction = 3;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            // Eleven parameters in a fixed order: indexes 0 to 4 are the latitude parts, 5 to 9
            // the longitude parts and 10 the altitude. llhPositionGet reads its reply back by
            // these same indexes.
            command.AddParameter(latitude_degrees);
            command.AddParameter(latitude_sign);
            command.AddParameter(latitude_minutes);
            command.AddParameter(latitude_seconds);
            command.AddParameter(latitude_millisecs);
            command.AddParameter(longitude_degrees);
            command.AddParameter(longitude_sign);
            command.AddParameter(longitude_minutes);
            command.AddParameter(longitude_seconds);
            command.AddParameter(longitude_millisecs);
            command.AddParameter(altitude);

            // The same request and reply as the other GLOBAL setters, with the _400_MILISECONDS
            // allowance added to the server timeout.
            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Reads the eleven-value position layout with GLOBAL sub-function 4. The ref arguments are
        /// listed in the response in the order they are cast back out: latitude parts at indexes 0
        /// to 4, longitude parts at 5 to 9, altitude at 10.
        /// </summary>
        public void llhPositionGet (ref byte  latitude_degrees, ref byte   latitude_sign, ref byte   latitude_minutes, ref byte   latitude_seconds, ref short  latitude_millisecs,
                                 ref byte  longitude_degrees, ref byte  longitude_sign, ref byte   longitude_minutes, ref byte  longitude_seconds, ref short longitude_millisecs, ref short altitude)
        {               
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.GLOBAL;    
            command.SubFunction = 4;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            response.AddParameter(latitude_degrees);
            response.AddParameter(latitude_sign);
            response.AddParameter(latitude_minutes);
            response.AddParameter(latitude_seconds);
            response.AddParameter(latitude_millisecs);
            response.AddParameter(longitude_degrees);
            response.AddParameter(longitude_sign);
            response.AddParameter(longitude_minutes);
            response.AddParameter(longitude_seconds);
            response.AddParameter(longitude_millisecs);
            response.AddParameter(altitude);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            // Every result is cast to the same type as its ref argument. Degrees, sign, minutes
            // and seconds are bytes; milliseconds and altitude are shorts.
            latitude_degrees = (byte)response.Parameters[0];
            latitude_sign = (byte)response.Parameters[1];
            latitude_minutes = (byte)response.Parameters[2];
            latitude_seconds = (byte)response.Parameters[3];
            latitude_millisecs = (short)response.Parameters[4];
            longitude_degrees = (byte)response.Parameters[5];
            longitude_sign = (byte)response.Parameters[6];
            longitude_minutes = (byte)response.Parameters[7];
            longitude_seconds = (byte)response.Parameters[8];
            longitude_millisecs = (short)response.Parameters[9];
            altitude = (short)response.Parameters[10];

            // Checked only after all eleven ref arguments have been written from the reply.
            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        //-------------------------------------------------------------------

        public void GPSUTMPositionGet (ref byte  utm_zone_number, ref byte   utm_zone_letter, 
                                  ref int   x_utm_coordinate, ref int   y_utm_coordinate, ref short height, 
                                  ref short  height_error, ref byte   gps_mode, ref byte number_satellites)                      
        {               
            // Reads a GPS-based UTM fix with GLOBAL sub-function 5. It returns the five values of
            // UTMPositionGet, then the height error, GPS mode and satellite count at indexes 5 to
            // 7, eight values in all.
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.GLOBAL;    
            command.SubFunction = 5;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            response.AddParameter(utm_zone_number);
            response.AddParameter(utm_zone_letter);
            response.AddParameter(x_utm_coordinate);
            response.AddParameter(y_utm_coordinate);
            response.AddParameter(height);
            response.AddParameter(height_error);
            response.AddParameter(gps_mode);
            response.AddParameter(number_satellites);

            // Waits with the _2000_MILISECONDS allowance instead of the _400_MILISECONDS one used
            // by most other commands in this class.
            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._2000_MILISECONDS);

            utm_zone_number = (byte)response.Parameters[0];
            utm_zone_letter = (byte)response.Parameters[1];
            x_utm_coordinate = (int)response.Parameters[2];
            y_utm_coordinate = (int)response.Parameters[3];
            height = (short)response.Parameters[4];
            height_error = (short)response.Parameters[5];
            gps_mode = (byte)response.Parameters[6];
            number_satellites = (byte)response.Parameters[7];

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// GLOBAL sub-function 6 returns the llhPositionGet layout extended by height error, GPS
        /// mode and satellite count at indexes 11 to 13, fourteen values in all. Like the UTM GPS
        /// read, it uses the _2000_MILISECONDS allowance.
        /// </summary>
        public void GPSllhPositionGet (ref byte  latitude_degrees, ref byte   latitude_sign, ref byte   latitude_minutes, ref byte   latitude_seconds, ref short  latitude_millisecs,
                                 ref byte  longitude_degrees, ref byte  longitude_sign, ref byte   longitude_minutes, ref byte  longitude_seconds, ref short longitude_millisecs, ref short altitude, 
                                 ref short height_error, ref byte gps_mode, ref byte number_satellites)
        {               
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.GLOBAL;    
            command.SubFunction = 6;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            response.AddParameter(latitude_degrees);
            response.AddParameter(latitude_sign);
            response.AddParameter(latitude_minutes);
            response.AddParameter(latitude_seconds);
            response.AddParameter(latitude_millisecs);
            response.AddParameter(longitude_degrees);
            response.AddParameter(longitude_sign);
            response.AddParameter(longitude_minutes);
            response.AddParameter(longitude_seconds);
            response.AddParameter(longitude_millisecs);
            response.AddParameter(altitude);
            response.AddParameter(height_error);
            response.AddParameter(gps_mode);
            response.AddParameter(number_satellites);

            // Same longer allowance as GPSUTMPositionGet. Both GPS reads share it, while the plain
            // position reads use _400_MILISECONDS.
            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._2000_MILISECONDS);

            latitude_degrees = (byte)response.Parameters[0];
            latitude_sign = (byte)response.Parameters[1];
            latitude_minutes = (byte)response.Parameters[2];
            latitude_seconds = (byte)response.Parameters[3];
            latitude_millisecs = (short)response.Parameters[4];
            longitude_degrees = (byte)response.Parameters[5];
            longitude_sign = (byte)response.Parameters[6];
            longitude_minutes = (byte)response.Parameters[7];
            longitude_seconds = (byte)response.Parameters[8];
            longitude_millisecs = (short)response.Parameters[9];
            altitude = (short)response.Parameters[10];
            height_error = (short)response.Parameters[11];
            gps_mode = (byte)response.Parameters[12];
            number_satellites = (byte)response.Parameters[13];

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        //-------------------------------------------------------------------

        public void GPSPositionDataApply()                      
        {               
            // Sends GLOBAL sub-function 9 with no parameters, and no results are read. The only
            // outcome a caller sees is success or an SDKException built from the return code.
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.GLOBAL;    
            command.SubFunction = 9;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Sends one short mode value as GLOBAL sub-function 10. This code does not range-check
        /// mode; it passes the value through as given.
        /// </summary>
        public void GPSDataApplyModeSet(short mode)                      
        {               
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.GLOBAL;    
            command.SubFunction = 10;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            command.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Reads the mode with GLOBAL sub-function 11, which pairs with GPSDataApplyModeSet. The
        /// ref value is overwritten from index 0 before the return code is checked.
        /// </summary>
        public void GPSDataApplyModeGet(ref short mode)                      
        {               
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.GLOBAL;    
            command.SubFunction = 11;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            response.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            mode = (short)response.Parameters[0];

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Sends a whole-unit altitude as a short with GLOBAL sub-function 12. A short holds -32768
        /// to 32767, and fractions are lost. AltitudeSet2 carries the value as a double under
        /// sub-function 18.
        /// </summary>
        public void AltitudeSet(short altitude)
        {
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function    = (byte)Function.GLOBAL;    
            command.SubFunction = 12;    
            command.DeviceType  = (byte)Devices.GEO;
            command.DeviceId    = Id;                  
            command.AddParameter(altitude);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Reads the short altitude with GLOBAL sub-function 13, which pairs with AltitudeSet. The
        /// ref argument is written from index 0 before the reply code is checked.
        /// </summary>
        public void AltitudeGet(ref short altitude)                      
        {               
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.GLOBAL;    
            command.SubFunction = 13;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            response.AddParameter(altitude);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            altitude = (short)response.Parameters[0];

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }
        #endregion global commands

        #region Altitudes
        //-------------------------------------------------------------------

        public void UTMPositionSet2 (byte  utm_zone_number, byte   utm_zone_letter,
                                    double x_utm_coordinate, double y_utm_coordinate, double height)
        {
            // Double-precision form of UTMPositionSet under GLOBAL sub-function 14. It keeps
            // fractional coordinates and height; the int and short form would drop them. For
            // example, an X of 432105.75 goes out unchanged here, but must be passed as 432105 to
            // UTMPositionSet.
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function = (byte)Function.GLOBAL;
            command.SubFunction = 14;
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;
            command.AddParameter(utm_zone_number);
            command.AddParameter(utm_zone_letter);
            command.AddParameter(x_utm_coordinate);
            command.AddParameter(y_utm_coordinate);
            command.AddParameter(height);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Double-precision form of UTMPositionGet under GLOBAL sub-function 15. The last three
        /// response entries are filled with doubles, so they must be read back with double casts at
        /// indexes 2 to 4.
        /// </summary>
        public void UTMPositionGet2 (ref byte  utm_zone_number, ref byte   utm_zone_letter,
                                    ref double x_utm_coordinate, ref double y_utm_coordinate, ref double height)
        {
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function = (byte)Function.GLOBAL;
            command.SubFunction = 15;
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;
            response.AddParameter(utm_zone_number);
            response.AddParameter(utm_zone_letter);
            response.AddParameter(x_utm_coordinate);
            response.AddParameter(y_utm_coordinate);
            response.AddParameter(height);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            utm_zone_number = (byte)response.Parameters[0];
            utm_zone_letter = (byte)response.Parameters[1];
            // These casts must match the double entries placed in the response above. Changing one
            // side without the other changes the type each cast expects.
            x_utm_coordinate = (double)response.Parameters[2];
            y_utm_coordinate = (double)response.Parameters[3];
            height = (double)response.Parameters[4];

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        //-------------------------------------------------------------------

        public void llhPositionSet2 (byte  latitude_degrees, byte   latitude_sign, byte   latitude_minutes, byte latitude_seconds, short  latitude_millisecs,
                                     byte  longitude_degrees, byte  longitude_sign, byte   longitude_minutes, byte longitude_seconds, short longitude_millisecs, double altitude)
        {
            // Same eleven-parameter layout as llhPositionSet, under GLOBAL sub-function 16. The
            // only difference is the altitude, sent as a double so fractional heights survive.
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function = (byte)Function.GLOBAL;
            command.SubFunction = 16;
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;
            command.AddParameter(latitude_degrees);
            command.AddParameter(latitude_sign);
            command.AddParameter(latitude_minutes);
            command.AddParameter(latitude_seconds);
            command.AddParameter(latitude_millisecs);
            command.AddParameter(longitude_degrees);
            command.AddParameter(longitude_sign);
            command.AddParameter(longitude_minutes);
            command.AddParameter(longitude_seconds);
            command.AddParameter(longitude_millisecs);
            command.AddParameter(altitude);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }
               
        /// <summary>
        /// Reads the llhPositionSet2 layout with GLOBAL sub-function 17. The angle parts keep their
        /// byte and short types, and only the altitude at index 10 is read as a double.
        /// </summary>
        public void llhPositionGet2 (ref byte  latitude_degrees, ref byte   latitude_sign, ref byte   latitude_minutes, ref byte latitude_seconds, ref short  latitude_millisecs,
                                     ref byte  longitude_degrees, ref byte  longitude_sign, ref byte   longitude_minutes, ref byte longitude_seconds, ref short longitude_millisecs, ref double altitude)
        {
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function = (byte)Function.GLOBAL;
            command.SubFunction = 17;
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;
            response.AddParameter(latitude_degrees);
            response.AddParameter(latitude_sign);
            response.AddParameter(latitude_minutes);
            response.AddParameter(latitude_seconds);
            response.AddParameter(latitude_millisecs);
            response.AddParameter(longitude_degrees);
            response.AddParameter(longitude_sign);
            response.AddParameter(longitude_minutes);
            response.AddParameter(longitude_seconds);
            response.AddParameter(longitude_millisecs);
            response.AddParameter(altitude);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            latitude_degrees = (byte)response.Parameters[0];
            latitude_sign = (byte)response.Parameters[1];
            latitude_minutes = (byte)response.Parameters[2];
            latitude_seconds = (byte)response.Parameters[3];
            latitude_millisecs = (short)response.Parameters[4];
            longitude_degrees = (byte)response.Parameters[5];
            longitude_sign = (byte)response.Parameters[6];
            longitude_minutes = (byte)response.Parameters[7];
            longitude_seconds = (byte)response.Parameters[8];
            longitude_millisecs = (short)response.Parameters[9];
            altitude = (double)response.Parameters[10];

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        //-------------------------------------------------------------------

        public void AltitudeSet2(double altitude)
        {
            // Sends a double altitude with GLOBAL sub-function 18, the fractional counterpart of
            // AltitudeSet.
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function = (byte)Function.GLOBAL;
            command.SubFunction = 18;
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;
            command.AddParameter(altitude);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Reads the double altitude with GLOBAL sub-function 19. The caller's ref value goes into
        /// the response first, so its type matches the double cast at index 0.
        /// </summary>
        public void AltitudeGet2(ref double altitude)
        {
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function = (byte)Function.GLOBAL;
            command.SubFunction = 19;
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;
            response.AddParameter(altitude);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            altitude = (double)response.Parameters[0];

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        #endregion Altitudes

        #region Compass commands

        /// <summary>
        /// Sends a float azimuth as COMPASS sub-function 1. This method does not touch the local
        /// Orientation property. That property changes only through a later notification or a
        /// direct assignment.
        /// </summary>
        public void OrientationSet(float azimuth)                      
        {               
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.COMPASS;    
            command.SubFunction = 1;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            command.AddParameter(azimuth);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }
                    
        /// <summary>
        /// Reads the azimuth with COMPASS sub-function 2, which pairs with OrientationSet. The
        /// result comes straight from the device and is not copied into the Orientation property.
        /// </summary>
        public void OrientationGet(ref float azimuth)                      
        {               
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.COMPASS;    
            command.SubFunction = 2;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            response.AddParameter(azimuth);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            azimuth = (float)response.Parameters[0];

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }
        //-------------------------------------------------------------------

        public void DeltaAzimuthSet(float deltaazimuth)                      
        {               
            // Sends a float delta azimuth as COMPASS sub-function 3. The local DeltaAzimuth
            // property is left as it is until a notification reports a new value.
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.COMPASS;    
            command.SubFunction = 3;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            command.AddParameter(deltaazimuth);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Reads the delta azimuth with COMPASS sub-function 4. The ref argument is overwritten
        /// from index 0 before the return code is checked.
        /// </summary>
        public void DeltaAzimuthGet(ref float deltaazimuth)                      
        {               
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.COMPASS;    
            command.SubFunction = 4;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            response.AddParameter(deltaazimuth);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            deltaazimuth = (float)response.Parameters[0];

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        //-------------------------------------------------------------------

        public void MagneticDeviationSet(float magneticdeviation)                      
        {               
            // Sends a float magnetic deviation as COMPASS sub-function 5. Like the other compass
            // setters, it leaves the matching local property alone.
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.COMPASS;    
            command.SubFunction = 5;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            command.AddParameter(magneticdeviation);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Reads the magnetic deviation with COMPASS sub-function 6, which pairs with
        /// MagneticDeviationSet.
        /// </summary>
        public void MagneticDeviationGet(ref float magneticdeviation)                      
        {               
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.COMPASS;    
            command.SubFunction = 6;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            response.AddParameter(magneticdeviation);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            magneticdeviation = (float)response.Parameters[0];

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        //-------------------------------------------------------------------

        public void GyrocompassInstallationErrorSet(float gyrocompass_error)                      
        {               
            // Sends a float installation error as COMPASS sub-function 7. The local CompassError
            // property is not changed here; only notifications and direct assignment write it.
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.COMPASS;    
            command.SubFunction = 7;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            command.AddParameter(gyrocompass_error);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Reads the installation error with COMPASS sub-function 8, which pairs with
        /// GyrocompassInstallationErrorSet.
        /// </summary>
        public void GyrocompassInstallationErrorGet(ref float gyrocompass_error)                      
        {               
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.COMPASS;    
            command.SubFunction = 8;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            response.AddParameter(gyrocompass_error);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            gyrocompass_error = (float)response.Parameters[0];

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        //-------------------------------------------------------------------

        public void GyrocompassAzimuthGet(ref float gyrocompass_azimuth)                      
        {               
            // Reads a float azimuth with COMPASS sub-function 9. It is the only compass command
            // that waits with the _2000_MILISECONDS allowance; the others use _400_MILISECONDS.
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.COMPASS;    
            command.SubFunction = 9;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            response.AddParameter(gyrocompass_azimuth);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._2000_MILISECONDS);

            gyrocompass_azimuth = (float)response.Parameters[0];

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        //-------------------------------------------------------------------

        public void GyrocompassOrientationDataApply()                      
        {               
            // Sends COMPASS sub-function 10 with no parameters and reads no results. Success or an
            // SDKException is the only outcome.
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.COMPASS;    
            command.SubFunction = 10;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Sends one short mode as COMPASS sub-function 11. This code does not range-check the
        /// value.
        /// </summary>
        public void GyrocompassDataApplyModeSet(short mode)                      
        {               
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.COMPASS;    
            command.SubFunction = 11;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            command.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Reads the mode with COMPASS sub-function 12, which pairs with
        /// GyrocompassDataApplyModeSet.
        /// </summary>
        public void GyrocompassDataApplyModeGet(ref short mode)                      
        {               
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.COMPASS;    
            command.SubFunction = 12;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            response.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            mode = (short)response.Parameters[0];

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }


        /// <summary>
        /// Sends a float height offset as COMPASS sub-function 13. This height value travels in the
        /// COMPASS group, not the GLOBAL group used by the altitude commands.
        /// </summary>
        public void RelativeLocationHeightOffsetSet(float height_offset)                      
        {               
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.COMPASS;    
            command.SubFunction = 13;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            command.AddParameter(height_offset);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Reads the height offset with COMPASS sub-function 14. The ref argument is written from
        /// index 0 before the return code is checked.
        /// </summary>
        public void RelativeLocationHeightOffsetGet(ref float height_offset)                      
        {               
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.COMPASS;    
            command.SubFunction = 14;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            response.AddParameter(height_offset);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            height_offset = (float)response.Parameters[0];

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        #endregion compass commands

        #region Level commands

        /// <summary>
        /// Sends two floats as LEVEL sub-function 1: longitudinal inclination first, then
        /// transverse. The two are easy to swap at the call site because they share a type. The
        /// local inclination properties are not updated here.
        /// </summary>
        public void LEVELInclinationSet(float longitudinal_inclination, float transverse_inclination)                      
        {               
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.LEVEL;    
            command.SubFunction = 1;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            command.AddParameter(longitudinal_inclination);
            command.AddParameter(transverse_inclination);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Reads the two inclinations with LEVEL sub-function 2, in the same order
        /// LEVELInclinationSet sends them: longitudinal at index 0, transverse at index 1.
        /// </summary>
        public void LEVELInclinationGet(ref float longitudinal_inclination, ref float transverse_inclination)                      
        {               
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.LEVEL;    
            command.SubFunction = 2;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            response.AddParameter(longitudinal_inclination);
            response.AddParameter(transverse_inclination);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            longitudinal_inclination = (float)response.Parameters[0];
            transverse_inclination = (float)response.Parameters[1];

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        //-------------------------------------------------------------------

        public void LEVELInclinometersGet(ref float longitudinal_inclination, ref float transverse_inclination)                      
        {               
            // Reads two inclinations with LEVEL sub-function 3, separate from sub-function 2 used
            // by LEVELInclinationGet. It waits with the _2000_MILISECONDS allowance.
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.LEVEL;    
            command.SubFunction = 3;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            response.AddParameter(longitudinal_inclination);
            response.AddParameter(transverse_inclination);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._2000_MILISECONDS);

            longitudinal_inclination = (float)response.Parameters[0];
            transverse_inclination = (float)response.Parameters[1];

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        //-------------------------------------------------------------------

        public void LEVELInclinometersDataApply()                      
        {               
            // Sends LEVEL sub-function 4 with no parameters and reads no results.
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.LEVEL;    
            command.SubFunction = 4;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Sends one short mode as LEVEL sub-function 5. The value is passed through without
        /// checks.
        /// </summary>
        public void LEVELInclinometersDataApplyModeSet(short mode)                      
        {               
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.LEVEL;    
            command.SubFunction = 5;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            command.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Reads the mode with LEVEL sub-function 6, which pairs with
        /// LEVELInclinometersDataApplyModeSet.
        /// </summary>
        public void LEVELInclinometersDataApplyModeGet(ref short mode)                      
        {               
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.LEVEL;    
            command.SubFunction = 6;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            response.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            mode = (short)response.Parameters[0];

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        #endregion level commands
        #region Map commands

        /// <summary>
        /// Sends MAPPING sub-function 1 with no parameters and reads no results. Only the return
        /// code is checked.
        /// </summary>
        public void MAPInitialize()
        {
            Message command, response;
            command  = new Message();
            response = new Message();

            command.Function = (byte)Function.MAPPING;
            command.SubFunction = 1;
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);
            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Sends two calibration points for map id as MAPPING sub-function 2. Each point pairs a
        /// pixel position, given as short x and y, with a double latitude and longitude. The width
        /// and height follow. Pixel values are shorts, so nothing above 32767 can be sent. For
        /// example, points (0, 0) and (1023, 767) with width 1024 and height 768 all fit.
        /// </summary>
        public void MAPCalibrationPointsSet(short id, short x1, short y1, double lat1, double lon1, short x2, short y2, double lat2, double lon2, short width, short height)
        {
            Message command, response;
            command = new Message();
            response = new Message();

            command.Function = (byte)Function.MAPPING;
            command.SubFunction = 2;
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;
            command.AddParameter(id);
            command.AddParameter(x1);
            command.AddParameter(y1);
            command.AddParameter(lat1);
            command.AddParameter(lon1);
            command.AddParameter(x2);
            command.AddParameter(y2);
            command.AddParameter(lat2);
            command.AddParameter(lon2);
            command.AddParameter(width);
            command.AddParameter(height);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);
            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Reads the calibration for map id with MAPPING sub-function 3. The id goes in the command
        /// because it selects the map. The eleven results, including the calibrated flag at index
        /// 10, are listed in the response.
        /// </summary>
        public void MAPCalibrationPointsGet(short id, ref short x1, ref short y1, ref double lat1, ref double lon1, ref short x2, ref short y2, ref double lat2, ref double lon2, ref short width, ref short height, ref short calibrated)
        {
            Message command, response;
            command = new Message();
            response = new Message();

            command.Function = (byte)Function.MAPPING;
            command.SubFunction = 3;
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;
            // Only the id is sent. Everything listed in the response after it comes back as
            // results, in the order read out below.
            command.AddParameter(id);
            response.AddParameter(x1);
            response.AddParameter(y1);
            response.AddParameter(lat1);
            response.AddParameter(lon1);
            response.AddParameter(x2);
            response.AddParameter(y2);
            response.AddParameter(lat2);
            response.AddParameter(lon2);
            response.AddParameter(width);
            response.AddParameter(height);
            response.AddParameter(calibrated);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            // Read by index in the order the response was filled. Shorts and doubles alternate, so
            // each cast must match its position.
            x1 = (short)response.Parameters[0];
            y1 = (short)response.Parameters[1];
            lat1 = (double)response.Parameters[2];
            lon1 = (double)response.Parameters[3];
            x2 = (short)response.Parameters[4];
            y2 = (short)response.Parameters[5];
            lat2 = (double)response.Parameters[6];
            lon2 = (double)response.Parameters[7];
            width = (short)response.Parameters[8];
            height = (short)response.Parameters[9];
            calibrated = (short)response.Parameters[10];
            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Sends a latitude and longitude for map id with MAPPING sub-function 4 and reads back a
        /// short pixel x and y. The computation happens on the device; this method only moves the
        /// values.
        /// </summary>
        public void MAPTranslationLL2Pxls(short id, double lat, double lon, ref short x, ref short y)
        {
            Message command, response;
            command = new Message();
            response = new Message();

            command.Function = (byte)Function.MAPPING;
            command.SubFunction = 4;
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;
            command.AddParameter(id);
            command.AddParameter(lat);
            command.AddParameter(lon);
            response.AddParameter(x);
            response.AddParameter(y);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            x = (short)response.Parameters[0];
            y = (short)response.Parameters[1];
            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// The reverse of MAPTranslationLL2Pxls: sends short pixel x and y for map id with MAPPING
        /// sub-function 5 and reads back a double latitude and longitude.
        /// </summary>
        public void MAPTranslationPxls2LL(short id, short x, short y, ref double lat, ref double lon)
        {
            Message command, response;
            command = new Message();
            response = new Message();

            command.Function = (byte)Function.MAPPING;
            command.SubFunction = 5;
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;
            command.AddParameter(id);
            command.AddParameter(x);
            command.AddParameter(y);
            response.AddParameter(lat);
            response.AddParameter(lon);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            lat = (double)response.Parameters[0];
            lon = (double)response.Parameters[1];
            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Reads calibration data for map id with MAPPING sub-function 6. It returns six values:
        /// double start x and y, float scale and rotation, a short calibrated flag, and a zone
        /// string at index 5.
        /// </summary>
        public void MAPCalibrationDataGet(short id, ref double startx, ref double starty, ref float scale, ref float rotation, ref short calibrated, ref string utmzone)
        {
            Message command, response;
            command = new Message();
            response = new Message();

            command.Function = (byte)Function.MAPPING;
            command.SubFunction = 6;
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;
            command.AddParameter(id);
            response.AddParameter(startx);
            response.AddParameter(starty);
            response.AddParameter(scale);
            response.AddParameter(rotation);
            response.AddParameter(calibrated);
            response.AddParameter(utmzone);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            startx = (double)response.Parameters[0];
            starty = (double)response.Parameters[1];
            scale = (float)response.Parameters[2];
            rotation = (float)response.Parameters[3];
            calibrated = (short)response.Parameters[4];
            // The zone comes back as a string, unlike the byte zone number and letter used by the
            // GLOBAL UTM commands.
            utmzone = (string)response.Parameters[5];
            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Reads calibration data for map id in latitude and longitude terms with MAPPING
        /// sub-function 7. It returns a double start latitude and longitude, three float scales and
        /// a short calibrated flag at index 5.
        /// </summary>
        public void MAPCalibrationDataLLGet(short id, ref double startlat, ref double startlon, ref float scalelat, ref float scalelon, ref float scalemetric, ref short calibrated)
        {
            Message command, response;
            command = new Message();
            response = new Message();

            command.Function = (byte)Function.MAPPING;
            command.SubFunction = 7;
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;
            command.AddParameter(id);
            response.AddParameter(startlat);
            response.AddParameter(startlon);
            response.AddParameter(scalelat);
            response.AddParameter(scalelon);
            response.AddParameter(scalemetric);
            response.AddParameter(calibrated);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            startlat = (double)response.Parameters[0];
            startlon = (double)response.Parameters[1];
            scalelat = (float)response.Parameters[2];
            scalelon = (float)response.Parameters[3];
            scalemetric = (float)response.Parameters[4];
            calibrated = (short)response.Parameters[5];
            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        #endregion Map commands

        #region BIT commands
        /// <summary>
        /// Reads a short health value on demand. It uses the literal function code 20 where the
        /// other commands use a Function member, with sub-function 1. The result is returned only
        /// through the ref argument; the Health property is refreshed only by notifications.
        /// </summary>
        public void HealthGet(ref short health)                      
        {               

            Message command, response;
            command = new Message();
            response = new Message();

            command.Function  = 20;
            command.SubFunction = 1;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            response.AddParameter(health);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            health = (short)response.Parameters[0];

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        //-------------------------------------------------------------------
        
        public void BITExecute() 
        {               
            // Sends BIT sub-function 1 with no parameters and returns once the reply arrives. No
            // result values are read here; BITResult and LongBITResult read values separately.
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.BIT;    
            command.SubFunction = 1;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Sends BIT sub-function 2 with no parameters. Only the return code is checked.
        /// </summary>
        public void BITAbort() 
        {               
            Message command, response;

            command = new Message();
            response = new Message();
 
            command.Function  = (byte)Function.BIT;    
            command.SubFunction = 2;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Reads a short result with BIT sub-function 3. This does not update the LastBITResult
        /// property, which is written only from notification field 3.
        /// </summary>
        public void BITResult(ref short bit_result)                                                      
        {               
            Message command, response;

            command = new Message();
            response = new Message();

            command.Function = (byte)Function.BIT;
            command.SubFunction = 3;
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;
            response.AddParameter(bit_result);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            bit_result = (short)response.Parameters[0];

            if (response.ReturnCode !=SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode+(short)SDKStatus.TCP_RESPONSE_ERROR));
        }
        
        //-------------------------------------------------------------------

        public void LastNMEAGet(ref string lastnmea)
        {
            // Reads one string with BIT sub-function 4. The caller's current string goes into the
            // response first, so its position matches the string cast at index 0.
            Message command, response;
            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.BIT;
            command.SubFunction = 4;
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            response.AddParameter(lastnmea);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            lastnmea = (string)response.Parameters[0];

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        //-------------------------------------------------------------------

        public void LongBITResult(ref string bitresult)
        {
            // Reads one string with BIT sub-function 5. It waits with the _3000_MILISECONDS
            // allowance, the only command in this class that uses it.
            Message command, response;
            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.BIT;
            command.SubFunction = 5;
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            response.AddParameter(bitresult);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._3000_MILISECONDS);

            bitresult = (string)response.Parameters[0];

            if (response.ReturnCode !=SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode+(short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Reads one string with BIT sub-function 6. The result replaces the ref argument before
        /// the return code is checked.
        /// </summary>
        public void DeviceVersionGet(ref string rx_data)                                                      
        {               
            Message command, response;
            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.BIT;    
            command.SubFunction = 6;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            response.AddParameter(rx_data);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            rx_data = (string)response.Parameters[0];

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));    
        }

        /// <summary>
        /// Reads one string with BIT sub-function 7. It has the same shape as DeviceVersionGet,
        /// differing only in the sub-function.
        /// </summary>
        public void DeviceInfoGet(ref string rx_data)                                                      
        {               
            Message command, response;
            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.BIT;    
            command.SubFunction = 7;    
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;                  
            response.AddParameter(rx_data);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);

            rx_data = (string)response.Parameters[0];

            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        #endregion BIT commands

        #region Web Configuration commands

        /// <summary>
        /// Sends a settings string with BIT sub-function 11 and returns the reply string through
        /// settingsreturns. It waits with the _1000_MILISECONDS allowance. The reply string is
        /// written before the return code is checked, so on failure the caller may still see the
        /// device's reply text.
        /// </summary>
        public void WebSettingsSet(string settings, ref string settingsreturns)
        {
            Message command, response;
            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.BIT;
            command.SubFunction = 11;
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;
            command.AddParameter(settings);
            response.AddParameter(settingsreturns);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._1000_MILISECONDS);
            settingsreturns = (string)response.Parameters[0];
            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        /// <summary>
        /// Reads the settings as one string with BIT sub-function 12, using the shorter
        /// _400_MILISECONDS allowance that most commands use.
        /// </summary>
        public void WebSettingsGet(ref string settings)
        {
            Message command, response;
            command = new Message();
            response = new Message();

            command.Function  = (byte)Function.BIT;
            command.SubFunction = 12;
            command.DeviceType = (byte)Devices.GEO;
            command.DeviceId = Id;
            response.AddParameter(settings);

            SDK.SendCommand(this.server.TCPSocket, command, ref response, this.server.Timeout + (int)Timeout._400_MILISECONDS);
                       
            settings = (string)response.Parameters[0];
            if (response.ReturnCode != SDKStatus.OK)
                throw new SDKException((short)((short)response.ReturnCode + (short)SDKStatus.TCP_RESPONSE_ERROR));
        }

        #endregion web commands
    }
}
