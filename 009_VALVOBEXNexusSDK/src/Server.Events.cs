/*
 * Acts as the client side of one Nexus server over its TCP command connection and its UDP
 * notification stream. The configuration methods each build a request with function 12 and a
 * distinct subfunction, send it with SDK.SendCommand over TCPSocket, copy any returned values into
 * the caller's ref arguments, and throw SDKException on a nonzero return code. ReceiveThread loops
 * while the connection is up, reads UDP datagrams, and hands those from the server's own address
 * to ProcessUDPNotification. That method creates device objects the first time their notification
 * tag appears, wires their events back into this server, and stores the notification text on them.
 * The protected On... methods raise the public events, and a ping timer re-arms itself after each
 * heartbeat.
 */
using System;
using System.Net;
using System.Net.Sockets;
using System.Text;
using System.Threading;
using System.Timers;
using System.Security.Cryptography;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// This class represents a Nexus server that contains devices. Use DeviceManager to find Servers on the network.
    /// </summary>
    /// <seealso cref="DeviceManager"/>
    public partial class Server : Device
    {
        /// <summary>
        /// Reads the server's authentication mode into the caller's variable with command 12/21;
        /// the incoming value of mode is only used to give the response its first parameter.
        /// </summary>
        public void AuthenticationCGIGet(ref short mode)
        {
            Message request = new Message();
            Message response = new Message();

            // Function 12 with a subfunction picks the command; in this file the subfunctions run
            // from 21 to 25, one per public method.
            request.Function = 12;
            request.SubFunction = 21;
            request.DeviceType = (short)DeviceTypes.Server;
            request.DeviceId = this.Id;

            // The response is given one short parameter before the call, and slot 0 is later cast
            // back with (short); unboxing an object to short only works if the slot holds a boxed
            // short, so that type must not change.
            response.AddParameter(mode);

            // The wait passed to SendCommand is the Timeout property plus 1000, so these
            // configuration calls get more time than Timeout alone allows.
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 1000);

            // The ref argument is overwritten before the return code is checked, so the caller's
            // variable may already hold the returned value when the SDKException below is thrown.
            mode = (short)response.Parameters[0];

            // The server's return code is shifted by SDKException.S_BASE and narrowed to short;
            // for example a return code of 3 becomes an exception code of S_BASE + 3.
            if (response.ReturnCode != 0)
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Sends the 802.1X settings with command 12/22; nothing is returned beyond the return
        /// code, which turns into an SDKException when nonzero.
        /// </summary>
        public void Network8021xConfigurationSet(short enabled, short authenticationtype, string identity, string anonymousidentity, string password)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 12;
            request.SubFunction = 22;
            request.DeviceType = (short)DeviceTypes.Server;
            request.DeviceId = this.Id;

            // The five values go out in this fixed order (enabled, authentication type, identity,
            // anonymous identity, password); reordering these calls changes what the server
            // receives in each position.
            request.AddParameter(enabled);
            request.AddParameter(authenticationtype);
            request.AddParameter(identity);
            request.AddParameter(anonymousidentity);
            request.AddParameter(password);

            // The request object is built fresh for each call, so no parameters from an earlier
            // call can leak into this one.
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 1000);

            if (response.ReturnCode != 0)
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Reads the 802.1X settings and the two certificate status strings with command 12/23,
        /// returning all seven through ref arguments.
        /// </summary>
        public void Network8021xConfigurationGet(ref short enabled, ref short authenticationtype, ref string identity, ref string anonymousidentity, ref string password, ref string certsvalid, ref string certsvalidtext)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 12;
            request.SubFunction = 23;
            request.DeviceType = (short)DeviceTypes.Server;
            request.DeviceId = this.Id;

            // Seeds the response with the caller's current values, two shorts followed by five
            // strings, in the same order the results are read back below; the position and type of
            // each slot must match the casts that follow.
            response.AddParameter(enabled);
            response.AddParameter(authenticationtype);
            response.AddParameter(identity);
            response.AddParameter(anonymousidentity);
            response.AddParameter(password);
            response.AddParameter(certsvalid);
            response.AddParameter(certsvalidtext);

            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 1000);

            // Each slot is cast to the type it was seeded with; a slot holding a different type
            // would throw InvalidCastException before the return code is even examined.
            enabled = (short)response.Parameters[0];
            authenticationtype = (short)response.Parameters[1];
            identity = (string)response.Parameters[2];
            anonymousidentity = (string)response.Parameters[3];
            password = (string)response.Parameters[4];
            certsvalid = (string)response.Parameters[5];
            certsvalidtext = (string)response.Parameters[6];

            if (response.ReturnCode != 0)
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Sends the firewall switches with command 12/24 as thirteen shorts, including the two
        /// reserved values, which are passed through unchanged.
        /// </summary>
        public void FirewallConfigurationSet(short enabled, short ssh, short ftp, short http, short https, short rtsp, short upnp, short nexusdiscovery, short nexussdk, short trk, short icmp, short reserved1, short reserved2)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 12;
            request.SubFunction = 24;
            request.DeviceType = (short)DeviceTypes.Server;
            request.DeviceId = this.Id;

            // Wire order is enabled, ssh, ftp, http, https, rtsp, upnp, nexusdiscovery, nexussdk,
            // trk, icmp, reserved1, reserved2; FirewallConfigurationGet reads slots 0 to 12 in
            // this same order.
            request.AddParameter(enabled);
            request.AddParameter(ssh);
            request.AddParameter(ftp);
            request.AddParameter(http);
            request.AddParameter(https);
            request.AddParameter(rtsp);
            request.AddParameter(upnp);
            request.AddParameter(nexusdiscovery);
            request.AddParameter(nexussdk);
            request.AddParameter(trk);
            request.AddParameter(icmp);
            request.AddParameter(reserved1);
            request.AddParameter(reserved2);

            // The call returns only a status; the server's current settings are obtained
            // separately through FirewallConfigurationGet.
            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 1000);

            if (response.ReturnCode != 0)
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Reads the firewall switches with command 12/25; thirteen short slots are seeded from the
        /// caller's values and copied back by index.
        /// </summary>
        public void FirewallConfigurationGet(ref short enabled, ref short ssh, ref short ftp, ref short http, ref short https, ref short rtsp, ref short upnp, ref short nexusdiscovery, ref short nexussdk, ref short trk, ref short icmp, ref short reserved1, ref short reserved2)
        {
            Message request = new Message();
            Message response = new Message();

            request.Function = 12;
            request.SubFunction = 25;
            request.DeviceType = (short)DeviceTypes.Server;
            request.DeviceId = this.Id;

            // The seeding order here must line up with the index reads below, so slot 0 is enabled
            // and slot 12 is reserved2.
            response.AddParameter(enabled);
            response.AddParameter(ssh);
            response.AddParameter(ftp);
            response.AddParameter(http);
            response.AddParameter(https);
            response.AddParameter(rtsp);
            response.AddParameter(upnp);
            response.AddParameter(nexusdiscovery);
            response.AddParameter(nexussdk);
            response.AddParameter(trk);
            response.AddParameter(icmp);
            response.AddParameter(reserved1);
            response.AddParameter(reserved2);

            SDK.SendCommand(TCPSocket, request, ref response, Timeout + 1000);

            // All thirteen ref arguments are assigned before the return-code check, so a failed
            // call still overwrites them before throwing.
            enabled = (short)response.Parameters[0];
            ssh = (short)response.Parameters[1];
            ftp = (short)response.Parameters[2];
            http = (short)response.Parameters[3];
            https = (short)response.Parameters[4];
            rtsp = (short)response.Parameters[5];
            upnp = (short)response.Parameters[6];
            nexusdiscovery = (short)response.Parameters[7];
            nexussdk = (short)response.Parameters[8];
            trk = (short)response.Parameters[9];
            icmp = (short)response.Parameters[10];
            reserved1 = (short)response.Parameters[11];
            reserved2 = (short)response.Parameters[12];

            if (response.ReturnCode != 0)
                throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));

        }

        /// <summary>
        /// Called when an alarm is received from the server
        /// </summary>
        /// <param name="e">Contains the alarm received</param>
        protected virtual void OnAlarmReceived(AlarmReceivedEventArgs e)
        {
            // When no handler is subscribed the alarm is dropped without any error; the null check
            // is the only thing that prevents a NullReferenceException.
            if (AlarmReceived != null)
                AlarmReceived(this, e);
        }

        /// <summary>
        /// Called when an alarm is received from a UDP notification
        /// </summary>
        /// <param name="alarm">The alarm received</param>
        protected virtual void OnAlarmUDPNotificationReceived(Alarm alarm)
        {
            // Unlike OnAlarmReceived, this takes a bare Alarm and wraps it in a new
            // AlarmReceivedEventArgs for the subscribers.
            if (AlarmUDPNotificationReceived != null)
                AlarmUDPNotificationReceived(this, new AlarmReceivedEventArgs(alarm));
        }

        /// <summary>
        /// Called when the server has received published UDP notifications from a new device, and the device is accessible from
        /// the properties of this server class.
        /// </summary>
        protected virtual void OnServerDeviceAdded()
        {
            // ProcessUDPNotification calls this at most once per notification, and only after it
            // has created at least one new device object.
            if (this.ServerDeviceAdded != null)
                ServerDeviceAdded(this, new EventArgs());
        }

        /// <summary>
        /// Called when the server connection status has changed
        /// </summary>
        protected virtual void OnConnectionStatusChanged()
        {
            if (this.ConnectionStatusChanged != null)
                ConnectionStatusChanged(this, new EventArgs());
        }

        /// <summary>
        /// Called when an UDP notification is received and the address does match the address of the server
        /// </summary>
        protected virtual void OnUDPNotificationReceived(string udpNotification)
        {
            // ReceiveThread calls this after ProcessUDPNotification has run, so subscribers see
            // device objects already updated from the same text.
            if (this.UDPNotificationReceived != null)
                UDPNotificationReceived(this, new UDPNotificationReceivedEventArgs(udpNotification));
        }

        /// <summary>
        /// Called when an UDP notification is received but the address does NOT match the address of the server
        /// </summary>
        protected virtual void OnUnexpectedUDPNotificationReceived(string udpNotification)
        {
            // Receives the text of datagrams whose sender address differs from the server's; no
            // parsing is applied to them.
            if (this.UnexpectedUDPNotificationReceived != null)
                UnexpectedUDPNotificationReceived(this, new UDPNotificationReceivedEventArgs(udpNotification));
        }

        /// <summary>
        /// Called when a remote control request is being made
        /// </summary>
        protected virtual void OnControlRequested()
        {
            if (this.ControlRequested != null)
                ControlRequested(this, new EventArgs());
        }

        /// <summary>
        /// Called when a remote control request has been rejected
        /// </summary>
        protected virtual void OnControlRequestRejected()
        {
            if (this.ControlRequestRejected != null)
                ControlRequestRejected(this, new EventArgs());
        }

        /// <summary>
        /// Called when a remote control request has been granted
        /// </summary>
        protected virtual void OnControlRequestGranted()
        {
            if (ControlRequestGranted != null)
                ControlRequestGranted(this, new EventArgs());
        }

        /// <summary>
        /// Called if an error occurs during opening the connection to the server
        /// </summary>
        protected virtual void OnConnectionError()
        {
            if (this.ConnectionError != null)
                ConnectionError(this, new EventArgs());
        }

        /// <summary>
        /// Called when an attempt to open a connection was started
        /// </summary>
        protected virtual void OnConnectionAttempted()
        {
            if (this.ConnectionAttempted != null)
                ConnectionAttempted(this, new EventArgs());
        }

        /// <summary>
        /// Polls the server with a heartbeat.
        /// </summary>
        /// <param name="sender">sender triggering the event</param>
        /// <param name="args">arguments</param>
        private void PingTimer(object sender, ElapsedEventArgs args)
        {
            // The timer is stopped before the heartbeat so a slow Ping cannot overlap with another
            // Elapsed callback for the same timer.
            this.pingTimer.Stop();
            try
            {
                // Any exception from the heartbeat is swallowed, so the lines below always run and
                // the timer is always re-armed.
                Ping();
            }
            catch (Exception)
            {
            }

            // System.Timers.Timer intervals are in milliseconds, so disconnectTimeout is treated
            // as seconds; a value of 5 gives an interval of 5000 ms, and the interval is re-read
            // on every tick.
            this.pingTimer.Interval = 1000 * disconnectTimeout;
            this.pingTimer.Start();
        }

        /// <summary>
        /// The main thread for the receiving UDP notifications from the server
        /// </summary>
        private void ReceiveThread()
        {
            // Sets this thread's culture to SDK.Culture so number parsing and formatting on this
            // thread follow the same culture as the rest of the SDK.
            Thread.CurrentThread.CurrentCulture = SDK.Culture;

            // The loop runs only while the connected flag is set and both sockets exist, with the
            // TCP socket still connected; the condition is re-checked after each datagram and
            // after each caught exception.
            while (connected && myTCPSocket != null && myTCPSocket.Connected && myUDPSocket != null)
            {
                // A new zero-filled buffer on each pass means that, after decoding, every byte
                // past the datagram is '\0', which the Trim('\0') calls below then remove.
                byte[] buffer = new byte[BUFFER_MAX_SIZE];

                try
                {
                    // The server address is parsed again on each pass; if ipAddress does not
                    // parse, serverIp stays null, Equals returns false, and every datagram is
                    // reported as unexpected.
                    System.Net.IPAddress.TryParse(ipAddress, out IPAddress serverIp);

                    EndPoint sender = new IPEndPoint(System.Net.IPAddress.Any, 0);
                    // ReceiveFrom blocks until a datagram arrives and fills sender with the remote
                    // endpoint; the IPAddress.Any placeholder only provides the address family.
                    int length = myUDPSocket.ReceiveFrom(buffer, ref sender);
                    // Datagrams that arrive while the TCP connection is gone, and empty reads, are
                    // discarded without raising any event.
                    if ((TCPSocket == null) || (!TCPSocket.Connected) || (length < 1))
                    {
                        continue;
                    }
                    else
                    { 
                        // Only datagrams from the configured server address update device state;
                        // any other sender goes to the unexpected-notification event.
                        if (((IPEndPoint)sender).Address.Equals(serverIp))
                        {
                            // The whole buffer is decoded as ASCII and stripped of '\0' characters
                            // at both ends; it is decoded separately for each call that needs the
                            // text.
                            ProcessUDPNotification(Encoding.ASCII.GetString(buffer, 0, buffer.Length).Trim('\0'));
                            OnUDPNotificationReceived(Encoding.ASCII.GetString(buffer, 0, buffer.Length).Trim('\0'));
                        }
                        else
                        {
                            OnUnexpectedUDPNotificationReceived(Encoding.ASCII.GetString(buffer, 0, buffer.Length).Trim('\0'));
                        }
                    }
                }
                catch (ThreadAbortException)
                {
                    // ResetAbort cancels the pending abort so the loop can re-check its condition
                    // instead of the thread ending here.
                    Thread.ResetAbort();
                }
                catch (Exception)
                {
                }
            }
        }

        /// <summary>
        /// Process an UDP notification
        /// </summary>
        /// <param name="udpNotification"></param>
        private void ProcessUDPNotification(string udpNotification)
        {
            // Parses one notification of the form tag,number,... and routes it to the device
            // object that the tag and number select, creating that object on first sight.
            char[] splitChar = new char[1];
            bool deviceChanged = false;
            short deviceNumber = 0;

            splitChar[0] = ',';
            // At most 50 pieces are produced, so the fiftieth piece keeps the rest of the line,
            // commas included; a text with no comma yields a single token, and reading tokens[1]
            // then throws to the caller.
            string[] tokens = udpNotification.Split(splitChar, 50);
            // The second field is the device index. If it does not parse, TryParse sets
            // deviceNumber to 0, so the notification is applied to device 0. Example: "$LRF,2,..."
            // gives tag "$LRF" and index 2.
            Int16.TryParse(tokens[1], System.Globalization.NumberStyles.Any, SDK.Culture, out deviceNumber);

            // Tags not listed below match no case and change nothing, and OnServerDeviceAdded is
            // not raised.
            switch (tokens[0])
            {
                // Every creating branch follows the same steps: construct with this server as
                // owner, mark Active, attach handlers, set deviceChanged, and raise
                // PropertyChanged for that collection. The notification text is then stored
                // whether the object is new or not.
                case "$AIS": // AIS notification
                    if (ais[deviceNumber] == null)
                    {
                        ais[deviceNumber] = new AIS(this);
                        ais[deviceNumber].Active = true;

                        // Removing each handler before adding it keeps it from being attached
                        // twice to the same object.
                        ais[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        ais[deviceNumber].AlarmReceived -= new AlarmReceivedEventHandler(Server_AlarmReceived);
                        ais[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);
                        ais[deviceNumber].AlarmReceived += new AlarmReceivedEventHandler(Server_AlarmReceived);

                        deviceChanged = true;
                        // Raised right after the new object is stored, so a property-change
                        // listener can already read it through the collection.
                        OnPropertyChanged(PROPERTY_NAME_AIS);
                    }
                    // Assigning LastUDPNotification passes the raw text to the device object,
                    // which handles any further parsing.
                    ais[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                // Track notifications share the ais collection with $AIS. An AIS created here gets
                // only the DeviceChanged handler, and because later $AIS notifications find the
                // entry non-null, the handlers attached are set by whichever tag arrives first.
                case "$AISTRK": // AIS single track notification
                    if (ais[deviceNumber] == null)
                    {
                        ais[deviceNumber] = new AIS(this);
                        ais[deviceNumber].Active = true;

                        ais[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        ais[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_AIS);
                    }
                    // Track text goes through ProcessTrackUDPNotification instead of
                    // LastUDPNotification, so it does not replace the AIS object's last general
                    // notification.
                    ais[deviceNumber].ProcessTrackUDPNotification(udpNotification);

                    break;

                // Alarm notifications create no device object here; the whole text is passed to
                // ProcessAlarmUDPNotification.
                case "$ALARM": //Alarm notification
                    ProcessAlarmUDPNotification(udpNotification);
                    break;

                // The alarm manager entry gets only a DeviceChanged handler and no AlarmReceived
                // handler.
                case "$ALARM_MANAGER": // Alarm manager notification
                    if (alarmManager[deviceNumber] == null)
                    {
                        alarmManager[deviceNumber] = new AlarmManager(this);
                        alarmManager[deviceNumber].Active = true;

                        alarmManager[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        alarmManager[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_ALARM_MANAGER);
                    }
                    alarmManager[deviceNumber].LastUDPNotification = udpNotification;

                    break;

                case "$DLTV":// DLTV notification
                    if (dltv[deviceNumber] == null)
                    {
                        dltv[deviceNumber] = new DLTV(this);
                        dltv[deviceNumber].Active = true;

                        dltv[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        dltv[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_DLTV);
                    }
                    dltv[deviceNumber].LastUDPNotification = udpNotification;

                    break;

                case "$DVR": // DVR notification
                    if (dvr[deviceNumber] == null)
                    {
                        dvr[deviceNumber] = new DVR(this);
                        dvr[deviceNumber].Active = true;

                        dvr[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        dvr[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_DVR);
                    }
                    dvr[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                // Both DVR channel and DVR data tags always go to dvr[0], whatever index appears
                // in the second field.
                case "$DVRCHANNEL": // DVR channel notification
                case "$DVRDATA": // DVR data notification
                    if (dvr[0] == null)
                    {
                        dvr[0] = new DVR(this);
                        dvr[0].Active = true;

                        dvr[0].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        dvr[0].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_DVR);
                    }
                    dvr[0].ProcessDVRDataUDPNotification(udpNotification);

                    break;

                case "$FOVEUS": // Foveus notification
                    if (foveus[deviceNumber] == null)
                    {
                        foveus[deviceNumber] = new Foveus(this);
                        foveus[deviceNumber].Active = true;

                        foveus[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        foveus[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_FOVEUS);
                    }
                    foveus[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                case "$GEO": // Geo notification
                    if (geo[deviceNumber] == null)
                    {
                        geo[deviceNumber] = new GEO(this);
                        geo[deviceNumber].Active = true;

                        geo[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        geo[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_GEO);
                    }
                    geo[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                case "$GNDS": // Ground Sensor notification
                    if (groundSensor[deviceNumber] == null)
                    {
                        groundSensor[deviceNumber] = new GroundSensor(this);
                        groundSensor[deviceNumber].Active = true;

                        groundSensor[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        groundSensor[deviceNumber].AlarmReceived -= new AlarmReceivedEventHandler(Server_AlarmReceived);
                        groundSensor[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);
                        groundSensor[deviceNumber].AlarmReceived += new AlarmReceivedEventHandler(Server_AlarmReceived);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_GROUND_SENSOR);
                    }
                    groundSensor[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                // The GPS entry is always slot 0, whatever the second field holds.
                case "$GPGGA": // GPS notification
                    if (gps[0] == null)
                    {
                        gps[0] = new GPS(this);
                        gps[0].Active = true;

                        gps[0].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        gps[0].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_GPS);
                    }
                    gps[0].LastUDPNotification = udpNotification;
                    break;

                // The gyro entry is also always slot 0, whatever the second field holds.
                case "$HCHDM": // Gyro notification
                    if (gyro[0] == null)
                    {
                        gyro[0] = new GYRO(this);
                        gyro[0].Active = true;

                        gyro[0].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        gyro[0].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_GYRO);
                    }
                    gyro[0].LastUDPNotification = udpNotification;
                    break;

                case "$IO": // IO Sensor notification
                    if (ioSensor[deviceNumber] == null)
                    {
                        ioSensor[deviceNumber] = new IOSensor(this);
                        ioSensor[deviceNumber].Active = true;

                        ioSensor[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        ioSensor[deviceNumber].AlarmReceived -= new AlarmReceivedEventHandler(Server_AlarmReceived);
                        ioSensor[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);
                        ioSensor[deviceNumber].AlarmReceived += new AlarmReceivedEventHandler(Server_AlarmReceived);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_IO_SENSOR);
                    }
                    ioSensor[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                case "$IR": // IR notification
                    if (ir[deviceNumber] == null)
                    {
                        ir[deviceNumber] = new IR(this);
                        ir[deviceNumber].Active = true;

                        ir[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        ir[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        ir[deviceNumber].AlarmReceived -= new AlarmReceivedEventHandler(Server_AlarmReceived);
                        ir[deviceNumber].AlarmReceived += new AlarmReceivedEventHandler(Server_AlarmReceived);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_IR);
                    }
                    ir[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                // Channel notifications are handed to the jammer's ProcessJammerUDPNotification,
                // while $JAMMER below stores the text as LastUDPNotification on the jammer entry
                // for the same index.
                case "$JAMCH": // Jam Channel
                    if (this.Jammer[deviceNumber] == null)
                    {
                        this.Jammer[deviceNumber] = new Jammer(this);
                        this.Jammer[deviceNumber].Active = true;

                        this.Jammer[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        this.Jammer[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_JAMMER);
                    }
                    this.Jammer[deviceNumber].ProcessJammerUDPNotification(udpNotification);
                    break;

                case "$JAMMER": // Jammer
                    if (this.Jammer[deviceNumber] == null)
                    {
                        this.Jammer[deviceNumber] = new Jammer(this);
                        this.Jammer[deviceNumber].Active = true;

                        this.Jammer[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        this.Jammer[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_JAMMER);
                    }
                    jammer[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                case "$LIGHT": // Light notification
                    if (light[deviceNumber] == null)
                    {
                        light[deviceNumber] = new Light(this);
                        light[deviceNumber].Active = true;

                        light[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        light[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_LIGHT);
                    }
                    light[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                case "$LRF": // LRF notification
                    if (lrf[deviceNumber] == null)
                    {
                        lrf[deviceNumber] = new LRF(this);
                        lrf[deviceNumber].Active = true;

                        lrf[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        lrf[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_LRF);
                    }
                    lrf[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                case "$MSG": // Messaging notification
                    if (msg[deviceNumber] == null)
                    {
                        msg[deviceNumber] = new Messaging(this);
                        msg[deviceNumber].Active = true;

                        msg[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        msg[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_MESSAGING);
                    }
                    msg[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                case "$ONBOARD": // On Board notification
                    if (onBoard[deviceNumber] == null)
                    {
                        onBoard[deviceNumber] = new OnBoard(this);
                        onBoard[deviceNumber].Active = true;

                        onBoard[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        onBoard[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_ON_BOARD);
                    }
                    onBoard[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                case "$OSD": // OSD notification
                    if (osd[deviceNumber] == null)
                    {
                        osd[deviceNumber] = new OSD(this);
                        osd[deviceNumber].Active = true;

                        osd[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        osd[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_OSD);
                    }
                    osd[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                case "$PLAT": // Pan-Tilt notification
                    if (pt[deviceNumber] == null)
                    {
                        pt[deviceNumber] = new PT(this);
                        pt[deviceNumber].Active = true;

                        pt[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        pt[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_PT);
                    }
                    pt[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                case "$RADAR": // Radar notification
                    if (radar[deviceNumber] == null)
                    {
                        radar[deviceNumber] = new Radar(this);
                        radar[deviceNumber].Active = true;

                        radar[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        radar[deviceNumber].AlarmReceived -= new AlarmReceivedEventHandler(Server_AlarmReceived);
                        radar[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);
                        radar[deviceNumber].AlarmReceived += new AlarmReceivedEventHandler(Server_AlarmReceived);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_RADAR);
                    }
                    radar[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                // The server's own status text is stored on this object; no device is created and
                // deviceChanged stays false.
                case "$SERVER": // Server notification
                    LastUDPNotification = udpNotification;
                    break;


                case "$THERMO": // Thermo notification
                    if (thermo[deviceNumber] == null)
                    {
                        thermo[deviceNumber] = new Thermo(this);
                        thermo[deviceNumber].Active = true;

                        thermo[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        thermo[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_THERMO);
                    }
                    thermo[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                // The three thermal imaging tags feed IR objects, but they take the IR index from
                // the third field instead of the second.
                case "$THGAREA": // Thermal imaging area notification
                case "$THGDIFF": // Thermal imaging delta notification
                case "$THGSPOT": // Thermal imaging spot notification
                    short thgNumber = -1;

                    // TryParse assigns 0 when parsing fails, so the initial -1 never survives; for
                    // example "$THGSPOT,1,3,..." selects ir[3], and an unparsable third field
                    // selects ir[0]. A text with fewer than three fields throws to the caller.
                    Int16.TryParse(tokens[2], System.Globalization.NumberStyles.Any, SDK.Culture, out thgNumber);

                    // An IR object created here gets both DeviceChanged and AlarmReceived, the
                    // same as one created by an $IR notification.
                    if (ir[thgNumber] == null)
                    {
                        ir[thgNumber] = new IR(this);
                        ir[thgNumber].Active = true;

                        ir[thgNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        ir[thgNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        ir[thgNumber].AlarmReceived -= new AlarmReceivedEventHandler(Server_AlarmReceived);
                        ir[thgNumber].AlarmReceived += new AlarmReceivedEventHandler(Server_AlarmReceived);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_IR);
                    }
                    // Item text goes to ProcessTHGItemUDPNotification and does not change the IR
                    // object's LastUDPNotification.
                    ir[thgNumber].ProcessTHGItemUDPNotification(udpNotification);
                    break;

                // Track notifications share the radar collection. A Radar created here gets only
                // DeviceChanged, and a later $RADAR finds it non-null and adds nothing, so alarm
                // forwarding for that index depends on which tag arrived first.
                case "$TRACK": // Track notification
                    if (radar[deviceNumber] == null)
                    {
                        radar[deviceNumber] = new Radar(this);
                        radar[deviceNumber].Active = true;

                        radar[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        radar[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_RADAR);
                    }
                    radar[deviceNumber].ProcessTrackUDPNotification(udpNotification);
                    break;

                case "$UAV": // UAV
                    if (uav[deviceNumber] == null)
                    {
                        uav[deviceNumber] = new UAV(this);
                        uav[deviceNumber].Active = true;

                        uav[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        uav[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_UAV);
                    }
                    uav[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                case "$VIDEO": // Video source notification
                    if (videoSource[deviceNumber] == null)
                    {
                        videoSource[deviceNumber] = new VideoSource(this);
                        videoSource[deviceNumber].Active = true;

                        videoSource[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        videoSource[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);
                        videoSource[deviceNumber].AlarmReceived -= new AlarmReceivedEventHandler(Server_AlarmReceived);
                        videoSource[deviceNumber].AlarmReceived += new AlarmReceivedEventHandler(Server_AlarmReceived);


                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_VIDEO_SOURCE);
                    }
                    videoSource[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                case "$VPU": // VPU notification
                    if (vpu[deviceNumber] == null)
                    {
                        vpu[deviceNumber] = new VPU(this);
                        vpu[deviceNumber].Active = true;

                        vpu[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        vpu[deviceNumber].AlarmReceived -= new AlarmReceivedEventHandler(Server_AlarmReceived);
                        vpu[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);
                        vpu[deviceNumber].AlarmReceived += new AlarmReceivedEventHandler(Server_AlarmReceived);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_VPU);
                    }
                    vpu[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                // VPU channel text always goes to vpu[0]. A VPU created here gets only
                // DeviceChanged, unlike one created by $VPU.
                case "$VPUCHANNEL": // VPU channel notification
                    if (vpu[0] == null)
                    {
                        vpu[0] = new VPU(this);
                        vpu[0].Active = true;

                        vpu[0].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        vpu[0].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_VPU);
                    }
                    vpu[0].ProcessVPUChannelUDPNotification(udpNotification);
                    break;

                case "$VT": // Video tracker notification
                    if (videoTracker[deviceNumber] == null)
                    {
                        videoTracker[deviceNumber] = new VideoTracker(this);
                        videoTracker[deviceNumber].Active = true;

                        videoTracker[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        videoTracker[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_VIDEO_TRACKER);
                    }
                    videoTracker[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                case "$WIDEEYE": // Wide Eye notification
                    if (wideEye[deviceNumber] == null)
                    {
                        wideEye[deviceNumber] = new WideEye(this);
                        wideEye[deviceNumber].Active = true;

                        wideEye[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        wideEye[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_WIDE_EYE);
                    }
                    wideEye[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                case "$WSGUI": // WSGUI notification
                    if (wsGUI[deviceNumber] == null)
                    {
                        wsGUI[deviceNumber] = new WSGUI(this);
                        wsGUI[deviceNumber].Active = true;

                        wsGUI[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        wsGUI[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_WS_GUI);
                    }
                    wsGUI[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                case "$WSMAP": // WSMAP notification
                    if (wsMap[deviceNumber] == null)
                    {
                        wsMap[deviceNumber] = new WSMap(this);
                        wsMap[deviceNumber].Active = true;

                        wsMap[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        wsMap[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);
                        wsMap[deviceNumber].AlarmReceived -= new AlarmReceivedEventHandler(Server_AlarmReceived);
                        wsMap[deviceNumber].AlarmReceived += new AlarmReceivedEventHandler(Server_AlarmReceived);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_WS_MAP);
                    }
                    wsMap[deviceNumber].LastUDPNotification = udpNotification;
                    break;

                case "$WSVWALL": // WSVIDEOWALL notification
                    if (wsVideoWall[deviceNumber] == null)
                    {
                        wsVideoWall[deviceNumber] = new WSVideoWall(this);
                        wsVideoWall[deviceNumber].Active = true;

                        wsVideoWall[deviceNumber].DeviceChanged -= new EventHandler(DeviceChangedEventHandler);
                        wsVideoWall[deviceNumber].DeviceChanged += new EventHandler(DeviceChangedEventHandler);

                        deviceChanged = true;
                        OnPropertyChanged(PROPERTY_NAME_WS_VIDEO_WALL);
                    }
                    wsVideoWall[deviceNumber].LastUDPNotification = udpNotification;
                    break;
            }

            // A single notification creates at most one object, so this event fires once per newly
            // created device.
            if (deviceChanged)
                OnServerDeviceAdded();

        }

        /// <summary>
        /// Alarm received from one of the registered devices.
        /// </summary>
        /// <param name="sender">sender triggering the event</param>
        /// <param name="e">arguments</param>
        private void Server_AlarmReceived(object sender, AlarmReceivedEventArgs e)
        {
            // Stamps the alarm with this server's serverId before re-raising it, so the server's
            // subscribers can tell which server it came from; the alarm object passed in by the
            // device is modified in place.
            e.Alarm.ServerId = this.serverId;
            OnAlarmReceived(e);
        }

        /// <summary>
        /// Triggers when compnent has been notified (via UDP notification to the server) that it has been changed and the client has been notified
        /// </summary>
        /// <param name="sender">sender triggering the event</param>
        /// <param name="e">arguments</param>
        private void DeviceChangedEventHandler(object sender, EventArgs e)
        {
            // Any child device's change, from any collection, is funnelled into this server's
            // single OnDeviceChanged call; the sender is not passed on.
            OnDeviceChanged();
        }

        /// <summary>
        /// Performs a control request in a new thread (called if the InitialControlRequest flag is set)
        /// </summary>
        /// <param name="o">Not used</param>
        private void PerformControlRequest(object o)
        {
            // The object parameter lets this run as a thread or thread-pool callback, where an
            // uncaught exception could end the process; only SDKException is caught here, and any
            // other exception still propagates.
            try
            {
                // Uses the asynchronous control request with argument 0; any outcome reported back
                // is expected to arrive through the control request events rather than this call's
                // return.
                RemoteControlRequestAsync2(0);
            }
            catch (SDKException)
            {
            }
        }

        /// <summary>
        /// Performs a control release in a new thread (called when the connection is lost)
        /// </summary>
        /// <param name="o">Not used</param>
        private void PerformControlRelease(object o)
        {
            // Only SDKException is swallowed here as well, so a failed release during a connection
            // loss does not end the calling thread.
            try
            {
                RemoteControlRelease();
            }
            catch (SDKException)
            {
            }
        }

    }
}
