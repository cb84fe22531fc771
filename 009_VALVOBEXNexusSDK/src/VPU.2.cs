/*
 * Models one video processing unit reached through a Server. It keeps up to 256 channel records
 * filled from comma-separated UDP notifications, tracks the latest alarm for each channel, and
 * sends numbered request messages over the server's TCP socket. The constructor subscribes to the
 * server's alarm notifications, but an alarm is kept only after a channel notification has created
 * the matching slot. Both notification parsers do nothing while Locked is set, and they clear
 * Active while they work and set it again only on success. Each command method builds a Message
 * with device type 25 and this unit's Id, sends it with SDK.SendCommand, and copies the reply
 * parameters into the caller's ref arguments. It then turns a nonzero return code into an
 * SDKException offset by S_BASE.
 */
using System;
using System.Globalization;
using System.IO;
using System.Net.Sockets;
namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// Represents a video processing unit (VPU), which processes the incoming video.
    /// </summary>
    public class VPU : Device
    {
        /// <summary>
        /// PropertyChanged event notification "Server" property identifier.
        /// </summary>
        public const string PROPERTY_NAME_SERVER = "Server";

        /// <summary>
        /// PropertyChanged event notification "Channels" property identifier.
        /// </summary>
        public const string PROPERTY_NAME_CHANNELS = "Channels";

        /// <summary>
        /// Minimum number of comma-separated fields in a $VPU notification. Only fields 1 to 3 are
        /// read, but shorter strings are still rejected with error 101.
        /// </summary>
        private const short EXPECTED_FIELDS = 5;
        /// <summary>
        /// Minimum field count for a $VPUCHANNEL notification. Fields up to index 24 are read, so
        /// this bound keeps every field index in range.
        /// </summary>
        private const short VPUCHANNEL_EXPECTED_FIELDS = 25;
        /// <summary>
        /// Fixed size of the channel table, so channel indices from notifications and alarms must
        /// fall in 0 to 255.
        /// </summary>
        private const short MAX_CHANNELS = 256;

        private Server server;
        /// <summary>
        /// One slot per channel index. A slot stays null until its first channel notification
        /// arrives, and the alarm handler ignores alarms for null slots.
        /// </summary>
        private VPUChannel[] channels;

        /// <summary>
        /// It is signaled when a new channel has been received.
        /// </summary>
        public event EventHandler ChannelReceived;

        /// <summary>
        /// Raised when an alarm has been received.
        /// </summary>
        public event AlarmReceivedEventHandler AlarmReceived;

        /// <summary>
        /// Constructor.
        /// </summary>
        /// <param name="associatedServer">Server to which belongs this VPU.</param>
        public VPU(Server associatedServer)
        {
            // Assigned to the field directly rather than through the Server setter, so no
            // PropertyChanged is raised during construction.
            server = associatedServer;
            // From here on, every alarm the server receives is routed through
            // Server_AlarmUDPNotificationReceived.
            server.AlarmUDPNotificationReceived += Server_AlarmUDPNotificationReceived;
            // All 256 slots start null.
            channels = new VPUChannel[MAX_CHANNELS];
        }

        /// <summary>
        /// Server to which belongs this VPU.
        /// </summary>
        public Server Server
        {
            get
            {
                return server;
            }
            private set
            {
                // Reference comparison, so only assigning a different Server object raises
                // PropertyChanged.
                if (!ReferenceEquals(server, value))
                {
                    server = value;
                    OnPropertyChanged(PROPERTY_NAME_SERVER);
                }
            }
        }

        /// <summary>
        /// VPU channels array.
        /// </summary>
        public VPUChannel[] Channels
        {
            get
            {
                return channels;
            }
            set
            {
                // Compares array references, not contents. Editing elements of the current array
                // raises nothing, while assigning a new array raises PropertyChanged once. Later
                // notifications and alarms index into the new array, and indices at or beyond its
                // length are rejected.
                if (channels != value)
                {
                    channels = value;
                    OnPropertyChanged(PROPERTY_NAME_CHANNELS);
                }
            }
        }

        /// <summary>
        /// Process UDP notification indicating VPU channel updated.
        /// </summary>
        /// <param name="udpNotification">UDP notification string.</param>
        public void ProcessVPUChannelUDPNotification(string udpNotification)
        {
            char[] separators = { ',' };
            string[] fields;
            int index;
            int numFields;
            bool newChannel;

            // While Locked is set, the notification is dropped without touching Active or the
            // channel table.
            if (Locked)
                return;

            // Active is cleared first and set again only at the end. If any parse below throws,
            // Active stays false and the slot may hold a mix of old and new values.
            Active = false;
            newChannel = false;
            fields = udpNotification.Split(separators);

            if (fields == null)
                throw new SDKException(101);

            numFields = fields.Length;
            // Anything with fewer than 25 fields, or with a first field other than the $VPUCHANNEL
            // tag, fails with error 101. Extra trailing fields are ignored.
            if (numFields < VPUCHANNEL_EXPECTED_FIELDS || fields[0] != "$VPUCHANNEL")
                throw new SDKException(101);

            // Field 1 is the channel index. Example: "$VPUCHANNEL,3,..." with 25 fields updates
            // slot 3, while an index of 256 or -1 is rejected with error 101. Non-numeric text
            // makes int.Parse throw FormatException or OverflowException instead of SDKException.
            index = int.Parse(fields[1]);
            if (index < 0 || index >= channels.Length)
                throw new SDKException(101);

            // The first notification for an index creates its record. Later ones update the same
            // object in place, so references already handed out see the new values.
            if (channels[index] == null)
            {
                channels[index] = new VPUChannel();
                newChannel = true;
            }

            // Fields 2 to 4 are not read. Fields 5 to 24 map one to one onto the channel
            // properties in the order below.
            channels[index].ServerName = fields[5];
            channels[index].ServerId = fields[6];
            channels[index].ServerIPAddress = fields[7];
            // ushort.Parse throws OverflowException for ports outside 0 to 65535, and the earlier
            // properties of this slot are already updated when it does.
            channels[index].ServerPort = ushort.Parse(fields[8]);
            channels[index].VideoId = int.Parse(fields[9]);
            channels[index].DeviceType = short.Parse(fields[10]);
            channels[index].DeviceId = int.Parse(fields[11]);

            channels[index].ErrorEventId = int.Parse(fields[12]);
            channels[index].ErrorEventTimestamp = int.Parse(fields[13]);

            channels[index].VMDAreaEventId = int.Parse(fields[14]);
            channels[index].VMDAreaEventPoints = int.Parse(fields[15]);
            channels[index].VMDAreaEventTimestamp = int.Parse(fields[16]);

            channels[index].TrackerEventId = int.Parse(fields[17]);
            channels[index].TrackerEventOldArea = int.Parse(fields[18]);
            channels[index].TrackerEventNewArea = int.Parse(fields[19]);
            channels[index].TrackerRuleText = fields[20];
            channels[index].TrackerEventTimestamp = int.Parse(fields[21]);

            channels[index].PPVRecast = int.Parse(fields[22]);
            channels[index].PPVIPAddress = fields[23];
            channels[index].PPVPort = int.Parse(fields[24]);

            // ChannelReceived fires only for a newly created slot, not on later updates of an
            // existing one.
            if (newChannel)
            {
                OnVPUChannelReceived();
            }

            Active = true;
        }

        /// <summary>
        /// Initialize object properties from UDP notification.
        /// </summary>
        /// <param name="udpNotification">UDP notification.</param>
        protected override void InitializeFromUDPNotification(string udpNotification)
        {
            char[] separators = { ',' };
            string[] fields;
            int numFields;
            byte neId;
            short neHealth;
            short neLastBITResult;
            bool changed;

            // Uses the same Locked and Active handling as ProcessVPUChannelUDPNotification.
            if (Locked)
                return;

            Active = false;

            fields = udpNotification.Split(separators);

            if (fields == null)
                throw new SDKException(101);

            numFields = fields.Length;

            // Needs at least five fields and the $VPU tag, even though only fields 1 to 3 are
            // used.
            if (numFields < EXPECTED_FIELDS || fields[0] != "$VPU")
                throw new SDKException(101);

            // TryParse does not throw. Text that fails to parse with SDK.Culture, or a value too
            // large for the type (for example 300 for the byte Id), yields 0, and 0 is stored.
            byte.TryParse(fields[1], NumberStyles.Any, SDK.Culture, out neId);
            short.TryParse(fields[2], NumberStyles.Any, SDK.Culture, out neHealth);
            short.TryParse(fields[3], NumberStyles.Any, SDK.Culture, out neLastBITResult);

            // Compared before assignment so the old values are still available. Example: stored Id
            // 2, Health 1, LastBITResult 0 and a notification carrying 2,3,0 give changed true and
            // raise OnDeviceChanged once. An identical repeat raises nothing.
            changed = Id != neId || Health != neHealth || LastBITResult != neLastBITResult;

            Id = neId;
            Health = neHealth;
            LastBITResult = neLastBITResult;

            if (changed)
                OnDeviceChanged();

            Active = true;
        }

        /// <summary>
        /// Upload (from client to server) a profile for a given VPU channel.
        /// </summary>
        /// <param name="channel">VPU channel.</param>
        /// <param name="profile">Profile.</param>
        /// <param name="file">File.</param>
        public void ProfileUpload(short channel, string profile, string file)
        {
            // Every failure ends as an SDKException. A nonzero return code from SDK.WebUploadFile
            // is thrown with that code, an SDKException passes through unchanged, and any other
            // exception is replaced by SDKException(1) without keeping the original.
            try
            {
                short ret;

                // The transfer addresses the server's IP address.
                ret = SDK.WebUploadFile(server.IPAddress, 100, profile, file);

                if (ret != 0)
                    throw new SDKException(ret);
            }
            catch (SDKException)
            {
                // A bare rethrow keeps the stack trace of the code exception raised above.
                throw;
            }
            catch
            {
                throw new SDKException(1);
            }
        }

        /// <summary>
        /// Download (from server to client) a profile for a given VPU channel.
        /// </summary>
        /// <param name="channel">VPU channel.</param>
        /// <param name="profile">Profile.</param>
        /// <param name="file">File.</param>
        public void ProfileDownload(short channel, string profile, string file)
        {
            // Same error mapping as ProfileUpload, using SDK.WebDownloadFile.
            try
            {
                short ret;

                ret = SDK.WebDownloadFile(server.IPAddress, 100, profile, file);

                if (ret != 0)
                    throw new SDKException(ret);
            }
            catch (SDKException)
            {
                throw;
            }
            catch
            {
                throw new SDKException(1);
            }
        }

        /// <summary>
        /// Get VPU channel number.
        /// </summary>
        /// <param name="number">Number of VPU channels.</param>
        public void ChannelNumberGet(ref short number)
        {
            Message message = new Message();
            Message ret = new Message();

            // Function 1 with SubFunction 1 to 5 forms the configuration queries in this class.
            // Device type 25 is the same type the alarm handler filters on.
            message.Function = 1;
            message.SubFunction = 1;
            message.DeviceType = 25;
            message.DeviceId = Id;

            // ret is seeded with one parameter for each expected reply value, in the order the
            // values are read back by index after SendCommand.
            ret.AddParameter(number);

            // The allowance passed is the server's Timeout plus 400, as for every other command
            // here except LongBITResult.
            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);

            // The unboxing cast requires position 0 of the reply to hold a boxed short; otherwise
            // InvalidCastException is thrown. The ref value is written before the return code is
            // checked, so the caller's variable is updated even when an exception follows.
            number = (short)ret.Parameters[0];

            // Device return codes are shifted by SDKException.S_BASE and cast to short, so a
            // return code of 5 becomes exception code S_BASE + 5.
            if (ret.ReturnCode != 0)
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
        }


        /// <summary>
        /// Get channel configuration.
        /// </summary>
        /// <param name="id">Channel Identifier.</param>
        /// <param name="serverit">S.I.T. of the server associated to the channel.</param>
        /// <param name="servername">Server associated to the channel.</param>
        /// <param name="serverip">Server IP address associated to the channel.</param>
        /// <param name="videoid">Video Identifier.</param>
        /// <param name="cameratype">Camera type.</param>
        /// <param name="cameraid">Camera Identifier.</param>
        public void ChannelConfigurationGet(short id, ref string serverit, ref string servername,
            ref string serverip, ref short videoid, ref short cameratype, ref short cameraid)
        {
            Message message = new Message();
            Message ret = new Message();

            message.Function = 1;
            message.SubFunction = 2;
            message.DeviceType = 25;
            message.DeviceId = Id;

            // The channel id is the only request parameter. The six ref values are outputs, and
            // their incoming values are only added to ret as seeds.
            message.AddParameter(id);

            ret.AddParameter(serverit);
            ret.AddParameter(servername);
            ret.AddParameter(serverip);
            ret.AddParameter(videoid);
            ret.AddParameter(cameratype);
            ret.AddParameter(cameraid);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);

            // Reply positions 0 to 5 map onto the ref arguments in the order they were seeded,
            // with the three strings first.
            serverit = (string)ret.Parameters[0];
            servername = (string)ret.Parameters[1];
            serverip = (string)ret.Parameters[2];
            videoid = (short)ret.Parameters[3];
            cameratype = (short)ret.Parameters[4];
            cameraid = (short)ret.Parameters[5];

            if (ret.ReturnCode != 0)
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Get format of the video managed by the server.
        /// </summary>
        /// <param name="id">Video Identifier</param>
        /// <param name="codec_format">Codec format.</param>
        /// <param name="mux_format">Mux format.</param>
        /// <param name="width">Video width.</param>
        /// <param name="height">Video height.</param>
        public void VideoFormatGet(short id, ref short codec_format, ref short mux_format, ref short width,
            ref short height)
        {
            Message message = new Message();
            Message ret = new Message();

            message.Function = 1;
            message.SubFunction = 3;
            message.DeviceType = 25;
            message.DeviceId = Id;

            message.AddParameter(id);

            ret.AddParameter(codec_format);
            ret.AddParameter(mux_format);
            ret.AddParameter(width);
            ret.AddParameter(height);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);

            // All four outputs are shorts, so each reply element must unbox as short.
            codec_format = (short)ret.Parameters[0];
            mux_format = (short)ret.Parameters[1];
            width = (short)ret.Parameters[2];
            height = (short)ret.Parameters[3];

            if (ret.ReturnCode != 0)
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Video recast configuration.
        /// </summary>
        /// <param name="id">Video Identifier</param>
        /// <param name="address">Recast IP address.</param>
        /// <param name="port">Recast UDP port.</param>
        /// <param name="transmission_type">Recast transmission type.</param>
        public void VideoRecastConfigGet(short id, ref string address, ref short port,
            ref short transmission_type)
        {
            Message message = new Message();
            Message ret = new Message();

            message.Function = 1;
            message.SubFunction = 4;
            message.DeviceType = 25;
            message.DeviceId = Id;

            message.AddParameter(id);

            ret.AddParameter(address);
            ret.AddParameter(port);
            ret.AddParameter(transmission_type);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);

            // Reply order is address, port, transmission type, matching the seeds above.
            address = (string)ret.Parameters[0];
            port = (short)ret.Parameters[1];
            transmission_type = (short)ret.Parameters[2];

            if (ret.ReturnCode != 0)
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Preprocessor video recast configuration.
        /// </summary>
        /// <param name="id">Video Identifier</param>
        /// <param name="enabled">1 if enabled 0 otherwise.</param>
        /// <param name="address">Recast IP address.</param>
        /// <param name="port">Recast IP port.</param>
        /// <param name="type">Recast type.</param>
        public void PreprocessedVideoRecastConfigGet(short id, ref short enabled, ref string address,
            ref short port, ref short type)
        {
            Message message = new Message();
            Message ret = new Message();

            message.Function = 1;
            message.SubFunction = 5;
            message.DeviceType = 25;
            message.DeviceId = Id;

            message.AddParameter(id);

            // enabled leads the reply, ahead of the address, unlike VideoRecastConfigGet.
            ret.AddParameter(enabled);
            ret.AddParameter(address);
            ret.AddParameter(port);
            ret.AddParameter(type);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);

            enabled = (short)ret.Parameters[0];
            address = (string)ret.Parameters[1];
            port = (short)ret.Parameters[2];
            type = (short)ret.Parameters[3];

            if (ret.ReturnCode != 0)
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Get profiles list.
        /// </summary>
        /// <param name="channel">VPU channel number.</param>
        /// <param name="profiles">Profiles.</param>
        public void ProfilesList(short channel, ref string profiles)
        {
            Message message = new Message();
            Message ret = new Message();

            // Function 2 groups the profile commands, with SubFunction 3 to 6 covering list,
            // apply, delete and request.
            message.Function = 2;
            message.SubFunction = 3;
            message.DeviceType = 25;
            message.DeviceId = Id;

            message.AddParameter(channel);

            // All profiles come back in one string, which is handed to the caller unchanged.
            ret.AddParameter(profiles);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);

            profiles = (string)ret.Parameters[0];

            if (ret.ReturnCode != 0)
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Apply profile.
        /// </summary>
        /// <param name="channel">VPU channel number.</param>
        /// <param name="profile">Profile to apply.</param>
        public void ProfileApply(short channel, string profile)
        {
            Message message = new Message();
            Message ret = new Message();

            message.Function = 2;
            message.SubFunction = 4;
            message.DeviceType = 25;
            message.DeviceId = Id;

            // Both the channel and the profile name are sent. Nothing is read back, so only the
            // return code reports the outcome.
            message.AddParameter(channel);
            message.AddParameter(profile);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);

            if (ret.ReturnCode != 0)
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Delete a profile.
        /// </summary>
        /// <param name="channel">VPU channel number.</param>
        /// <param name="profile">Profile to delete.</param>
        public void ProfileDelete(short channel, string profile)
        {
            Message message = new Message();
            Message ret = new Message();

            message.Function = 2;
            message.SubFunction = 5;
            message.DeviceType = 25;
            message.DeviceId = Id;

            // Same request layout as ProfileApply, differing only in SubFunction 5.
            message.AddParameter(channel);
            message.AddParameter(profile);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);

            if (ret.ReturnCode != 0)
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Get profile of the VPU.
        /// </summary>
        /// <param name="channel">VPU channel number.</param>
        /// <param name="profile">Current profile.</param>
        public void ProfileRequest(short channel, ref string profile)
        {
            Message message = new Message();
            Message ret = new Message();

            message.Function = 2;
            message.SubFunction = 6;
            message.DeviceType = 25;
            message.DeviceId = Id;

            message.AddParameter(channel);

            ret.AddParameter(profile);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);

            profile = (string)ret.Parameters[0];

            if (ret.ReturnCode != 0)
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Reset an area alarm.
        /// </summary>
        /// <param name="channel">VPU channel number.</param>
        /// <param name="areaid">Area identifier.</param>
        public void AlarmReset(short channel, short areaid)
        {
            Message message = new Message();
            Message ret = new Message();

            // Function 3 holds the alarm resets. These commands do not change LastAlarm in the
            // local channel table.
            message.Function = 3;
            message.SubFunction = 1;
            message.DeviceType = 25;
            message.DeviceId = Id;

            message.AddParameter(channel);
            message.AddParameter(areaid);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);

            if (ret.ReturnCode != 0)
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Reset all alarms of an area alarm manager.
        /// </summary>
        /// <param name="channel">VPU channel number.</param>
        public void AllAlarmsReset(short channel)
        {
            Message message = new Message();
            Message ret = new Message();

            message.Function = 3;
            message.SubFunction = 2;
            message.DeviceType = 25;
            message.DeviceId = Id;

            // Only the channel is sent, with no area id, unlike AlarmReset.
            message.AddParameter(channel);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);

            if (ret.ReturnCode != 0)
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Run BIT.
        /// </summary>
        public void BITExecute()
        {
            Message message = new Message();
            Message ret = new Message();

            // Function 21 groups the test and diagnostic commands, SubFunction 1 to 7.
            message.Function = 21;
            message.SubFunction = 1;
            message.DeviceType = 25;
            message.DeviceId = Id;

            // No parameters go either way, so success is shown only by a zero return code.
            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);

            if (ret.ReturnCode != 0)
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Abort BIT.
        /// </summary>
        public void BITAbort()
        {
            Message message = new Message();
            Message ret = new Message();

            message.Function = 21;
            message.SubFunction = 2;
            message.DeviceType = 25;
            message.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);

            if (ret.ReturnCode != 0)
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Get last BIT result.
        /// </summary>
        /// <param name="bit_result">Last BIT result.</param>
        public void BITResult(ref short bit_result)
        {
            Message message = new Message();
            Message ret = new Message();

            message.Function = 21;
            message.SubFunction = 3;
            message.DeviceType = 25;
            message.DeviceId = Id;

            ret.AddParameter(bit_result);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);

            bit_result = (short)ret.Parameters[0];

            if (ret.ReturnCode != 0)
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Get last NMEA by VPU.
        /// </summary>
        /// <param name="lastnmea">Last Recibed NMEA.</param>
        public void LastNMEAGet(ref string lastnmea)
        {
            Message message = new Message();
            Message ret = new Message();

            message.Function = 21;
            message.SubFunction = 4;
            message.DeviceType = 25;
            message.DeviceId = Id;

            ret.AddParameter(lastnmea);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);

            lastnmea = (string)ret.Parameters[0];

            if (ret.ReturnCode != 0)
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Get BIT long result.
        /// </summary>
        /// <param name="bitresult">Saved BIT result.</param>
        public void LongBITResult(ref string bitresult)
        {
            Message message = new Message();
            Message ret = new Message();

            message.Function = 21;
            message.SubFunction = 5;
            message.DeviceType = 25;
            message.DeviceId = Id;

            ret.AddParameter(bitresult);

            // Allows the server's Timeout plus 3000 instead of plus 400, the only command here
            // with a longer allowance.
            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 3000);

            bitresult = (string)ret.Parameters[0];

            if (ret.ReturnCode != 0)
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Query the device version.
        /// </summary>
        /// <param name="rx_data">Version format string.</param>
        public void DeviceVersionGet(ref string rx_data)
        {
            Message message = new Message();
            Message ret = new Message();

            message.Function = 21;
            message.SubFunction = 6;
            message.DeviceType = 25;
            message.DeviceId = Id;

            ret.AddParameter(rx_data);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);

            rx_data = (string)ret.Parameters[0];

            if (ret.ReturnCode != 0)
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Query the device information.
        /// </summary>
        /// <param name="rx_data">Information string.</param>
        public void DeviceInfoGet(ref string rx_data)
        {
            Message message = new Message();
            Message ret = new Message();

            // Differs from DeviceVersionGet only in SubFunction 7.
            message.Function = 21;
            message.SubFunction = 7;
            message.DeviceType = 25;
            message.DeviceId = Id;

            ret.AddParameter(rx_data);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);

            rx_data = (string)ret.Parameters[0];

            if (ret.ReturnCode != 0)
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Runs for every alarm the server receives. It keeps only alarms for device type 25 whose
        /// Index names an existing channel slot, and stores each as that slot's LastAlarm. It
        /// forwards an alarm as AlarmReceived only when its timestamp differs from the one stored
        /// before.
        /// </summary>
        private void Server_AlarmUDPNotificationReceived(object sender, AlarmReceivedEventArgs e)
        {
            // Alarms for other device types, out-of-range indices, or slots not yet created by a
            // channel notification are dropped without being stored.
            if(e == null || e.Alarm == null || e.Alarm.DeviceType != 25 || channels == null || e.Alarm.Index < 0 || e.Alarm.Index >= channels.Length || channels[e.Alarm.Index] == null)
            {
                return;
            }

            // changed is false when the new timestamp is empty or the slot has no earlier alarm;
            // otherwise it is true when the timestamps differ. Example: stored "T1" and new "T2"
            // raises the event, a repeat of "T1" does not, and the first alarm on a slot is stored
            // but not raised.
            bool changed = (e.Alarm.Timestamp == string.Empty || channels[e.Alarm.Index].LastAlarm == null ? false : !(channels[e.Alarm.Index].LastAlarm.Timestamp == e.Alarm.Timestamp));
            // Previous must be taken before LastAlarm is overwritten, so subscribers get both the
            // old and the new alarm in the same args.
            e.Previous = channels[e.Alarm.Index].LastAlarm;
            // Stored even when no event follows, so the next alarm is compared against this one.
            channels[e.Alarm.Index].LastAlarm = e.Alarm;
            if(!changed)
            {
                return;
            }

            OnAlarmReceived(e);
        }

        /// <summary>
        /// Raises the VPUChannelReceived event.
        /// </summary>
        protected virtual void OnVPUChannelReceived()
        {
            // Copying the delegate to a local first means a subscriber removed on another thread
            // after the null check cannot make the call throw NullReferenceException.
            EventHandler handler = ChannelReceived;

            if (handler != null)
            {
                // Carries no data, so subscribers read the new slot from Channels.
                handler(this, new EventArgs());
            }
        }

        /// <summary>
        /// Raises the AlarmReceived event.
        /// </summary>
        protected virtual void OnAlarmReceived(AlarmReceivedEventArgs e)
        {
            AlarmReceivedEventHandler handler = AlarmReceived;

            if(handler != null)
            {
                // The args object received from the server is passed on as is, with Previous
                // already filled in.
                handler(this, e);
            }
        }
    }
}
