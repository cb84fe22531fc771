/*
 * Keeps the state of one recorder channel and refreshes it from comma-separated $DVRCHANNEL
 * notification text. InitializeFromUDPNotification parses the fields into locals and compares them
 * with the current values to decide whether anything changed. It then writes them through the
 * property setters, each of which calls OnPropertyChanged with its name constant, and raises
 * ChannelChanged if it found a difference. ChannelChanged is also raised whenever the base
 * ElementChanged event fires, through the handler hooked up in the constructor.
 */
using System;
using System.Linq;
using System.Globalization;

namespace VALVOBEX.Nexus.SDK
{
    public class DVRChannel : BaseElement
    {
        public event EventHandler ChannelChanged;

        #region constants

        /// <summary>
        /// Indexes 0 to 12 are read unconditionally, so a message with fewer fields is rejected
        /// before any indexing.
        /// </summary>
        private const short DVRCHANNEL_EXPECTED_FIELDS = 13;
        private const short DVRSCHEDULE_INTERVAL_EXPECTED_FIELDS = 7;

        /// <summary>
        /// Returned by GetDeviceTypeFromString for any text other than the two tags below.
        /// </summary>
        private const short NONE = -1;
        private const string IR_STR = "IR";
        private const string DLTV_STR = "DLTV";

        public const string PROPERTY_NAME_SERVER_NAME = "ServerName";
        public const string PROPERTY_NAME_SERVER_ID = "ServerId";
        public const string PROPERTY_NAME_SERVER_IP_ADDRESS = "ServerIPAddress";
        public const string PROPERTY_NAME_PORT = "Port";
        public const string PROPERTY_NAME_VIDEO_ID = "VideoId";
        public const string PROPERTY_NAME_DEVICE_TYPE = "DeviceType";
        public const string PROPERTY_NAME_DEVICE_ID = "DeviceId";
        public const string PROPERTY_NAME_SENSOR_ID = "SensorId";
        public const string PROPERTY_NAME_RECORDING = "Recording";
        public const string PROPERTY_NAME_ENABLED = "Enabled";
        public const string PROPERTY_NAME_MODE = "Mode";


        #endregion

        #region fields

        private short videoId;
        private short deviceType;
        private short deviceId;
        private short mode;
        private short sensorId;
        private bool recording;

        private string serverName;
        private string serverId;
        private string serverIPAddress;
        private ushort port;
        private bool enabled;

        #endregion

        #region constructors

        /// <summary>
        /// DVRChannel constructor
        /// </summary>
        public DVRChannel()
            : base()
        {
            // Forwards every base ElementChanged, so subscribers to ChannelChanged also hear of
            // changes at the base level.
            this.ElementChanged += new EventHandler(DVRChannel_ElementChanged);
        }

        #endregion

        #region properties

        public string ServerName
        {
            get { return serverName; }
            set
            {
                serverName = value;
                OnPropertyChanged(PROPERTY_NAME_SERVER_NAME);
            }
        }
        
        public string ServerId
        {
            get { return serverId; }
            set
            {
                serverId = value;
                OnPropertyChanged(PROPERTY_NAME_SERVER_ID);
            }
        }
      
        public string ServerIPAddress
        {
            get { return serverIPAddress; }
            set
            {
                serverIPAddress = value;
                OnPropertyChanged(PROPERTY_NAME_SERVER_IP_ADDRESS);
            }
        }
        
        public ushort Port
        {
            get { return port; }
            set
            {
                port = value;
                OnPropertyChanged(PROPERTY_NAME_PORT);
            }
        }
        public short VideoId
        {
            get { return videoId; }
            set
            {
                videoId = value;
                OnPropertyChanged(PROPERTY_NAME_VIDEO_ID);
            }
        }
        
        public short DeviceType
        {
            get { return deviceType; }
            set
            {
                deviceType = value;
                OnPropertyChanged(PROPERTY_NAME_DEVICE_TYPE);
            }
        }
      
        public short DeviceId
        {
            get { return deviceId; }
            set
            {
                deviceId = value;
                OnPropertyChanged(PROPERTY_NAME_DEVICE_ID);
            }
        }
       
        public short SensorId
        {
            get { return sensorId; }
            set
            {
                sensorId = value;
                OnPropertyChanged(PROPERTY_NAME_SENSOR_ID);
            }
        }
       
        public bool Recording
        {
            get { return recording; }
            set
            {
                recording = value;
                OnPropertyChanged(PROPERTY_NAME_RECORDING);
            }
        }

        public bool Enabled
        {
            get { return enabled; }
            set
            {
                enabled = value;
                OnPropertyChanged(PROPERTY_NAME_ENABLED);
            }
        }

        public short Mode
        {
            get { return mode; }
            set
            {
                mode = value;
                OnPropertyChanged(PROPERTY_NAME_MODE);
            }
        }
        #endregion

        #region methods

