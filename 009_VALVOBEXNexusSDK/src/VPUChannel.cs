/*
 * Holds the state of one VPU channel slot as plain get/set properties with no validation or change
 * notification. VPU.ProcessVPUChannelUDPNotification writes fields 5 to 24 of a $VPUCHANNEL
 * notification into these properties in declaration order, from ServerName to PPVPort. The VPU's
 * alarm handler keeps LastAlarm pointing at the latest alarm for the slot. A record is created
 * only on the first notification for its index and is updated in place after that.
 */
namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// Represents a VPU channel, it contains information provided by the VPU.
    /// </summary>
    public class VPUChannel
    {
        /// <summary>
        /// Set from notification fields 5 to 7 as raw strings, with no address or format check.
        /// </summary>
        private string serverName;
        private string serverId;
        private string serverIPAddress;
        /// <summary>
        /// Field 8, parsed with ushort.Parse, so a notification carrying a value outside 0 to 65535
        /// throws instead of being stored.
        /// </summary>
        private ushort serverPort;
        /// <summary>
        /// Fields 9 to 11. VideoId and DeviceId are ints, while DeviceType is a short, so
        /// short.Parse rejects device types outside -32768 to 32767.
        /// </summary>
        private int videoId;
        private short deviceType;
        private int deviceId;
        /// <summary>
        /// Fields 12 and 13. The timestamp is an int parsed with int.Parse, not a string like
        /// Alarm.Timestamp.
        /// </summary>
        private int errorEventId;
        private int errorEventTimestamp;
        /// <summary>
        /// Fields 14 to 16, all parsed as int.
        /// </summary>
        private int vmdAreaEventId;
        private int vmdAreaEventPoints;
        private int vmdAreaEventTimestamp;
        /// <summary>
        /// Fields 17 to 21. trackerRuleText (field 20) is kept as raw text, and it cannot itself
        /// hold a comma because the notification is split on every comma.
        /// </summary>
        private int trackerEventId;
        private int trackerEventOldArea;
        private int trackerEventNewArea;
        private string trackerRuleText;
        private int trackerEventTimestamp;
        /// <summary>
        /// Fields 22 to 24. Unlike serverPort, ppvPort is an int, so any value int.Parse accepts is
        /// stored.
        /// </summary>
        private int ppvRecast;
        private string ppvIPAddress;
        private int ppvPort;
        /// <summary>
        /// Not part of the channel notification. It is set by the VPU's alarm handler and stays
        /// null until the first accepted alarm for this slot.
        /// </summary>
        private Alarm lastAlarm;

        /// <summary>
        /// Last alarm.
        /// </summary>
        public Alarm LastAlarm
        {
            get
            {
                return lastAlarm;
            }
            set
            {
                // Plain assignment. The VPU copies the old value into
                // AlarmReceivedEventArgs.Previous before replacing it, so no history is kept here.
                lastAlarm = value;
            }
        }

        /// <summary>
        /// Server name.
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
        /// Server identifier.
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
        /// Server IP address.
        /// </summary>
        public string ServerIPAddress
        {
            get
            {
                return serverIPAddress;
            }
            set
            {
                serverIPAddress = value;
            }
        }

        /// <summary>
        /// Server port.
        /// </summary>
        public ushort ServerPort
        {
            get
            {
                return serverPort;
            }
            set
            {
                serverPort = value;
            }
        }

        /// <summary>
        /// Video Id.
        /// </summary>
        public int VideoId
        {
            get
            {
                return videoId;
            }
            set
            {
                videoId = value;
            }
        }

        /// <summary>
        /// Device type.
        /// </summary>
        public short DeviceType
        {
            get
            {
                return deviceType;
            }
            set
            {
                deviceType = value;
            }
        }

        /// <summary>
        /// Device Id.
        /// </summary>
        public int DeviceId
        {
            get
            {
                return deviceId;
            }
            set
            {
                deviceId = value;
            }
        }

        /// <summary>
        /// Error event Id.
        /// </summary>
        public int ErrorEventId
        {
            get
            {
                return errorEventId;
            }
            set
            {
                errorEventId = value;
            }
        }

        /// <summary>
        /// Error event timestamp.
        /// </summary>
        public int ErrorEventTimestamp
        {
            get
            {
                return errorEventTimestamp;
            }
            set
            {
                errorEventTimestamp = value;
            }
        }

        /// <summary>
        /// VMD area event Id.
        /// </summary>
        public int VMDAreaEventId
        {
            get
            {
                return vmdAreaEventId;
            }
            set
            {
                vmdAreaEventId = value;
            }
        }

        /// <summary>
        /// VMD area event points.
        /// </summary>
        public int VMDAreaEventPoints
        {
            get
            {
                return vmdAreaEventPoints;
            }
            set
            {
                vmdAreaEventPoints = value;
            }
        }

        /// <summary>
        /// VMD area event timestamp.
        /// </summary>
        public int VMDAreaEventTimestamp
        {
            get
            {
                return vmdAreaEventTimestamp;
            }
            set
            {
                vmdAreaEventTimestamp = value;
            }
        }

        /// <summary>
        /// Tracker event Id.
        /// </summary>
        public int TrackerEventId
        {
            get
            {
                return trackerEventId;
            }
            set
            {
                trackerEventId = value;
            }
        }

        /// <summary>
        /// Tracker event old area.
        /// </summary>
        public int TrackerEventOldArea
        {
            get
            {
                return trackerEventOldArea;
            }
            set
            {
                trackerEventOldArea = value;
            }
        }

        /// <summary>
        /// Tracker event new area.
        /// </summary>
        public int TrackerEventNewArea
        {
            get
            {
                return trackerEventNewArea;
            }
            set
            {
                trackerEventNewArea = value;
            }
        }

        /// <summary>
        /// Tracker rule text.
        /// </summary>
        public string TrackerRuleText
        {
            get
            {
                return trackerRuleText;
            }
            set
            {
                trackerRuleText = value;
            }
        }

        /// <summary>
        /// Tracker event timestamp.
        /// </summary>
        public int TrackerEventTimestamp
        {
            get
            {
                return trackerEventTimestamp;
            }
            set
            {
                trackerEventTimestamp = value;
            }
        }

        /// <summary>
        /// PPV recast.
        /// </summary>
        public int PPVRecast
        {
            get
            {
                return ppvRecast;
            }
            set
            {
                ppvRecast = value;
            }
        }

        /// <summary>
        /// PPV IP address.
        /// </summary>
        public string PPVIPAddress
        {
            get
            {
                return ppvIPAddress;
            }
            set
            {
                ppvIPAddress = value;
            }
        }

        /// <summary>
        /// PPV port.
        /// </summary>
        public int PPVPort
        {
            get
            {
                return ppvPort;
            }
            set
            {
                ppvPort = value;
            }
        }
    }
}
