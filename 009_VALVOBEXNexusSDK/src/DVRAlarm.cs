/*
 * Holds one alarm record from a recorder as plain mutable fields behind get/set properties with no
 * validation, so any value, including a null string, is stored as given. The copy constructor
 * duplicates every field of another instance into a new one. The default constructor leaves the
 * shorts and floats at zero and the strings null.
 */
namespace VALVOBEX.Nexus.SDK
{
    public class DVRAlarm
    {
        private short sensorType;
        private string serverId;
        private short videoId;
        private short alarmId;
        private short alarmChannel;
        private string alarmText;
        /// <summary>
        /// Kept as text rather than a parsed date, so no format is enforced here.
        /// </summary>
        private string timestamp;
        private short state;
        /// <summary>
        /// Latitude, longitude and altitude default to zero, so an unset position cannot be told
        /// apart from one that really is zero.
        /// </summary>
        private float latitude;
        private float longitude;
        private float altitude;


        public DVRAlarm()
        {
        }

        /// <summary>
        /// Copies all eleven fields one by one. Strings are immutable, so sharing their references
        /// still leaves the copy independent of later changes to the source. Passing null throws a
        /// NullReferenceException at the first field read.
        /// </summary>
        public DVRAlarm(DVRAlarm alarm)
        {
            this.sensorType = alarm.sensorType;
            this.serverId = alarm.serverId;
            this.videoId = alarm.videoId;
            this.alarmId = alarm.alarmId;
            this.alarmChannel = alarm.alarmChannel;
            this.alarmText = alarm.alarmText;
            this.timestamp = alarm.timestamp;
            this.state = alarm.state;
            this.latitude = alarm.latitude;
            this.longitude = alarm.longitude;
            this.altitude = alarm.altitude;
        }

        public short SensorType
        {
            get { return sensorType; }
            set { sensorType = value; }
        }

        public string ServerId
        {
            get { return serverId; }
            set { serverId = value; }
        }

        public short VideoId
        {
            get { return videoId; }
            set { videoId = value; }
        }

        public short AlarmId
        {
            get { return alarmId; }
            set { alarmId = value; }
        }

        public short AlarmChannel
        {
            get { return alarmChannel; }
            set { alarmChannel = value; }
        }

        public string AlarmText
        {
            get { return alarmText; }
            set { alarmText = value; }
        }

        public string Timestamp
        {
            get { return timestamp; }
            set { timestamp = value; }
        }

        public short State
        {
            get { return state; }
            set { state = value; }
        }

        public float Latitude
        {
            get { return latitude; }
            set { latitude = value; }
        }

        public float Longitude
        {
            get { return longitude; }
            set { longitude = value; }
        }

        public float Altitude
        {
            get { return altitude; }
            set { altitude = value; }
        }


    }
}