        /// <summary>
        /// Fields are read by index: 0 tag, 1 id, 2 health, 3 last BIT result, 5 server name, 6
        /// server id, 7 server address, 8 port, 9 video id, 10 device type text, 11 device id, 12
        /// recording flag, and optionally 14 mode and 15 sensor id.
        /// </summary>
        protected override void InitializeFromUDPNotification(string udpNotification)
        {
            char[] charSeparators = new char[] { ',' };

            byte id = 0;
            ushort port = 0;
            short health = 0;
            short videoId = 0;
            short mode = 0;
            short lastBITResult = 0;
            int recording = 0;
            short deviceId = 0;
            short sensorId = 0;

            // A locked channel drops the notification without touching any state, not even Active.
            if (Locked)
                return;

            // Cleared before validation, so a malformed message that throws SDKException below
            // leaves the channel inactive. It is set true again only after a full update.
            Active = false;

            // The $DVRChannel is broken up into substrings which represent
            //      individual tags and values.
            string[] lines = udpNotification.Split(charSeparators);

            if (lines == null)
                throw new SDKException(101);

            // validate that the number of expected fields are present
            if (lines.Length < DVRCHANNEL_EXPECTED_FIELDS || lines[0] != "$DVRCHANNEL")
                throw new SDKException(101);

            // Each TryParse leaves its local at 0 when the text fails to parse or is out of range,
            // so "300" for the byte id yields 0 rather than failing the message.
            byte.TryParse(lines[1], NumberStyles.Any, SDK.Culture, out id);
            short.TryParse(lines[2], NumberStyles.Any, SDK.Culture, out health);
            short.TryParse(lines[3], NumberStyles.Any, SDK.Culture, out lastBITResult);
            
            ushort.TryParse(lines[8], NumberStyles.Any, SDK.Culture, out port); 
            short.TryParse(lines[9], NumberStyles.Any, SDK.Culture, out videoId);
            short resolvedDeviceType = GetDeviceTypeFromString(lines[10]);
            short.TryParse(lines[11], NumberStyles.Any, SDK.Culture, out deviceId);
            // Any nonzero integer means recording, so "1" and "2" both give true, while "0" or
            // unparsable text gives false.
            int.TryParse(lines[12], NumberStyles.Any, SDK.Culture, out recording);

            // Mode and sensor id are optional trailing fields. When they are absent the current
            // values are kept, not reset, so a 15-field message updates Mode but leaves SensorId
            // unchanged.
            if (lines.Length >= 15)
                short.TryParse(lines[14], NumberStyles.Any, SDK.Culture, out mode);

            if (lines.Length >= 16)
                short.TryParse(lines[15], NumberStyles.Any, SDK.Culture, out sensorId);
 
            // Check to see if the channel settings have changed
            bool channelChanged = ((Id != id) ||
                                    (Health != health) ||
                                    (LastBITResult != lastBITResult) ||
                                    (ServerName != lines[5]) ||
                                    (ServerId != lines[6]) ||
                                    (ServerIPAddress != lines[7]) ||
                                    (Port != port) ||
                                    (VideoId != videoId) ||
                                    (DeviceType != resolvedDeviceType) ||
                                    (DeviceId != deviceId) ||
                                    (Recording != (recording !=0) ));

            // The optional values count toward a change only when the message contains them.
            if (lines.Length >= 15)
                channelChanged = channelChanged || (this.mode != mode);

            if (lines.Length >= 16)
                channelChanged = channelChanged || (this.sensorId != sensorId); 

            // These setters in this class call OnPropertyChanged even when the value is unchanged.
            Id = id;
            Health = health;
            LastBITResult = lastBITResult;
            ServerName = lines[5];
            ServerId = lines[6];
            ServerIPAddress = lines[7];
            Port = port;
            this.VideoId = videoId;
            this.DeviceType = resolvedDeviceType;
            this.DeviceId = deviceId;
            this.Recording = (recording != 0);

            if (lines.Length >= 15)
                this.Mode = mode;

            if (lines.Length >= 16)
                this.SensorId = sensorId;

            // Raised at most once per notification and only after all values are stored, so
            // handlers see the complete new state.
            if (channelChanged)
                OnChannelChanged();
          
            Active = true;
        }

        protected virtual void OnChannelChanged()
        {
            if (ChannelChanged == null)
                return;

            ChannelChanged(this, new EventArgs());
        }


        private void DVRChannel_ElementChanged(object sender, EventArgs e)
        {
            OnChannelChanged();
        }

        /// <summary>
        /// Maps the exact tags "IR" to 5 and "DLTV" to 4. Any other text, including "ir", empty or
        /// null, returns NONE (-1); a null value matches no case and does not throw.
        /// </summary>
        private short GetDeviceTypeFromString(string value)
        {
            short tmpDeviceType = NONE;

            switch (value)
            {
                case IR_STR:
                    tmpDeviceType = 5;
                    break;
                case DLTV_STR:
                    tmpDeviceType = 4;
                    break;
            }

            return tmpDeviceType;
        }

        #endregion
    }
}
