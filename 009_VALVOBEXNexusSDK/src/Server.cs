/*
 * Represents one discovered server and the fixed-size device tables it exposes. A comma-separated
 * discovery line assigned to LastDiscoveryUDPNotification is parsed into name, id, address, ports
 * and timing values, and OnDeviceChanged fires if any of them differ from the stored ones. The
 * constructor allocates one 255-slot array per device class; the typed properties hand those
 * arrays out. Connect starts at most one background connection thread. Start, Stop and StatusGet
 * call SDK.WebStartStopStatus by IP address, and the Invoke methods raise events on the thread
 * pool.
 */
using System;
using System.Linq;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Timers;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// A class that represents a server. It could have more than one sensor.
    /// </summary>
    public partial class Server : Device
    {
        #region _::Private_Static_Constants:_

        /// <summary>
        /// Length of every per-type device array, so valid device indexes run from 0 to 254.
        /// </summary>
        private const short MAX_DEVICES = 255;
        private const int BUFFER_MAX_SIZE = 4088;
        private const short EXPECTED_ALARM_FIELDS = 14;
        /// <summary>
        /// A discovery line must split into exactly this many fields: the header plus twelve
        /// values.
        /// </summary>
        private const short EXPECTED_DISCOVERY_FIELDS = 13;
        private const short EXPECTED_FIELDS = 10;
        private const short MAX_UDPNotification_FIELDS = 50;
        /// <summary>
        /// Initial value of Timeout, which GroundSensor commands extend by 400 or 3000 when waiting
        /// for a reply.
        /// </summary>
        private const short DEFAULT_TIMEOUT = 10000;
        /// <summary>
        /// Initial UDPPortNumberBase, applied in the constructor.
        /// </summary>
        private const ushort DEFAULT_UDP_PORT_NUMBER_BASE = 10000;
        private const ushort MAX_UDP_PORT_NUMBER = 32767;
        private const short DEFAULT_CONNECTION_TIMEOUT = 1000;
        private const byte DRIVER_ID_NEXUS_REMOTE_PT = 19;
        private const byte DRIVER_ID_NEXUS_REMOTE_DLTV = 17;
        private const byte DRIVER_ID_NEXUS_REMOTE_IR = 14;
        /// <summary>
        /// Command codes for SDK.WebStartStopStatus, used by Start, Stop and StatusGet
        /// respectively.
        /// </summary>
        private const int WEB_COMMAND_START = 1;
        private const int WEB_COMMAND_STOP = 2;
        private const int WEB_COMMAND_STATUS = 3;

        #endregion _::Private_Static_Constants:_
        #region _::Public_Events:_

        public event EventHandler ServerDeviceAdded;
        public event EventHandler ConnectionStatusChanged;
        public event UDPNotificationReceivedEventHandler UDPNotificationReceived;
        public event UDPNotificationReceivedEventHandler UnexpectedUDPNotificationReceived;
        public event EventHandler ControlRequested;
        public event EventHandler ControlRequestRejected;
        public event EventHandler ControlRequestGranted;
        public event EventHandler ConnectionError;
        public event EventHandler ConnectionAttempted;
        public event AlarmReceivedEventHandler AlarmReceived;

        /// <summary>
        /// Internal alarm feed that each GroundSensor subscribes to in its constructor. The public
        /// AlarmReceived is a separate event.
        /// </summary>
        internal event AlarmReceivedEventHandler AlarmUDPNotificationReceived;

        #endregion _::Public_Events:_
        #region _::Private_Members:_

        /// <summary>
        /// Both sockets start null. TCPSocket exposes the TCP one to device classes in this
        /// assembly.
        /// </summary>
        private Socket myUDPSocket = null;
        private Socket myTCPSocket = null;
        /// <summary>
        /// Changed through the Connected setter by Connect and Disconnect.
        /// </summary>
        private bool connected = false;
        private bool connectionRequested = false;
        private System.Timers.Timer pingTimer = null;
        private Thread receiveThread = null;
        private string name = string.Empty;
        /// <summary>
        /// Set from token 2 of the discovery line and copied onto every alarm by
        /// InvokeAlarmReceived.
        /// </summary>
        private string serverId = null;
        private string ipAddress = null;
        private ushort port = 0;
        private short transmissionType = 0;
        private string multicastAddress = null;
        private ushort multicastPort = 0;
        private short multicastTTL = 0;
        private short sensorType = 0;
        private short udpNotificationInterval = 0;
        private short controlRequestTimeout = 0;
        /// <summary>
        /// Starts at 8 and is set again in the constructor. It is not part of the discovery line,
        /// so discovery updates leave it alone.
        /// </summary>
        private short disconnectTimeout = 8;
        private short hostType = 0;
        /// <summary>
        /// tokenId and sessionId are compared by IsControlOwned: control is owned when they match
        /// and health is NO_ERROR.
        /// </summary>
        private short tokenId = 0;
        private string owner = null;
        private short remoteRequestStatus = 0;
        private string requester = null;
        private short countdown = 0;
        private string confChangedTimestamp = null;
        private int confChangedFlag = 0;
        private short sessionId = 0;
        /// <summary>
        /// Control-request flags, all false on a new instance. Of the three, only controlLocked is
        /// exposed as a property.
        /// </summary>
        private bool controlRequestNotified = false;
        private bool controlRequested = false;
        private bool controlLocked = false;
        private string lastDiscoveryUDPNotification = null;
        private object connectionLock = null;
        /// <summary>
        /// Same initial value as DEFAULT_TIMEOUT, which the constructor assigns again.
        /// </summary>
        private int timeout = 10000;
        private ushort udpPortNumberBase = 10000;
        private bool useCustomUDPPort = false;
        private ushort customUDPPort = 0;
        private string username = string.Empty;
        private string password = string.Empty;
        private string modelName = null;
        /// <summary>
        /// Connect starts a thread only while this is null, so repeated Connect calls create at
        /// most one connection thread per server.
        /// </summary>
        private Thread connectionThread = null;
        /// <summary>
        /// Read through DeviceConfig; writes go through ImportDeviceConfig.
        /// </summary>
        private byte[] deviceConfig = null;
        private System.Timers.Timer timerDeviceConfigCheck = null;

        #endregion _::Private_Members:_
        #region _::Constructors:_

        /// <summary>
        /// Every device array is allocated at full size up front with all slots null. Callers treat
        /// a null slot as no device, and must keep indexes below 255, since index 255 is outside
        /// the array.
        /// </summary>
        public Server()
        {
            // Create each sensor type array
            this.ir = new IR[MAX_DEVICES];
            this.dltv = new DLTV[MAX_DEVICES];
            this.pt = new PT[MAX_DEVICES];
            this.videoSource = new VideoSource[MAX_DEVICES];
            this.videoTracker = new VideoTracker[MAX_DEVICES];
            this.osd = new OSD[MAX_DEVICES];
            this.foveus = new Foveus[MAX_DEVICES];
            this.geo = new GEO[MAX_DEVICES];
            this.wideEye = new WideEye[MAX_DEVICES];
            this.radar = new Radar[MAX_DEVICES];
            this.dvr = new DVR[MAX_DEVICES];
            this.groundSensor = new GroundSensor[MAX_DEVICES];
            this.ioSensor = new IOSensor[MAX_DEVICES];
            this.uav = new UAV[MAX_DEVICES];
            this.lrf = new LRF[MAX_DEVICES];
            this.vpu = new VPU[MAX_DEVICES];
            this.alarmManager = new AlarmManager[MAX_DEVICES];
            this.gps = new GPS[MAX_DEVICES];
            this.onBoard = new OnBoard[MAX_DEVICES];
            this.gyro = new GYRO[MAX_DEVICES];
            this.light = new Light[MAX_DEVICES];
            this.wsGUI = new WSGUI[MAX_DEVICES];
            this.wsMap = new WSMap[MAX_DEVICES];
            this.wsVideoWall = new WSVideoWall[MAX_DEVICES];
            this.ais = new AIS[MAX_DEVICES];
            this.msg = new Messaging[MAX_DEVICES];
            this.jammer = new Jammer[MAX_DEVICES];
            this.sound = new Sound[MAX_DEVICES];
            this.interface_ = new Interface[MAX_DEVICES];
            this.serialRemote = new SerialRemote[MAX_DEVICES];
            this.thermo = new Thermo[MAX_DEVICES];
            this.thermostat = new Thermostat[MAX_DEVICES];

            // Repeats the field initializers, so a new instance starts disconnected, with no
            // control requested, notified or locked.
            deviceConfig = null;

            connected = false;
            connectionRequested = false;
            controlRequestNotified = false;
            controlRequested = false;
            controlLocked = false;

            disconnectTimeout = 8;

            name = string.Empty;
            connectionLock = new object();
            username = string.Empty;
            password = string.Empty;
            timeout = DEFAULT_TIMEOUT;
            // Health starts at DISCONNECTED, so IsControlOwned is false on a new instance even
            // though tokenId and sessionId are both 0.
            Health = (short)SDKProperty.HealthServerValues.DISCONNECTED;
            useCustomUDPPort = false;
            udpPortNumberBase = DEFAULT_UDP_PORT_NUMBER_BASE;
        }

        #endregion _::Constructors:_
        #region _::Private_Properties:_

        private IR[] ir = null;
        private DLTV[] dltv = null;
        private PT[] pt = null;
        private VideoSource[] videoSource = null;
        private VideoTracker[] videoTracker = null;
        private OSD[] osd = null;
        private Foveus[] foveus = null;
        private GEO[] geo = null;
        private WideEye[] wideEye = null;
        private Radar[] radar = null;
        private DVR[] dvr = null;
        private GroundSensor[] groundSensor = null;
        private IOSensor[] ioSensor = null;
        private UAV[] uav = null;
        private LRF[] lrf = null;
        private VPU[] vpu = null;
        private AlarmManager[] alarmManager = null;
        private GPS[] gps = null;
        private OnBoard[] onBoard = null;
        private GYRO[] gyro = null;
        private Light[] light = null;
        private WSGUI[] wsGUI = null;
        private WSMap[] wsMap = null;
        private WSVideoWall[] wsVideoWall = null;
        private AIS[] ais = null;
        private Messaging[] msg = null;
        private Jammer[] jammer = null;
        private Sound[] sound = null;
        private Interface[] interface_ = null;
        private SerialRemote[] serialRemote = null;
        private Thermo[] thermo = null;
        private Thermostat[] thermostat = null;
        #endregion _::Private_Properties:_

        #region _::Public_Properties:_

        public IR[] IR
        {
            get
            {
                return ir;
            }
            // The device-array setters replace the whole table and raise PropertyChanged only for
            // a new reference. Assigning an element of the returned array raises nothing. For
            // example, server.IR = server.IR is silent, while server.IR = new IR[10] raises
            // PROPERTY_NAME_IR and leaves a table shorter than MAX_DEVICES.
            set
            {
                if (ir == value)
                    return;

                ir = value;

                OnPropertyChanged(PROPERTY_NAME_IR);
            }
        }

        public DLTV[] DLTV
        {
            get
            {
                return dltv;
            }
            set
            {
                if (dltv == value)
                    return;

                dltv = value;

                OnPropertyChanged(PROPERTY_NAME_DLTV);
            }
        }

        public PT[] PT
        {
            get
            {
                return pt;
            }
            set
            {
                if (pt == value)
                    return;

                pt = value;

                OnPropertyChanged(PROPERTY_NAME_PT);
            }
        }

        public VideoSource[] VideoSource
        {
            get
            {
                return videoSource;
            }
            set
            {
                if (videoSource == value)
                    return;

                videoSource = value;

                OnPropertyChanged(PROPERTY_NAME_VIDEO_SOURCE);
            }
        }

        public OSD[] OSD
        {
            get
            {
                return osd;
            }
            set
            {
                if (osd == value)
                    return;

                osd = value;

                OnPropertyChanged(PROPERTY_NAME_OSD);
            }
        }

        public VideoTracker[] VideoTracker
        {
            get
            {
                return videoTracker;
            }
            set
            {
                if (videoTracker == value)
                    return;

                videoTracker = value;

                OnPropertyChanged(PROPERTY_NAME_VIDEO_TRACKER);
            }
        }

        public Foveus[] Foveus
        {
            get
            {
                return foveus;
            }
            set
            {
                if (foveus == value)
                    return;

                foveus = value;

                OnPropertyChanged(PROPERTY_NAME_FOVEUS);
            }
        }

        /// <summary>
        /// Marked obsolete, so uses of GEO produce a compiler warning. The array is still allocated
        /// and returned.
        /// </summary>
        [Obsolete("This property is deprecated and could be removed in future versions.")]
        public GEO[] GEO
        {
            get
            {
                return geo;
            }
            set
            {
                if (geo == value)
                    return;

                geo = value;

                OnPropertyChanged(PROPERTY_NAME_GEO);
            }
        }

        public WideEye[] WideEye
        {
            get
            {
                return wideEye;
            }
            set
            {
                if (wideEye == value)
                    return;

                wideEye = value;

                OnPropertyChanged(PROPERTY_NAME_WIDE_EYE);
            }
        }

        public Radar[] Radar
        {
            get
            {
                return radar;
            }
            set
            {
                if (radar == value)
                    return;

                radar = value;

                OnPropertyChanged(PROPERTY_NAME_RADAR);
            }
        }

        public DVR[] DVR
        {
            get
            {
                return dvr;
            }
            set
            {
                if (dvr == value)
                    return;

                dvr = value;

                OnPropertyChanged(PROPERTY_NAME_DVR);
            }
        }

        public GroundSensor[] GroundSensor
        {
            get
            {
                return groundSensor;
            }
            set
            {
                if (groundSensor == value)
                    return;

                groundSensor = value;

                OnPropertyChanged(PROPERTY_NAME_GROUND_SENSOR);
            }
        }

        public IOSensor[] IOSensor
        {
            get
            {
                return ioSensor;
            }
            set
            {
                if (ioSensor == value)
                    return;

                ioSensor = value;

                OnPropertyChanged(PROPERTY_NAME_IO_SENSOR);
            }
        }

        public UAV[] UAV
        {
            get
            {
                return uav;
            }
            set
            {
                if (uav == value)
                    return;

                uav = value;

                OnPropertyChanged(PROPERTY_NAME_UAV);
            }
        }

        public LRF[] LRF
        {
            get
            {
                return lrf;
            }
            set
            {
                if (lrf == value)
                    return;

                lrf = value;

                OnPropertyChanged(PROPERTY_NAME_LRF);
            }
        }

        public VPU[] VPU
        {
            get
            {
                return vpu;
            }
            set
            {
                if (vpu == value)
                    return;

                vpu = value;

                OnPropertyChanged(PROPERTY_NAME_VPU);
            }
        }

        public AlarmManager[] AlarmManager
        {
            get
            {
                return alarmManager;
            }
            set
            {
                if (alarmManager == value)
                    return;

                alarmManager = value;

                OnPropertyChanged(PROPERTY_NAME_ALARM_MANAGER);
            }
        }

        public GPS[] GPS
        {
            get
            {
                return gps;
            }
            set
            {
                if (gps == value)
                    return;

                gps = value;

                OnPropertyChanged(PROPERTY_NAME_GPS);
            }
        }

        public OnBoard[] OnBoard
        {
            get
            {
                return onBoard;
            }
            set
            {
                if (onBoard == value)
                    return;

                onBoard = value;

                OnPropertyChanged(PROPERTY_NAME_ON_BOARD);
            }
        }

        public GYRO[] GYRO
        {
            get
            {
                return gyro;
            }
            set
            {
                if (gyro == value)
                    return;

                gyro = value;

                OnPropertyChanged(PROPERTY_NAME_GYRO);
            }
        }

        public Light[] Light
        {
            get
            {
                return light;
            }
            set
            {
                if (light == value)
                    return;

                light = value;

                OnPropertyChanged(PROPERTY_NAME_LIGHT);
            }
        }

        public WSGUI[] WSGUI
        {
            get
            {
                return wsGUI;
            }
            set
            {
                if (wsGUI == value)
                    return;

                wsGUI = value;

                OnPropertyChanged(PROPERTY_NAME_WS_GUI);
            }
        }

        public WSMap[] WSMap
        {
            get
            {
                return wsMap;
            }
            set
            {
                if (wsMap == value)
                    return;

                wsMap = value;

                OnPropertyChanged(PROPERTY_NAME_WS_MAP);
            }
        }

        public WSVideoWall[] WSVideoWall
        {
            get
            {
                return wsVideoWall;
            }
            set
            {
                if (wsVideoWall == value)
                    return;

                wsVideoWall = value;

                OnPropertyChanged(PROPERTY_NAME_WS_VIDEO_WALL);
            }
        }

        public AIS[] AIS
        {
            get
            {
                return ais;
            }
            set
            {
                if (ais == value)
                    return;

                ais = value;

                OnPropertyChanged(PROPERTY_NAME_AIS);
            }
        }

        public Messaging[] Messaging
        {
            get
            {
                return msg;
            }
            set
            {
                if (msg == value)
                    return;

                msg = value;

                OnPropertyChanged(PROPERTY_NAME_MESSAGING);
            }
        }

        public Jammer[] Jammer
        {
            get
            {
                return jammer;
            }
            set
            {
                if (jammer == value)
                    return;

                jammer = value;

                OnPropertyChanged(PROPERTY_NAME_JAMMER);
            }
        }

        /// <summary>
        /// The sound, interface, serial remote, thermo and thermostat tables use upper-case
        /// property names that match their PROPERTY_NAME constants.
        /// </summary>
        public Sound[] SOUND
        {
            get
            {
                return sound;
            }
            set
            {
                if (sound == value)
                    return;

                sound = value;

                OnPropertyChanged(PROPERTY_NAME_SOUND);
            }
        }

        public Interface[] INTERFACE
        {
            get
            {
                return interface_;
            }
            set
            {
                if (interface_ == value)
                    return;

                interface_ = value;

                OnPropertyChanged(PROPERTY_NAME_INTERFACE);
            }
        }

        public SerialRemote[] SERIALREMOTE
        {
            get
            {
                return serialRemote;
            }
            set
            {
                if (serialRemote == value)
                    return;

                serialRemote = value;

                OnPropertyChanged(PROPERTY_NAME_SERIALREMOTE);
            }
        }

        public Thermo[] THERMO
        {
            get
            {
                return thermo;
            }
            set
            {
                if (thermo == value)
                    return;

                thermo = value;

                OnPropertyChanged(PROPERTY_NAME_THERMO);
            }
        }

        public Thermostat[] THERMOSTAT
        {
            get
            {
                return thermostat;
            }
            set
            {
                if (thermostat == value)
                    return;

                thermostat = value;

                OnPropertyChanged(PROPERTY_NAME_THERMOSTAT);
            }
        }
        #endregion _::Public_Properties:_
        #region _::Public_Methods:_

        /// <summary>
        /// Only clears Connected and raises its PropertyChanged. connectionRequested and
        /// connectionThread are left as they are.
        /// </summary>
        public void Disconnect()
        {
            Connected = false;
        }

        /// <summary>
        /// The flags are set before the thread check, so a repeat Connect while the thread exists
        /// refreshes them without starting a second thread. Connect, then Disconnect, then Connect
        /// leaves one thread with Connected true.
        /// </summary>
        public void Connect()
        {
            Connected = true;
            connectionRequested = true;

            if (connectionThread != null)
                return;

            connectionThread = new Thread(new ThreadStart(ConnectionThread));
            // The thread name uses Name as it is at start time; later renames do not change it.
            connectionThread.Name = name + " connection thread";
            connectionThread.Start();
        }

        /// <summary>
        /// Control is owned only with health NO_ERROR and a matching token. tokenId 5 with
        /// sessionId 5 gives true; sessionId 6 gives false.
        /// </summary>
        public bool IsControlOwned()
        {
            return ((Health == (short)SDKProperty.HealthServerValues.NO_ERROR) && (tokenId == sessionId));
        }

        public short Start()
        {
            // A non-zero result from WebStartStopStatus becomes an SDKException with that code.
            // SDKException passes through unchanged, and any other exception is reported as
            // ERROR_COMMUNICATION.
            short status = 0;

            try
            {
                short result;

                // IPAddress is passed as stored, normally the value taken from token 3 of the last
                // discovery line.
                if ((result = SDK.WebStartStopStatus(IPAddress, WEB_COMMAND_START, out status)) != 0)
                {
                    throw new SDKException(result);
                }

                // The status from the web call is returned only when the call itself reported 0.
                return status;
            }
            catch (SDKException)
            {
                // Rethrown as-is so its code survives. Without this clause, the catch-all below
                // would replace it with ERROR_COMMUNICATION.
                throw;
            }
            catch
            {
                // Any failure that is not an SDKException, such as a network exception inside the
                // web call, is reported as ERROR_COMMUNICATION.
                throw new SDKException((short)SDKException.ErrorTypes.ERROR_COMMUNICATION);
            }
        }

        public short Stop()
        {
            // Same error mapping as Start, with the stop command code.
            short status = 0;

            try
            {
                short result;

                if ((result = SDK.WebStartStopStatus(IPAddress, WEB_COMMAND_STOP, out status)) != 0)
                {
                    throw new SDKException(result);
                }

                return status;
            }
            catch (SDKException)
            {
                throw;
            }
            catch
            {
                throw new SDKException((short)SDKException.ErrorTypes.ERROR_COMMUNICATION);
            }
        }

        public void StatusGet(ref short status)
        {
            // status is written only after a zero result, so on failure the caller's value is left
            // unchanged. The -1 is only the local starting value.
            short currentStatus = -1;

            try
            {
                short result;

                if ((result = SDK.WebStartStopStatus(IPAddress, WEB_COMMAND_STATUS, out currentStatus)) != 0)
                {
                    throw new SDKException(result);
                }

                status = currentStatus;
            }
            catch (SDKException)
            {
                throw;
            }
            catch
            {
                throw new SDKException((short)SDKException.ErrorTypes.ERROR_COMMUNICATION);
            }
        }
        #endregion _::Public_Methods:_
        #region _::Public_Properties:_

        public string Name
        {
            get
            {
                return name;
            }
            // The settable properties here skip equal values and raise PropertyChanged, with their
            // PROPERTY_NAME constant, only on a real change.
            set
            {
                if (name == value)
                    return;

                name = value;

                OnPropertyChanged(PROPERTY_NAME_NAME);
            }
        }

        public string ServerId
        {
            get
            {
                return serverId;
            }
            set
            {
                if (serverId == value)
                    return;

                serverId = value;

                OnPropertyChanged(PROPERTY_NAME_SERVER_ID);
            }
        }

        public string IPAddress
        {
            get
            {
                return ipAddress;
            }
            set
            {
                if (ipAddress == value)
                    return;

                ipAddress = value;

                OnPropertyChanged(PROPERTY_NAME_IP_ADDRESS);
            }
        }

        /// <summary>
        /// Filled from token 4 of the discovery line; it is 0 if that token did not parse as a
        /// ushort.
        /// </summary>
        public ushort Port
        {
            get
            {
                return port;
            }
            set
            {
                if (port == value)
                    return;

                port = value;

                OnPropertyChanged(PROPERTY_NAME_PORT);
            }
        }

        /// <summary>
        ///     1 = UDP   2 = TCP
        /// </summary>
        public short TransmissionType
        {
            get
            {
                return transmissionType;
            }
            set
            {
                if (transmissionType == value)
                    return;

                transmissionType = value;

                OnPropertyChanged(PROPERTY_NAME_TRANSMISSION_TYPE);
            }
        }

        /// <summary>
        /// Kept as the raw string from token 6, without address validation.
        /// </summary>
        public string MulticastAddress
        {
            get
            {
                return multicastAddress;
            }
            set
            {
                if (multicastAddress == value)
                    return;

                multicastAddress = value;

                OnPropertyChanged(PROPERTY_NAME_MULTICAST_ADDRESS);
            }
        }

        public ushort MulticastPort
        {
            get
            {
                return multicastPort;
            }
            set
            {
                if (multicastPort == value)
                    return;

                multicastPort = value;

                OnPropertyChanged(PROPERTY_NAME_MULTICAST_PORT);
            }
        }

        /// <summary>
        ///     Multicast Time To Live
        /// </summary>
        public short MulticastTTL
        {
            get
            {
                return multicastTTL;
            }
            set
            {
                if (multicastTTL == value)
                    return;

                multicastTTL = value;

                OnPropertyChanged(PROPERTY_NAME_MULTICAST_TTL);
            }
        }

        public short SensorType
        {
            get
            {
                return sensorType;
            }
            set
            {
                if (sensorType == value)
                    return;

                sensorType = value;

                OnPropertyChanged(PROPERTY_NAME_SENSOR_TYPE);
            }
        }

        public short UDPNotificationInterval
        {
            get
            {
                return udpNotificationInterval;
            }
            set
            {
                if (udpNotificationInterval == value)
                    return;

                udpNotificationInterval = value;

                OnPropertyChanged(PROPERTY_NAME_UDPNotification_INTERVAL);
            }
        }

        public short ControlRequestTimeout
        {
            get
            {
                return controlRequestTimeout;
            }
            set
            {
                if (controlRequestTimeout == value)
                    return;

                controlRequestTimeout = value;

                OnPropertyChanged(PROPERTY_NAME_CONTROL_REQUEST_TIMEOUT);
            }
        }

        /// <summary>
        /// Not touched by discovery parsing, so it keeps its starting value of 8 until set
        /// directly.
        /// </summary>
        public short DisconnectTimeout
        {
            get
            {
                return disconnectTimeout;
            }
            set
            {
                if (disconnectTimeout == value)
                    return;

                disconnectTimeout = value;

                OnPropertyChanged(PROPERTY_NAME_DISCONNECT_TIMEOUT);
            }
        }

        public short HostType
        {
            get
            {
                return hostType;
            }
            set
            {
                if (hostType == value)
                    return;

                hostType = value;

                OnPropertyChanged(PROPERTY_NAME_HOST_TYPE);
            }
        }

        public short SessionId
        {
            get
            {
                return sessionId;
            }
            // Private setter, so SessionId can change only from inside the class.
            private set
            {
                if (sessionId == value)
                    return;

                sessionId = value;

                OnPropertyChanged(PROPERTY_NAME_SESSION_ID);
            }
        }

        /// <summary>
        /// Read-only view of the TCP socket field, which GroundSensor commands pass to
        /// SDK.SendCommand. It starts null.
        /// </summary>
        internal Socket TCPSocket
        {
            get
            {
                return myTCPSocket;
            }
        }

        /// <summary>
        /// Compared with SessionId by IsControlOwned. Unlike SessionId, it can be set publicly.
        /// </summary>
        public short TokenId
        {
            get
            {
                return tokenId;
            }
            set
            {
                if (tokenId == value)
                    return;

                tokenId = value;

                OnPropertyChanged(PROPERTY_NAME_TOKEN_ID);
            }
        }

        public string Owner
        {
            get
            {
                return owner;
            }
            set
            {
                if (owner == value)
                    return;

                owner = value;

                OnPropertyChanged(PROPERTY_NAME_OWNER);
            }
        }

        public short RemoteRequestStatus
        {
            get
            {
                return remoteRequestStatus;
            }
            set
            {
                if (remoteRequestStatus == value)
                    return;

                remoteRequestStatus = value;

                OnPropertyChanged(PROPERTY_NAME_REMOTE_REQUEST_STATUS);
            }
        }

        public string Requester
        {
            get
            {
                return requester;
            }
            set
            {
                if (requester == value)
                    return;

                requester = value;

                OnPropertyChanged(PROPERTY_NAME_REQUESTER);
            }
        }

        public short Countdown
        {
            get
            {
                return countdown;
            }
            set
            {
                if (countdown == value)
                    return;

                countdown = value;

                OnPropertyChanged(PROPERTY_NAME_COUNTDOWN);
            }
        }

        public string ConfChangedTimestamp
        {
            get
            {
                return confChangedTimestamp;
            }
            set
            {
                if (confChangedTimestamp == value)
                    return;

                confChangedTimestamp = value;

                OnPropertyChanged(PROPERTY_NAME_CONF_CHANGED_TIMESTAMP);
            }
        }

        public int ConfChangedFlag
        {
            get
            {
                return confChangedFlag;
            }
            set
            {
                if (confChangedFlag == value)
                    return;

                confChangedFlag = value;

                OnPropertyChanged(PROPERTY_NAME_CONF_CHANGED_FLAG);
            }
        }

        public bool Connected
        {
            get
            {
                return connected;
            }
            // Private setter, so code outside the class changes Connected only through Connect and
            // Disconnect.
            private set
            {
                if (connected == value)
                    return;

                connected = value;

                OnPropertyChanged(PROPERTY_NAME_CONNECTED);
            }
        }

        public string LastDiscoveryUDPNotification
        {
            get
            {
                return lastDiscoveryUDPNotification;
            }
            // A new string is stored and announced before it is parsed, so a malformed line stays
            // stored and the setter then throws SDKException. Assigning the same string again does
            // nothing and is not reparsed.
            set
            {
                if (lastDiscoveryUDPNotification == value)
                    return;

                lastDiscoveryUDPNotification = value;

                OnPropertyChanged(PROPERTY_NAME_LAST_DISCOVERY_UDPNotification);

                InitializeFromDiscoveryUDPNotification(lastDiscoveryUDPNotification);
            }
        }

        /// <summary>
        /// Base wait for device commands. GroundSensor adds 400 for most commands and 3000 for
        /// LongBITResult, so Timeout 10000 gives waits of 10400 and 13000.
        /// </summary>
        public int Timeout
        {
            get
            {
                return timeout;
            }
            set
            {
                if (timeout == value)
                    return;

                timeout = value;

                OnPropertyChanged(PROPERTY_NAME_TIMEOUT);
            }
        }

        public byte[] DeviceConfig
        {
            get
            {
                return deviceConfig;
            }
            set
            {
                // Assignment is delegated to ImportDeviceConfig instead of storing value directly.
                ImportDeviceConfig(value);
            }
        }

        /// <summary>
        /// Public setter; IsControlOwned does not consult this flag.
        /// </summary>
        public bool ControlLocked
        {
            get
            {
                return controlLocked;
            }
            set
            {
                if (controlLocked == value)
                    return;

                controlLocked = value;

                OnPropertyChanged(PROPERTY_NAME_CONTROL_LOCKED);
            }
        }

        public ushort UDPPortNumberBase
        {
            get
            {
                return udpPortNumberBase;
            }
            set
            {
                if (udpPortNumberBase == value)
                    return;

                udpPortNumberBase = value;

                OnPropertyChanged(PROPERTY_NAME_UDP_PORT_NUMBER_BASE);
            }
        }

        public bool UseCustomUDPPort
        {
            get
            {
                return useCustomUDPPort;
            }
            set
            {
                if (useCustomUDPPort == value)
                    return;

                useCustomUDPPort = value;

                OnPropertyChanged(PROPERTY_NAME_USE_CUSTOM_UDP_PORT);
            }
        }

        public ushort CustomUDPPort
        {
            get
            {
                return customUDPPort;
            }
            set
            {
                if (customUDPPort == value)
                    return;

                customUDPPort = value;

                OnPropertyChanged(PROPERTY_NAME_CUSTOM_UDP_PORT);
            }
        }

        public string Username
        {
            get
            {
                return username;
            }
            // Username, Password and ModelName store values without an equality check or
            // PropertyChanged.
            set
            {
                username = value;
            }
        }

        public string Password
        {
            get
            {
                return password;
            }
            set
            {
                password = value;
            }
        }

        public string ModelName
        {
            get
            {
                return modelName;
            }
            set
            {
                modelName = value;
            }
        }

        #endregion _::Public_Properties:_
        #region _::Private_Methods:_

        /// <summary>
        /// Expects exactly 13 comma-separated tokens: a '$LUVEO' or '$NEXUS' header, then name, id,
        /// IP address, port, transmission type, multicast address, multicast port, TTL, sensor
        /// type, notification interval, control request timeout and host type. A name containing a
        /// comma adds a token, giving 14, so the whole line is rejected.
        /// </summary>
        private void InitializeFromDiscoveryUDPNotification(string udpNotification)
        {
            char[] separator = new char[1];
            string tmpName = string.Empty;
            string tmpId = string.Empty;
            string tmpIPAddress = string.Empty;
            ushort tmpPort = 0;
            short tmpTransmissionType = 0;
            string tmpMulticastAddress = string.Empty;
            ushort tmpMulticastPort = 0;
            short tmpMulticastTTL = 0;
            short tmpSensorType = 0;
            short tmpDiscoveryUDPNotificationInterval = 0;
            short tmpControlRequestTimeout = 0;
            short tmpHostType = 0;
            bool thrEvent = false;

            separator[0] = ',';

            string[] tokens = udpNotification.Split(separator);

            if (tokens == null)
            {
                throw new SDKException((short)SDKException.ErrorTypes.ERROR_PARSING_DISCOVERY_DATA);
            }

            // Any other count or header throws ERROR_PARSING_DISCOVERY_DATA before any property is
            // touched.
            if ((tokens.Length != EXPECTED_DISCOVERY_FIELDS) || ((tokens[0] != "$LUVEO") && (tokens[0] != "$NEXUS")))
            {
                throw new SDKException((short)SDKException.ErrorTypes.ERROR_PARSING_DISCOVERY_DATA);
            }

            tmpName = tokens[1];
            tmpId = tokens[2];
            tmpIPAddress = tokens[3];
            // TryParse results are not checked, so an unparsable number stores 0. A port of 70000
            // does not fit a ushort and also becomes 0.
            ushort.TryParse(tokens[4], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpPort);
            short.TryParse(tokens[5], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpTransmissionType);
            tmpMulticastAddress = tokens[6];
            ushort.TryParse(tokens[7], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpMulticastPort);
            short.TryParse(tokens[8], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpMulticastTTL);
            short.TryParse(tokens[9], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpSensorType);
            short.TryParse(tokens[10], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpDiscoveryUDPNotificationInterval);
            short.TryParse(tokens[11], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpControlRequestTimeout);
            short.TryParse(tokens[12], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpHostType);

            // Compared with the current properties before they are assigned, so one
            // OnDeviceChanged sums up the update while each setter still raises its own
            // PropertyChanged.
            thrEvent = (tmpName != Name) ||
                       (tmpId != ServerId) ||
                       (tmpIPAddress != IPAddress) ||
                       (tmpPort != Port) ||
                       (tmpTransmissionType != TransmissionType) ||
                       (tmpMulticastAddress != MulticastAddress) ||
                       (tmpMulticastPort != MulticastPort) ||
                       (tmpMulticastTTL != MulticastTTL) ||
                       (tmpSensorType != SensorType) ||
                       (tmpDiscoveryUDPNotificationInterval != UDPNotificationInterval) ||
                       (tmpControlRequestTimeout != ControlRequestTimeout) ||
                       (tmpHostType != HostType)
                       ;

            // Assigned through the public setters, so each changed value raises its own
            // PropertyChanged, in token order.
            Name = tmpName;
            ServerId = tmpId;
            // The IPAddress taken from the discovery line is the address that Start, Stop and
            // StatusGet later use.
            IPAddress = tmpIPAddress;
            Port = tmpPort;
            TransmissionType = tmpTransmissionType;
            MulticastAddress = tmpMulticastAddress;
            MulticastPort = tmpMulticastPort;
            MulticastTTL = tmpMulticastTTL;
            SensorType = tmpSensorType;
            UDPNotificationInterval = tmpDiscoveryUDPNotificationInterval;
            ControlRequestTimeout = tmpControlRequestTimeout;
            HostType = tmpHostType;

            if (thrEvent == true)
            {
                OnDeviceChanged();
            }
        }

        /// <summary>
        /// Queues the event on the thread pool, so the caller returns at once and handlers run on a
        /// pool thread.
        /// </summary>
        public void InvokeDeviceChanged()
        {
            ThreadPool.QueueUserWorkItem(InvokeDeviceChangedThread);
        }

        public void InvokeDeviceAdded()
        {
            ThreadPool.QueueUserWorkItem(InvokeDeviceAddedThread);
        }

        /// <summary>
        /// A null argument is ignored. Otherwise the alarm and its predecessor get this server's id
        /// before queuing, so handlers on the pool thread can see which server produced them.
        /// </summary>
        public void InvokeAlarmReceived(AlarmReceivedEventArgs e)
        {
            if (e == null)
            {
                return;
            }

            if (e.Alarm != null)
            {
                e.Alarm.ServerId = this.serverId;
            }

            if (e.Previous != null)
            {
                e.Previous.ServerId = this.serverId;
            }

            ThreadPool.QueueUserWorkItem(InvokeAlarmReceivedThread, e);
        }

        #endregion _::Private_Methods:_
        #region _::Public_Static_Constants:_
        /// <summary>
        /// Names raised through OnPropertyChanged by the matching property setters.
        /// </summary>
        public const string PROPERTY_NAME_IR = "IR";
        public const string PROPERTY_NAME_DLTV = "DLTV";
        public const string PROPERTY_NAME_PT = "PT";
        public const string PROPERTY_NAME_VIDEO_SOURCE = "VideoSource";
        public const string PROPERTY_NAME_OSD = "OSD";
        public const string PROPERTY_NAME_VIDEO_TRACKER = "VideoTracker";
        public const string PROPERTY_NAME_FOVEUS = "Foveus";
        public const string PROPERTY_NAME_GEO = "GEO";
        public const string PROPERTY_NAME_WIDE_EYE = "WideEye";
        public const string PROPERTY_NAME_RADAR = "Radar";
        public const string PROPERTY_NAME_DVR = "DVR";
        public const string PROPERTY_NAME_GROUND_SENSOR = "GroundSensor";
        public const string PROPERTY_NAME_IO_SENSOR = "IOSensor";
        public const string PROPERTY_NAME_UAV = "UAV";
        public const string PROPERTY_NAME_LRF = "LRF";
        public const string PROPERTY_NAME_VPU = "VPU";
        public const string PROPERTY_NAME_ALARM_MANAGER = "AlarmManager";
        public const string PROPERTY_NAME_GPS = "GPS";
        public const string PROPERTY_NAME_ON_BOARD = "OnBoard";
        public const string PROPERTY_NAME_GYRO = "GYRO";
        public const string PROPERTY_NAME_LIGHT = "Light";
        public const string PROPERTY_NAME_WS_GUI = "WSGUI";
        public const string PROPERTY_NAME_WS_MAP = "WSMap";
        public const string PROPERTY_NAME_WS_VIDEO_WALL = "WSVideoWall";
        public const string PROPERTY_NAME_AIS = "AIS";
        public const string PROPERTY_NAME_MESSAGING = "Messaging";
        public const string PROPERTY_NAME_JAMMER = "Jammer";
        public const string PROPERTY_NAME_SOUND = "SOUND";
        public const string PROPERTY_NAME_INTERFACE = "INTERFACE";
        public const string PROPERTY_NAME_SERIALREMOTE = "SERIALREMOTE";
        public const string PROPERTY_NAME_THERMO = "THERMO";
        public const string PROPERTY_NAME_THERMOSTAT = "THERMOSTAT";

        public const string PROPERTY_NAME_NAME = "Name";
        public const string PROPERTY_NAME_SERVER_ID = "ServerId";
        public const string PROPERTY_NAME_IP_ADDRESS = "IPAddress";
        public const string PROPERTY_NAME_PORT = "Port";
        public const string PROPERTY_NAME_TRANSMISSION_TYPE = "TransmissionType";
        public const string PROPERTY_NAME_MULTICAST_ADDRESS = "MulticastAddress";
        public const string PROPERTY_NAME_MULTICAST_PORT = "MulticastPort";
        public const string PROPERTY_NAME_MULTICAST_TTL = "MulticastTTL";
        public const string PROPERTY_NAME_SENSOR_TYPE = "SensorType";
        public const string PROPERTY_NAME_UDPNotification_INTERVAL = "UDPNotificationInterval";
        public const string PROPERTY_NAME_CONTROL_REQUEST_TIMEOUT = "ControlRequestTimeout";
        public const string PROPERTY_NAME_DISCONNECT_TIMEOUT = "DisconnectTimeout";
        public const string PROPERTY_NAME_HOST_TYPE = "HostType";
        public const string PROPERTY_NAME_TOKEN_ID = "TokenId";
        public const string PROPERTY_NAME_OWNER = "Owner";
        public const string PROPERTY_NAME_REMOTE_REQUEST_STATUS = "RemoteRequestStatus";
        public const string PROPERTY_NAME_REQUESTER = "Requester";
        public const string PROPERTY_NAME_COUNTDOWN = "Countdown";
        public const string PROPERTY_NAME_CONF_CHANGED_TIMESTAMP = "ConfChangedTimestamp";
        public const string PROPERTY_NAME_CONF_CHANGED_FLAG = "ConfChangedFlag";
        public const string PROPERTY_NAME_SESSION_ID = "SessionId";
        public const string PROPERTY_NAME_CONNECTED = "Connected";
        public const string PROPERTY_NAME_LAST_DISCOVERY_UDPNotification = "LastDiscoveryUDPNotification";
        public const string PROPERTY_NAME_TIMEOUT = "Timeout";
        public const string PROPERTY_NAME_DEVICE_CONFIG = "DeviceConfig";
        public const string PROPERTY_NAME_CONTROL_LOCKED = "ControlLocked";
        public const string PROPERTY_NAME_UDP_PORT_NUMBER_BASE = "UDPPortNumberBase";
        public const string PROPERTY_NAME_USE_CUSTOM_UDP_PORT = "UseCustomUDPPort";
        public const string PROPERTY_NAME_CUSTOM_UDP_PORT = "CustomUDPPort";
        #endregion _::Public_Static_Constants:_
    }
}
