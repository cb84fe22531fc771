/*
 * Keeps a local copy of one alarm-manager unit's state and sends remote-control commands to it
 * through an associated Server. InitializeFromUDPNotification splits each comma-separated
 * notification, writes the values into the inherited device properties and the properties declared
 * here, and then raises device-change, action and restart events in that order. Every command
 * method builds a Message with a Function and SubFunction pair, device type 30 and this unit's Id.
 * It passes the message to SDK.SendCommand over the server's TCP socket, with a timeout based on
 * server.Timeout, and turns a nonzero ReturnCode into an SDKException offset by
 * SDKException.S_BASE. Getter methods first give the response message placeholder parameters, then
 * copy the returned values back into their ref arguments by position.
 */
using System;
using System.Globalization;


namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// Device subclass whose commands all depend on the server passed to the constructor, which
    /// supplies both the socket and the base timeout. The per-command pattern is repeated verbatim
    /// in every method, so a change to how requests are framed or how errors are mapped has to be
    /// made in each one.
    /// </summary>
    public class AlarmManager : Device
    {
        /// <summary>
        /// Raised by the UDP update path when a notification's action time stamp differs from the
        /// stored one. It carries the ActionType parsed from that same notification.
        /// </summary>
        public event ActionPerformedEventHandler ActionPerformed;
        /// <summary>
        /// Raised by the UDP update path when the restart time stamp changes. The sender is this
        /// instance and the event arguments are null, so handlers must not read members of them.
        /// </summary>
        public event EventHandler RestartRequiredEvent;

        /// <summary>
        /// Highest field index the parser reads. Because the check rejects any split whose length
        /// is 7 or less, a notification needs at least 8 comma-separated fields, indices 0 through
        /// 7.
        /// </summary>
        private const short EXPECTED_FIELDS = 7;
        /// <summary>
        /// Property-name keys passed to OnPropertyChanged by the setters in this class.
        /// </summary>
        public const string PROPERTY_NAME_SERVER = "Server";
        public const string PROPERTY_NAME_ACTION_TYPE = "ActionType";
        public const string PROPERTY_NAME_TIME_STAMP = "TimeStamp";
        /// <summary>
        /// Assigned only in the constructor in the shown code. Every command method reads its
        /// TCPSocket and Timeout, so if the server is null, each command throws
        /// NullReferenceException before anything is sent.
        /// </summary>
        private Server server;
        /// <summary>
        /// Backing fields for the notification-driven properties. Both time stamps start as null,
        /// and split elements are never null, so the first accepted notification always counts as a
        /// change for both and fires both events.
        /// </summary>
        private int actionType;
        private string timeStamp;
        private string restartTimeStamp;

        /// <summary>
        /// Stores the server without validating it. Until the first notification is parsed,
        /// ActionType is 0 and both time stamps are null.
        /// </summary>
        public AlarmManager(Server associatedServer)
        {
            server = associatedServer;
        }

        /// <summary>
        /// Its private setter raises a change notification only when the reference actually
        /// changes, and nothing shown here calls that setter.
        /// </summary>
        public Server Server
        {
            get
            {
                return server;
            }
            private set
            {
                if (server == value)
                {
                    return;
                }

                server = value;
                OnPropertyChanged(PROPERTY_NAME_SERVER);
            }
        }

        /// <summary>
        /// The setter ignores equal values, so OnPropertyChanged fires only on a real change. A
        /// value set by a caller is overwritten by the next accepted notification.
        /// </summary>
        public int ActionType
        {
            get
            {
                return actionType;
            }
            // The equality guard stops the UDP path from raising property events for unchanged
            // values on every notification.
            set
            {
                if (actionType == value)
                {
                    return;
                }

                actionType = value;
                OnPropertyChanged(PROPERTY_NAME_ACTION_TYPE);
            }
        }

        /// <summary>
        /// Holds the raw text of field 6. Comparison is by ordinal string equality, so any textual
        /// difference counts as a new action, even a change only in formatting.
        /// </summary>
        public string TimeStamp
        {
            get
            {
                return timeStamp;
            }
            // Skips equal strings, so assigning the same stamp again raises no property event.
            set
            {
                if (timeStamp == value)
                {
                    return;
                }

                timeStamp = value;
                OnPropertyChanged(PROPERTY_NAME_TIME_STAMP);
            }
        }

        /// <summary>
        /// Holds the raw text of field 7 of the latest notification. A change in it is what drives
        /// OnRestartRequired in the UDP path.
        /// </summary>
        public string RestartTimeStamp
        {
            get
            {
                return restartTimeStamp;
            }
            // Same equality guard as the other setters, with null-safe string comparison through
            // the string operator.
            set
            {
                if (restartTimeStamp == value)
                {
                    return;
                }

                restartTimeStamp = value;
                OnPropertyChanged(PROPERTY_NAME_TIME_STAMP);
            }
        }

        /// <summary>
        /// Parses one notification laid out as tag, id, health, last BIT result, an unread field 4,
        /// action type, time stamp, restart time stamp. Example: "$ALARM_MANAGER,3,1,0,x,5,T1,R1"
        /// gives id 3, health 1, last BIT result 0, action type 5, time stamp "T1" and restart
        /// stamp "R1".
        /// </summary>
        protected override void InitializeFromUDPNotification(string udpNotification)
        {
            // Defaults for the parsed values. TryParse also writes 0 to its out argument on
            // failure, so a field that cannot be parsed yields 0 rather than keeping an earlier
            // value.
            short health = 0;
            short lastBITResult = 0;
            byte id = 0;
            // This local hides the actionType field. Inside this method the bare name means the
            // freshly parsed value, and the stored value is reached only through the ActionType
            // property.
            int actionType = 0;

            // While Locked, notifications are dropped outright: no value changes, Active is not
            // touched and no event fires.
            if (Locked)
            {
                return;
            }

            // Active is cleared for the whole update and set again only at the end. An exception
            // from validation or from an event handler therefore leaves the device marked
            // inactive.
            Active = false;

            // A plain comma split with no quoting. A comma inside a time stamp would shift every
            // later field and change which text lands at index 7.
            string[] split = udpNotification.Split(',');

            if (split == null)
            {
                throw new SDKException(101);
            }

            // Rejects notifications that are too short or carry another tag. The tag comparison is
            // exact and case-sensitive, so a leading space or different casing fails with code
            // 101.
            if (split.Length <= EXPECTED_FIELDS || split[0] != "$ALARM_MANAGER")
            {
                throw new SDKException(101);
            }

            // Parse failures are silent. An id outside the byte range, for example "300", fails
            // and becomes 0 instead of throwing. NumberStyles.Any combined with SDK.Culture
            // decides which signs and separators are accepted.
            Byte.TryParse(split[1], NumberStyles.Any, SDK.Culture, out id);
            Int16.TryParse(split[2], NumberStyles.Any, SDK.Culture, out health);
            Int16.TryParse(split[3], NumberStyles.Any, SDK.Culture, out lastBITResult);
            // Field 4 is skipped, and the action type comes from field 5 as a full Int32.
            Int32.TryParse(split[5], NumberStyles.Any, SDK.Culture, out actionType);

            // Both change flags are captured before any assignment. After the setters run, these
            // comparisons would always find the values equal and the events below could never
            // fire. With a stored stamp of "T0" and an incoming "T1", timeStampChanged is true.
            bool timeStampChanged = TimeStamp != split[6];
            bool restartTimeStampChanged = RestartTimeStamp != split[7];
            // Combined flag over every value this method writes. OnDeviceChanged runs once when at
            // least one of them differs, however many actually changed.
            bool somethingChanged = Id != id || Health != health || LastBITResult != lastBITResult || ActionType != actionType || TimeStamp != split[6] || RestartTimeStamp != split[7];

            // Values are assigned through properties. The setters declared here raise
            // OnPropertyChanged only for values that differ, and all writes finish before any of
            // the events below fire.
            Id = id;
            Health = health;
            LastBITResult = lastBITResult;
            ActionType = actionType;
            TimeStamp = split[6];
            RestartTimeStamp = split[7];

            // Events run only after the whole snapshot is stored, so handlers see consistent new
            // values. The order is device change, then action, then restart.
            if (somethingChanged)
            {
                OnDeviceChanged();
            }

            // An action is reported only when the time stamp changes. A new ActionType arriving
            // with the same stamp updates the property and raises DeviceChanged, but does not
            // raise ActionPerformed.
            if (timeStampChanged)
            {
                // The argument is built from the property just assigned, so it carries the action
                // type from this notification, not the earlier one.
                OnActionPerformed(new ActionPerformedEventArgs(ActionType));
            }

            // A changed restart marker only notifies subscribers; this method does not restart
            // anything itself.
            if (restartTimeStampChanged)
            {
                OnRestartRequired();
            }

            // Reached only when validation and every event handler returned without throwing.
            Active = true;
        }

        /// <summary>
        /// Function 1, SubFunction 1. Sends five parameters in the order device type, device id,
        /// channel id, server port and server IP string, and the receiver reads them by position,
        /// so the AddParameter order matters. Because the port is a short, values above 32767
        /// cannot be passed as positive numbers. No data comes back.
        /// </summary>
        public void HighPrioritySet(short devicetype, short deviceid, short channelid, short serverport, string serverip)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 1;
            message.SubFunction = 1;
            message.DeviceType = 30;
            // Every request is addressed with this instance's inherited Id, which the UDP path
            // sets from field 1. Before the first notification, that is whatever value Device
            // starts with.
            message.DeviceId = Id;
            message.AddParameter(devicetype);
            message.AddParameter(deviceid);
            message.AddParameter(channelid);
            message.AddParameter(serverport);
            message.AddParameter(serverip);
            // Waits up to server.Timeout plus 500, in the same units as server.Timeout, for a
            // reply. Most commands in this class use this margin.
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            // ReturnCode 0 means success. Any other code is shifted by SDKException.S_BASE and
            // cast to short, so a reply code of 4 is thrown as S_BASE + 4.
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 1, SubFunction 2, with no parameters. A successful return only means the unit
        /// replied with code 0, because the reply carries no data.
        /// </summary>
        public void Restart()
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 1;
            message.SubFunction = 2;
            message.DeviceType = 30;
            message.DeviceId = Id;
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 2, SubFunction 1. Reads one Int16 count into the ref argument. The argument is
        /// written before ReturnCode is checked, so on an error reply the caller's variable already
        /// holds whatever slot 0 contained when the exception is thrown.
        /// </summary>
        public void RuleCountGet(ref short count)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 2;
            message.SubFunction = 1;
            message.DeviceType = 30;
            message.DeviceId = Id;
            // Giving the response message one Int16 placeholder creates the single slot that is
            // read back below. Getters throughout this class use this pattern, with one
            // placeholder per expected value in reply order.
            responseMessage.AddParameter(count);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            // The cast expects slot 0 to hold an Int16. If it holds a boxed value of another type,
            // the cast throws InvalidCastException rather than SDKException.
            count = (Int16)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 2, SubFunction 2, with no parameters. The reply carries no index for the new
        /// rule, so a caller that needs it must look it up separately, for example by reading the
        /// count.
        /// </summary>
        public void RuleAdd()
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 2;
            message.SubFunction = 2;
            message.DeviceType = 30;
            message.DeviceId = Id;
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 2, SubFunction 3. Sends the rule index with no local range check; the index is
        /// passed exactly as given.
        /// </summary>
        public void RuleRemove(Int16 index)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 2;
            message.SubFunction = 3;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(index);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 2, SubFunction 4. Forwards the mode unchecked. Reception mode uses consecutive
        /// SubFunctions 4, 5 and 6 for set, get and toggle.
        /// </summary>
        public void ReceptionModeSet(Int16 mode)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 2;
            message.SubFunction = 4;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 2, SubFunction 5. Reads the current reception mode into the ref argument, which
        /// is overwritten before the return code is checked.
        /// </summary>
        public void ReceptionModeGet(ref Int16 mode)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 2;
            message.SubFunction = 5;
            message.DeviceType = 30;
            message.DeviceId = Id;
            responseMessage.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            mode = (Int16)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 2, SubFunction 6. Sends no value, so the resulting mode is not known here;
        /// calling ReceptionModeGet afterwards is the only way to read it.
        /// </summary>
        public void ReceptionModeToggle()
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 2;
            message.SubFunction = 6;
            message.DeviceType = 30;
            message.DeviceId = Id;
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 2, SubFunction 7. Scan mode follows the same set, get, toggle layout as
        /// reception mode, on SubFunctions 7, 8 and 9.
        /// </summary>
        public void ScanModeSet(Int16 mode)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 2;
            message.SubFunction = 7;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 2, SubFunction 8. Returns the scan mode in slot 0 as an Int16.
        /// </summary>
        public void ScanModeGet(ref Int16 mode)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 2;
            message.SubFunction = 8;
            message.DeviceType = 30;
            message.DeviceId = Id;
            responseMessage.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            mode = (Int16)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 2, SubFunction 9, with no parameters. The new scan mode is not returned.
        /// </summary>
        public void ScanModeToggle()
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 2;
            message.SubFunction = 9;
            message.DeviceType = 30;
            message.DeviceId = Id;
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 2, SubFunction 10. The dwell time is a short, so only values from -32768 to
        /// 32767 can be sent; no unit conversion is done locally.
        /// </summary>
        public void DwellingTimeSet(Int16 time)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 2;
            message.SubFunction = 10;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(time);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 2, SubFunction 11. Reads the dwell time back as an Int16 in the same units the
        /// unit stores it in.
        /// </summary>
        public void DwellingTimeGet(ref Int16 time)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 2;
            message.SubFunction = 11;
            message.DeviceType = 30;
            message.DeviceId = Id;
            responseMessage.AddParameter(time);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            time = (Int16)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 2, SubFunction 12. Sends the flag value unchecked; set, get and toggle for this
        /// setting use SubFunctions 12, 13 and 14.
        /// </summary>
        public void BackHomeWhenNoAlarmSet(Int16 back_home)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 2;
            message.SubFunction = 12;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(back_home);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 2, SubFunction 13. Returns the flag in slot 0.
        /// </summary>
        public void BackHomeWhenNoAlarmGet(ref Int16 back_home)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 2;
            message.SubFunction = 13;
            message.DeviceType = 30;
            message.DeviceId = Id;
            responseMessage.AddParameter(back_home);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            back_home = (Int16)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 2, SubFunction 14, with no parameters and no returned value.
        /// </summary>
        public void BackHomeWhenNoAlarmToggle()
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 2;
            message.SubFunction = 14;
            message.DeviceType = 30;
            message.DeviceId = Id;
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 2, SubFunction 15. Read-only, with no matching set call in this class. Returns
        /// one Int16 describing the general settings as the unit reports it.
        /// </summary>
        public void GeneralSettingsDirtyGet(ref Int16 dirty)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 2;
            message.SubFunction = 15;
            message.DeviceType = 30;
            message.DeviceId = Id;
            responseMessage.AddParameter(dirty);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            dirty = (Int16)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }


        /// <summary>
        /// Function 3, SubFunction 1. Every Function 3 call in this class sends the rule index as
        /// the first parameter and any values after it, so the unit reads the rule first.
        /// </summary>
        public void RuleEnabledSet(Int16 rule, Int16 enabled)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 1;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            message.AddParameter(enabled);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 2. Sends only the rule index and reads the enabled value from
        /// slot 0.
        /// </summary>
        public void RuleEnabledGet(Int16 rule, ref Int16 enabled)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 2;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            responseMessage.AddParameter(enabled);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            enabled = (Int16)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 3. Sends only the rule index and returns nothing, so the new
        /// enabled state has to be read with RuleEnabledGet.
        /// </summary>
        public void RuleEnabledToggle(Int16 rule)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 3;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter    (rule);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 4. Sends rule, source type and source id in that order.
        /// </summary>
        public void RuleSourceDeviceSet(Int16 rule, Int16 type, Int16 id)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 4;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            message.AddParameter(type);
            message.AddParameter(id);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 5. Two placeholders, in the order type then id, must match the
        /// reply order: slot 0 goes to type and slot 1 to id.
        /// </summary>
        public void RuleSourceDeviceGet(Int16 rule, ref Int16 type, ref Int16 id)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 5;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            responseMessage.AddParameter(type);
            responseMessage.AddParameter(id);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            type = (Int16)responseMessage.Parameters[0];
            id = (Int16)responseMessage.Parameters[1];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 6. Sends rule, keep-alive time, port and address string in that
        /// order. Because the port is a short, values above 32767 cannot be sent as positive
        /// numbers.
        /// </summary>
        public void RuleSourceSensorSet(Int16 rule, Int16 keepalivetime, Int16 port, string address)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 6;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            message.AddParameter(keepalivetime);
            message.AddParameter(port);
            message.AddParameter(address);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 7. Three placeholders, an Int16, an Int16 and a string, define a
        /// three-slot reply that is read back by position in the same order.
        /// </summary>
        public void RuleSourceSensorGet(Int16 rule, ref Int16 keepalivetime, ref Int16 port, ref string address)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 7;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            responseMessage.AddParameter(keepalivetime);
            responseMessage.AddParameter(port);
            responseMessage.AddParameter(address);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            keepalivetime = (Int16)responseMessage.Parameters[0];
            port = (Int16)responseMessage.Parameters[1];
            // A reference cast, so a null in slot 2 comes back as a null address instead of
            // throwing.
            address = (string)responseMessage.Parameters[2];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 8. The element ids go over as a single string, and any
        /// separators inside it are passed through unchanged.
        /// </summary>
        public void RuleSourceElementIdsSet(Int16 rule, string elementid)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 8;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            message.AddParameter(elementid);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 9. Returns the element id string in slot 0.
        /// </summary>
        public void RuleSourceElementIdsGet(Int16 rule, ref string elementid)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 9;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            responseMessage.AddParameter(elementid);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            elementid = (string)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 10. Sets the rule's action value; the action, toggle and
        /// associated-device calls follow on SubFunctions 11 to 14.
        /// </summary>
        public void RuleActionSet(Int16 rule, Int16 action)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 10;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            message.AddParameter(action);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 11. Reads the rule's action value from slot 0.
        /// </summary>
        public void RuleActionGet(Int16 rule, ref Int16 action)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 11;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            responseMessage.AddParameter(action);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            action = (Int16)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 12. Sends only the rule index; the resulting action value is not
        /// returned.
        /// </summary>
        public void RuleActionToggle(Int16 rule)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 12;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 13. Sends rule, type and id in that order.
        /// </summary>
        public void RuleActionAssociatedDeviceIdSet(Int16 rule, Int16 type, Int16 id)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 13;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            message.AddParameter(type);
            message.AddParameter(id);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 14. Unlike most getters, it sends a second input, type, after
        /// the rule. The id read back therefore depends on both the rule and the type.
        /// </summary>
        public void RuleActionAssociatedDeviceIdGet(Int16 rule, Int16 type, ref Int16 id)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 14;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            message.AddParameter(type);
            responseMessage.AddParameter(id);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            id = (Int16)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 15. Sends the rule index, then the scan list name as a string.
        /// </summary>
        public void RuleActionScanListNameSet(Int16 rule, string name)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 15;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            message.AddParameter(name);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 16. Returns the name in slot 0 as a string.
        /// </summary>
        public void RuleActionScanListNameGet(Int16 rule, ref string name)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 16;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            responseMessage.AddParameter(name);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            name = (string)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 17. The cycle count is forwarded as a short with no local check,
        /// so zero or negative values reach the unit as given.
        /// </summary>
        public void RuleActionNumberOfCyclesSet(Int16 rule, Int16 cycles)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 17;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            message.AddParameter(cycles);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 18. Reads the cycle count from slot 0.
        /// </summary>
        public void RuleActionNumberOfCyclesGet(Int16 rule, ref Int16 cycles)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 18;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            responseMessage.AddParameter(cycles);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            cycles = (Int16)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 19. Sends rule, port and an id string in that order.
        /// </summary>
        public void RuleActionIOOutputSet(Int16 rule, Int16 port, string ids)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 19;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            message.AddParameter(port);
            message.AddParameter(ids);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 20. Reads two slots: an Int16 port at index 0 and a string of
        /// ids at index 1.
        /// </summary>
        public void RuleActionIOOutputGet(Int16 rule, ref Int16 port, ref string ids)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 20;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            responseMessage.AddParameter(port);
            responseMessage.AddParameter(ids);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            port = (Int16)responseMessage.Parameters[0];
            ids = (string)responseMessage.Parameters[1];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 21. Sets the output state mode; get and toggle use SubFunctions
        /// 22 and 23.
        /// </summary>
        public void RuleActionIOOutputStateModeSet(Int16 rule, Int16 mode)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 21;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            message.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 22. Reads the mode from slot 0.
        /// </summary>
        public void RuleActionIOOutputStateModeGet(Int16 rule, ref Int16 mode)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 22;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            responseMessage.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            mode = (Int16)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 23. Sends only the rule index and returns nothing.
        /// </summary>
        public void RuleActionIOOutputStateModeToggle(Int16 rule)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 23;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 24. The preset ids travel as one string and are not parsed
        /// locally.
        /// </summary>
        public void RuleActionPanTiltPresetSet(Int16 rule, string ids)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 24;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            message.AddParameter(ids);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 25. Returns the preset id string in slot 0.
        /// </summary>
        public void RuleActionPanTiltPresetGet(Int16 rule, ref string ids)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 25;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            responseMessage.AddParameter(ids);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            ids = (string)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 26. Sends the file value as a string with no local check that it
        /// exists.
        /// </summary>
        public void RuleActionSoundFileSet(Int16 rule, string file)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 26;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            message.AddParameter(file);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 27. Reads the file string from slot 0.
        /// </summary>
        public void RuleActionSoundFileGet(Int16 rule, ref string file)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 27;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            responseMessage.AddParameter(file);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            file = (string)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 28. Sends the list value as a short after the rule index.
        /// </summary>
        public void RuleActionNotificationListSet(Int16 rule, Int16 list)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 28;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            message.AddParameter(list);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 29. Reads the list value from slot 0.
        /// </summary>
        public void RuleActionNotificationListGet(Int16 rule, ref Int16 list)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 29;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            responseMessage.AddParameter(list);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            list = (Int16)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 30. Sends the subject text unchanged.
        /// </summary>
        public void RuleActionNotificationSubjectSet(Int16 rule, string subject)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 30;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            message.AddParameter(subject);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 31. Returns the subject string in slot 0.
        /// </summary>
        public void RuleActionNotificationSubjectGet(Int16 rule, ref string subject)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 31;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            responseMessage.AddParameter(subject);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            subject = (string)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 32. Image type uses set, get and toggle on SubFunctions 32, 33
        /// and 34.
        /// </summary>
        public void RuleActionNotificationImageTypeSet(Int16 rule, Int16 type)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 32;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            message.AddParameter(type);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 33. Reads the image type from slot 0.
        /// </summary>
        public void RuleActionNotificationImageTypeGet(Int16 rule, ref Int16 type)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 33;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            responseMessage.AddParameter(type);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            type = (Int16)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 34. Sends only the rule index; the new image type is not
        /// returned.
        /// </summary>
        public void RuleActionNotificationImageTypeToggle(Int16 rule)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 34;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 35. Although the parameter is named type, it is sent as the
        /// attach value for the rule. Attach uses SubFunctions 35, 36 and 37.
        /// </summary>
        public void RuleActionNotificationImageAttachSet(Int16 rule, Int16 type)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 35;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            message.AddParameter(type);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 36. Reads the attach value from slot 0.
        /// </summary>
        public void RuleActionNotificationImageAttachGet(Int16 rule, ref Int16 type)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 36;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            responseMessage.AddParameter(type);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            type = (Int16)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 37. Sends only the rule index and returns nothing.
        /// </summary>
        public void RuleActionNotificationImageAttachToggle(Int16 rule)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 37;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 38. The time is sent as a short, limiting it to the Int16 range.
        /// </summary>
        public void RuleActionNotificationActivityReportSet(Int16 rule, Int16 time)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 38;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            message.AddParameter(time);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 39. Reads the time value from slot 0.
        /// </summary>
        public void RuleActionNotificationActivityReportGet(Int16 rule, ref Int16 time)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 39;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            responseMessage.AddParameter(time);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            time = (Int16)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 40. Sends the body text as one string parameter.
        /// </summary>
        public void RuleActionNotificationBodySet(Int16 rule, string bodynotification)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 40;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            message.AddParameter(bodynotification);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 41. Returns the body string in slot 0.
        /// </summary>
        public void RuleActionNotificationBodyGet(Int16 rule, ref string bodynotification)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 41;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            responseMessage.AddParameter(bodynotification);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            bodynotification = (string)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 42. The per-rule counterpart of GeneralSettingsDirtyGet:
        /// read-only, returning one Int16 for the given rule.
        /// </summary>
        public void RuleDirtyGet(Int16 rule, ref Int16 dirty)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 42;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            responseMessage.AddParameter(dirty);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            dirty = (Int16)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 43. Sends the rule index followed by the name string.
        /// </summary>
        public void RuleNameSet(Int16 rule, string name)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 43;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            message.AddParameter(name);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 44. Returns the rule name in slot 0.
        /// </summary>
        public void RuleNameGet(Int16 rule, ref string name)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 44;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            responseMessage.AddParameter(name);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            name = (string)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 45. The only per-rule value sent as an Int32. Each bit of the
        /// mask is passed through unchanged, so a mask of 5 (binary 101) sends bits 0 and 2 set.
        /// </summary>
        public void MultipleActionsSet(Int16 rule, Int32 actionsmask)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 45;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            message.AddParameter(actionsmask);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 3, SubFunction 46. The placeholder and the cast are both Int32 and must stay
        /// that way. Seeding an Int16 here would make the cast on slot 0 fail.
        /// </summary>
        public void MultipleActionsGet(Int16 rule, ref Int32 actionsmask)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 3;
            message.SubFunction = 46;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(rule);
            responseMessage.AddParameter(actionsmask);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 500);

            actionsmask = (Int32)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 21, SubFunction 4. This read uses a shorter timeout margin of server.Timeout
        /// plus 400 and returns the latest NMEA text as a string.
        /// </summary>
        public void LastNMEAGet(ref string lastnmea)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 21;
            message.SubFunction = 4;
            message.DeviceType = 30;
            message.DeviceId = Id;
            responseMessage.AddParameter(lastnmea);
            // The 400 margin is also used by the other Function 21 reads, while the Function 21
            // writes below use 1000.
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 400);

            lastnmea = (string)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 21, SubFunction 11. Sends one settings string and receives a reply string,
        /// which is stored in the ref argument even when the return code is nonzero.
        /// </summary>
        public void WebSettingsSet(string settings, ref string settingsreturns)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 21;
            message.SubFunction = 11;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(settings);
            responseMessage.AddParameter(settingsreturns);
            // Writes get the largest margin in this class, server.Timeout plus 1000.
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 1000);

            settingsreturns = (string)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 21, SubFunction 12. Reads the whole settings string from slot 0, using the 400
        /// margin.
        /// </summary>
        public void WebSettingsGet(ref string settings)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 21;
            message.SubFunction = 12;
            message.DeviceType = 30;
            message.DeviceId = Id;
            responseMessage.AddParameter(settings);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 400);

            settings = (string)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 21, SubFunction 13. Sends item type, item id and settings string in that order
        /// and receives a reply string. It uses the 1000 margin like WebSettingsSet.
        /// </summary>
        public void WebSettingsItemSet(Int16 itemtype, Int16 itemid, string settings, ref string settingsreturns)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 21;
            message.SubFunction = 13;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(itemtype);
            message.AddParameter(itemid);
            message.AddParameter(settings);
            responseMessage.AddParameter(settingsreturns);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 1000);

            settingsreturns = (string)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Function 21, SubFunction 14. Sends item type and item id, then reads that item's
        /// settings string from slot 0.
        /// </summary>
        public void WebSettingsItemGet(Int16 itemtype, Int16 itemid, ref string settings)
        {
            Message message = new Message();
            Message responseMessage = new Message();

            message.Function = 21;
            message.SubFunction = 14;
            message.DeviceType = 30;
            message.DeviceId = Id;
            message.AddParameter(itemtype);
            message.AddParameter(itemid);
            responseMessage.AddParameter(settings);
            SDK.SendCommand(server.TCPSocket, message, ref responseMessage, server.Timeout + 400);

            settings = (string)responseMessage.Parameters[0];
            if (responseMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(responseMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Copies the delegate into a local before the null check, so a subscriber removed on
        /// another thread between the check and the call cannot cause a NullReferenceException. A
        /// subclass that overrides this without calling the base suppresses the event.
        /// </summary>
        protected virtual void OnActionPerformed(ActionPerformedEventArgs e)
        {
            ActionPerformedEventHandler handler = ActionPerformed;

            if (handler != null)
            {
                handler(this, e);
            }
        }

        /// <summary>
        /// Uses the same local-copy pattern as OnActionPerformed, but passes null instead of an
        /// EventArgs instance, so subscribers receive null as their second argument.
        /// </summary>
        protected virtual void OnRestartRequired()
        {
            EventHandler handler = RestartRequiredEvent;

            if (handler != null)
            {
                handler(this, null);
            }
        }
    }
}
