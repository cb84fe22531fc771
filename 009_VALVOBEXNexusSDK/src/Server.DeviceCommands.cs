using System;
using System.Net;
using System.Net.NetworkInformation;
using System.Net.Sockets;
using System.Security.Cryptography;
using System.Threading;


namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// This class represents the server device, its Nexus resources
    /// and control the light weighted Control Demon on the server
    /// </summary>
    public partial class Server : Device
    {
        /// <summary>
        /// Initializes the device from the UDP notification.
        /// </summary>
        /// <param name="udpNotification">The UDP notification.</param>
        protected override void InitializeFromUDPNotification(string udpNotification)
        {
            // Stays false for any notification that is not "$SERVER", so only a server status
            // broadcast can raise DeviceChanged here.
            bool changed = false;

            // A locked device ignores every broadcast. It skips the field updates, the change
            // event and the control-request handling below, so the token state is frozen until it
            // is unlocked.
            if (this.Locked)
            {
                return; // no updates
            }

            char[] delimiters = { ',' };

            // These defaults matter because TryParse writes 0 to its out argument on failure. A
            // malformed numeric field is therefore read as 0, not left at its previous value.
            byte id = 0;
            short health = 0;
            short bitResult = 0;
            short tokenid = 0;
            short remotestatus = 0;
            short countdownval = 0;

            string tsString = string.Empty;

            int flag = 0;

            // Fields are split on every comma with no quoting, so an owner or requester text
            // containing a comma would shift all later fields.
            string[] parameters = udpNotification.Split(delimiters);

            if (parameters == null)
            {
                throw new SDKException(101);  //invalid UDP notification
            }

            // Only the "$SERVER" tag is parsed here; any other tag is passed to
            // ProcessUDPNotification unchanged.
            if (parameters[0] == "$SERVER")
            {
                // $SERVER,<id>,<health>,<bitresult>,?,<tokenid>,<tokenowner>,<remotestatus>,<requester>,<countdownval>
                if(parameters.Length < 10)
                {
                    throw new SDKException(101);  //invalid UDP notification
                }

                // Parse results are ignored on purpose: a bad field becomes 0 and still goes into
                // the change comparison and the stored state.
                byte.TryParse(parameters[1], System.Globalization.NumberStyles.Any, SDK.Culture, out id);
                short.TryParse(parameters[2], System.Globalization.NumberStyles.Any, SDK.Culture, out health);
                short.TryParse(parameters[3], System.Globalization.NumberStyles.Any, SDK.Culture, out bitResult);
                //// parameters[4] isn't  used. So, don't care.
                short.TryParse(parameters[5], System.Globalization.NumberStyles.Any, SDK.Culture, out tokenid);
                short.TryParse(parameters[7], System.Globalization.NumberStyles.Any, SDK.Culture, out remotestatus);
                short.TryParse(parameters[9], System.Globalization.NumberStyles.Any, SDK.Culture, out countdownval);

                // Field 10 (configuration-change timestamp) and field 11 (flag) are optional, so
                // shorter broadcasts from the same server are still accepted.
                if (parameters.Length >= 11)
                {
                    tsString = parameters[10];
                }

                if (parameters.Length >= 12)
                {
                    int.TryParse(parameters[11], System.Globalization.NumberStyles.Any, SDK.Culture, out flag);
                }

                // The comparison uses the backing fields before the setters below run. Moving the
                // assignments above this line would make changed always false.
                changed = (this.Id != id) || (this.Health != health) ||
                    (this.LastBITResult != bitResult) ||
                    (this.tokenId != tokenid) || (this.owner != parameters[6]) || 
                    (this.remoteRequestStatus != remotestatus) || (this.requester != parameters[8]) || 
                    (this.countdown != countdownval);

                // The optional fields count toward a change only when present. A 10-field
                // broadcast therefore never clears or flags a stored timestamp or flag.
                if (parameters.Length >= 11)
                {
                    changed = changed || (this.confChangedTimestamp != tsString);
                }

                if (parameters.Length >= 12)
                {
                    changed = changed || (this.confChangedFlag != flag);
                }

                // Every broadcast overwrites all mandatory fields, even when nothing changed, so
                // the object always mirrors the latest broadcast.
                this.Id = id;
                this.Health = health;
                this.LastBITResult = bitResult;

                this.TokenId = tokenid;
                this.Owner = parameters[6];
                this.RemoteRequestStatus = remotestatus;
                this.Requester = parameters[8];
                this.Countdown = countdownval;

                // Absent optional fields keep their last stored value rather than being reset.
                if (parameters.Length >= 11)
                {
                    this.ConfChangedTimestamp = tsString;
                }

                if (parameters.Length >= 12)
                {
                    this.ConfChangedFlag = flag;
                }

            }
            else
            {
                this.ProcessUDPNotification(udpNotification);
            }

            // Raised once per broadcast, after all fields are stored, so handlers see a consistent
            // snapshot.
            if (true == changed)
            {
                this.OnDeviceChanged();
            }

            // Runs on every unlocked notification, including non-$SERVER ones, using whatever
            // token state is stored at that moment.
            this.ProcessRemoteControlRequestStatus();
        }

        /// <summary>
        /// Turns the stored remote-request status into control events. Statuses 1 and 2 mean a
        /// request is pending, with 2 being the forced form. Any other value ends the pending
        /// request, and only 0 re-arms notification.
        /// </summary>
        private void ProcessRemoteControlRequestStatus()
        {
            if ((this.remoteRequestStatus == 1) || (this.remoteRequestStatus == 2))
            {
                //Message was sent by controlling client when SDK.ControlRequestAsync() API were triggered.
                if (this.sessionId == this.tokenId)
                {
                    // Broadcasts repeat while a request is pending. This flag limits the
                    // notification to once per request until a status of 0 clears it.
                    if (this.controlRequestNotified)
                        return;

                    this.controlRequestNotified = true;

                    // A forced request always notifies the application, whether or not control is
                    // locked.
                    if (this.remoteRequestStatus == 2)//if forced == true
                    {
                        this.OnControlRequested();
                    }
                    else if (this.controlLocked)
                    {
                       // With control locked, the request is answered by PerformControlRequest on
                       // a thread-pool thread. The broadcast handler therefore returns at once
                       // instead of waiting on that work.
                       ThreadPool.QueueUserWorkItem(new WaitCallback(this.PerformControlRequest));
                    }
                    else 
                    {
                        OnControlRequested();
                    }
                }
                //Message was received from some other client
                else
                {
                    // The local addresses are resolved again on every broadcast while another
                    // client's request is pending, so this loop costs a DNS lookup each time.
                    IPAddress[] ipAddresses = Dns.GetHostAddresses(Dns.GetHostName());

                    //Check if message was sent from this client
                    for(int i=0; i<ipAddresses.Length; i++)
                    {
                       // Once a match is found, the flag stays set for the rest of the loop and is
                       // not overwritten by later addresses.
                       if(this.controlRequested)
                            break;
                       this.controlRequested = ContainsAddress(this.requester, ipAddresses[i].ToString());
                    }
                }
            }
            else
            {
                // Only status 0 re-arms the once-per-request notification. Other non-pending
                // values leave it set.
                if (this.remoteRequestStatus == 0)
                {
                    this.controlRequestNotified = false;
                }
                    
                // The request this client made has ended. Whether this client now holds the token
                // decides between grant and reject.
                if (this.controlRequested)
                {
                    // Cleared before the event is raised, so a handler that issues a new request
                    // starts from a clean flag.
                    this.controlRequested = false;

                    if (this.sessionId != this.tokenId)
                    {
                        this.OnControlRequestRejected();
                    }
                    else
                    {
                        this.OnControlRequestGranted();
                    }
                }
            }
        }

        /// <summary>
        /// Returns true if the address occurs in the text as a whole address, not as part of a longer one.
        /// </summary>
        private static bool ContainsAddress(string text, string address)
        {
            int index = text.IndexOf(address, StringComparison.Ordinal);
            while (index >= 0)
            {
                int end = index + address.Length;
                bool startOk = (index == 0) || !(char.IsLetterOrDigit(text[index - 1]) || text[index - 1] == '.');
                bool endOk = (end == text.Length) || !(char.IsLetterOrDigit(text[end]) || text[end] == '.');
                if (startOk && endOk)
                    return true;
                index = text.IndexOf(address, index + 1, StringComparison.Ordinal);
            }
            return false;
        }

        /// <summary>
        /// Returns the Present Device Configuration.
        /// </summary>
        /// <param name="config">An XML that describes the Devicce Configuration.</param>
        public void DeviceConfigGet(
            ref byte[] config)
        {
           // Every command below follows the same pattern. The request names its operation through
           // Function and SubFunction and addresses a device by type and Id. The reply message is
           // pre-filled with placeholder parameters whose order and types say what SendCommand
           // should read back.
           Message msg = new Message();
           Message rxMsg = new Message();

           msg.Function = (byte)Function.Device;
           msg.SubFunction = (byte)SubFunction.DeviceConfig;
           msg.DeviceType = (byte)this.DeviceType;
           msg.DeviceId = this.Id;
           
           // The current array only seeds the reply slot and its type; the caller's contents are
           // replaced by the server's reply.
           rxMsg.AddParameter(config); 

           // Each command's timeout is the base Timeout plus a per-operation margin; longer
           // server-side operations get a larger one.
           SDK.SendCommand(this.myTCPSocket, msg, ref rxMsg, this.Timeout + 400);

           // The out value is taken before the return code is checked, so the caller's ref
           // receives the reply even when an exception follows.
           config = (byte[])rxMsg.Parameters[0];

           if (rxMsg.ReturnCode != 0) 
           {
              // Server return codes map to SDK error codes by adding 600. For example, a return
              // code of 5 becomes error 605.
              throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
              //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
           }
        }

        /// <summary>
        /// Release remote client control.
        /// </summary>
        /// <remarks>This API must be used only by the server or its 
        /// administrator to release the remote client control.</remarks>
        public void RemoteControlRelease()
        {
            // A fixed remote id of 1 is sent. Use the overload below to release a different
            // sender.
            short remoteid = 1;
            Message msg = new Message();
            Message rxMsg = new Message();
            msg.Function = (byte)Function.Notification;
            msg.SubFunction = (byte)SubFunction.NotificationRemoteControlRelease;
            msg.DeviceType = (byte)this.DeviceType;
            msg.DeviceId = this.Id;
            msg.AddParameter(remoteid);
            SDK.SendCommand(this.myTCPSocket, msg, ref rxMsg, this.Timeout + 400);
            if (rxMsg.ReturnCode != 0) 
            {
                throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
                //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.
            }
        }

        /// <summary>
        /// Shutdown the server.
        /// </summary>
        public void ServerShutdown()
        {
           Message msg = new Message();
           Message rxMsg = new Message();

           msg.Function = (byte)Function.Notification;
           msg.SubFunction = (byte)SubFunction.NotificationServerShutdown;
           // Unlike DeviceConfigGet, the device type is the fixed Server value, not
           // this.DeviceType. The same holds for all commands below.
           msg.DeviceType = (byte)DeviceTypes.Server;
           msg.DeviceId = this.Id;

           SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

           if (rxMsg.ReturnCode != 0) 
           {
              throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
              //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
           }
        }


        /// <summary>
        /// Synchronous control request. accept and token are filled from the reply, in that order,
        /// even if the call then throws.
        /// </summary>
        public void RemoteControlRequest(short forced, ref short accept, ref short token)
        {
           Message msg = new Message();
           Message rxMsg = new Message();

           msg.Function = (byte)Function.Notification;
           msg.SubFunction = (byte)SubFunction.NotificationRemoteControlRequest;
           msg.DeviceType = (byte)DeviceTypes.Server;
           msg.DeviceId = this.Id;

           msg.AddParameter(forced);

           rxMsg.AddParameter(accept);
           rxMsg.AddParameter(token);

           // Make the long time out.
           SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 20000);

           // The reply order must match the placeholders: accept first, then token.
           accept = ((short)(rxMsg.Parameters[0]));
           token = ((short)(rxMsg.Parameters[1]));

           if (rxMsg.ReturnCode != 0) 
           {
              throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
              //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
           }
        }


        /// <summary>
        /// Release remote client control.
        /// </summary>
        /// <remarks>Used internally only.  This API must be used only by the server or its 
        /// administrator to release the remote client control.</remarks>
        /// <param name="remoteid">The remote control request sender.</param>
        public void RemoteControlRelease(short remoteid)
        {
           Message msg = new Message();
           Message rxMsg = new Message();

           msg.Function = (byte)Function.Notification;
           msg.SubFunction = (byte)SubFunction.NotificationRemoteControlRelease;
           msg.DeviceType = (byte)DeviceTypes.Server;
           msg.DeviceId = this.Id;

           msg.AddParameter((remoteid));

           SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

           if (rxMsg.ReturnCode != 0) 
           {
              throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
              //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
           }
        }

        /// <summary>
        /// Get the version of the server.
        /// </summary>
        /// <param name="majorversion">The major version.</param>
        /// <param name="minorversion">The minor version.</param>
        /// <param name="majorrevision">The major recvision.</param>
        /// <param name="minorrevision">The minor revision.</param>
        public void VersionGet(ref byte majorversion, 
                               ref byte minorversion, 
                               ref byte majorrevision, 
                               ref byte minorrevision)
        {
           Message msg = new Message();
           Message rxMsg = new Message();

           msg.Function = (byte)Function.Notification;
           msg.SubFunction = (byte)SubFunction.NotificationVersionGet;
           msg.DeviceType = (byte)DeviceTypes.Server;
           msg.DeviceId = this.Id;

           rxMsg.AddParameter((majorversion));
           rxMsg.AddParameter((minorversion));
           rxMsg.AddParameter((majorrevision));
           rxMsg.AddParameter((minorrevision));

           SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

           // The four version bytes come back in the order major version, minor version, major
           // revision, minor revision.
           majorversion = ((byte)(rxMsg.Parameters[0]));
           minorversion = ((byte)(rxMsg.Parameters[1]));
           majorrevision = ((byte)(rxMsg.Parameters[2]));
           minorrevision = ((byte)(rxMsg.Parameters[3]));

           if (rxMsg.ReturnCode != 0) 
           {
              throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
              //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
           }
        }

        /// <summary>
        /// Gets the ownership of the token.
        /// </summary>
        /// <param name="tokenownerid">The token ownder id.</param>
        /// <param name="tokenownerstr">The token ownder ip address.</param>
        /// <param name="status">The token status.</param>
        /// <param name="requesterid">The requester id.</param>
        /// <param name="requesterstr">The requester ip address.</param>
        /// <param name="countdown">The countdown value.</param>
        public void TokenStatusGet(ref short tokenownerid,
                                   ref string tokenownerstr, 
                                   ref short status, 
                                   ref short requesterid, 
                                   ref string requesterstr, 
                                   ref short countdown)
        {
           Message msg = new Message();
           Message rxMsg = new Message();

           msg.Function = (byte)Function.Notification;
           msg.SubFunction = (byte)SubFunction.NotificationTokenStatusGet;
           msg.DeviceType = (byte)DeviceTypes.Server;
           msg.DeviceId = this.Id;

           // Six reply values must arrive in exactly this order and these types; the strings sit
           // at positions 1 and 4.
           rxMsg.AddParameter((tokenownerid));
           rxMsg.AddParameter(tokenownerstr);
           rxMsg.AddParameter((status));
           rxMsg.AddParameter((requesterid));
           rxMsg.AddParameter(requesterstr);
           rxMsg.AddParameter((countdown));

           SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

           tokenownerid = ((short)(rxMsg.Parameters[0]));
           tokenownerstr = ((string)(rxMsg.Parameters[1]));
           status = ((short)(rxMsg.Parameters[2]));
           requesterid = ((short)(rxMsg.Parameters[3]));
           requesterstr = ((string)(rxMsg.Parameters[4]));
           countdown = ((short)(rxMsg.Parameters[5]));

           if (rxMsg.ReturnCode != 0) 
           {
              throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
              //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
           }
        }


        /// <summary>
        /// Gets the id and the IP address of the server.
        /// </summary>
        /// <param name="id">The sesstion id.</param>
        /// <param name="owner">The the token owner.</param>
        /// <param name="ip">The IP address of the server.</param>
        public void WhoAmI(ref short id,
                           ref short owner,
                           ref string ip)
        {
           Message msg = new Message();
           Message rxMsg = new Message();

           msg.Function = (byte)Function.Notification;
           msg.SubFunction = (byte)SubFunction.NotificationWhoAmI;
           msg.DeviceType = (byte)DeviceTypes.Server;
           msg.DeviceId = this.Id;

           // The reply order is session id, owner, then IP text.
           rxMsg.AddParameter((id));
           rxMsg.AddParameter((owner));
           rxMsg.AddParameter(ip);

           SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

           id = ((short)(rxMsg.Parameters[0]));
           owner = ((short)(rxMsg.Parameters[1]));
           ip = ((string)(rxMsg.Parameters[2]));

           if (rxMsg.ReturnCode != 0) 
           {
              throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
              //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
           }
        }


        /// <summary>
        /// Invokes Server control token acquisition process in asynchronous mode.
        /// </summary>
        /// <param name="forced">If true, forced acquisition. Otherwise, it'll fail if the token is owned by another client.</param>
        public void RemoteControlRequestAsync(short forced,
                                              ref short token)
        {
           Message msg = new Message();
           Message rxMsg = new Message();

           msg.Function = (byte)Function.Notification;
           msg.SubFunction = (byte)SubFunction.NotificationRemoteControlRequestAsync;
           msg.DeviceType = (byte)DeviceTypes.Server;
           msg.DeviceId = this.Id;

           msg.AddParameter(forced);
           rxMsg.AddParameter((token));

           SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, (this.Timeout + 200));

           token = ((short)(rxMsg.Parameters[0]));

           if (rxMsg.ReturnCode != 0) 
           {
              throw new SDKException((short)((short)(rxMsg.ReturnCode + SDKException.S_BASE)));  
              //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
           }
        }

        /// <summary>
        /// Invokes Server control token acquisition process in asynchronous mode.
        /// </summary>
        /// <param name="forced">If true, forced acquisition. Otherwise, it'll fail if the token is owned by another client.</param>
        public void RemoteControlRequestAsync2(short forced)
        {
           Message msg = new Message();
           Message rxMsg = new Message();

           msg.Function = (byte)Function.Notification;
           msg.SubFunction = (byte)SubFunction.NotificationRemoteControlRequestAsync;
           msg.DeviceType = (byte)DeviceTypes.Server;
           msg.DeviceId = this.Id;

           msg.AddParameter(forced);

           SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, (this.Timeout + 200));

           if (rxMsg.ReturnCode != 0) 
           {
              throw new SDKException((short)((short)(rxMsg.ReturnCode + SDKException.S_BASE)));  
              //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
           }
        }

        /// <summary>
        /// Checks if connection is alive.
        /// </summary>
        public void Ping()
        {
           Message msg = new Message();
           Message rxMsg = new Message();

           msg.Function = (byte)Function.Notification;
           msg.SubFunction = (byte)SubFunction.NotificationPing;
           msg.DeviceType = (byte)DeviceTypes.Server;
           msg.DeviceId = this.Id;

           SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, (this.Timeout + 200));

           if (rxMsg.ReturnCode != 0) 
           {
              throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
              //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
           }
        }

        /// <summary>
        /// Gets token release time out.
        /// </summary>
        public void TokenTimeoutGet(ref short token_timeout)
        {
           Message msg = new Message();
           Message rxMsg = new Message();

           msg.Function = (byte)Function.Notification;
           msg.SubFunction = (byte)SubFunction.NotificationTokenTimeoutGet;
           msg.DeviceType = (byte)DeviceTypes.Server;
           msg.DeviceId = this.Id;

           rxMsg.AddParameter((token_timeout));

           SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, (this.Timeout + 200));

           token_timeout = ((short)(rxMsg.Parameters[0]));

           if (rxMsg.ReturnCode != 0) 
           {
              throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
              //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
           }
        }

        /// <summary>
        /// Gets the installed license expiration time.
        /// </summary>
        public void LicenseExpirationGet(ref short expiration)
        {
           Message msg = new Message();
           Message rxMsg = new Message();

           msg.Function = (byte)Function.Notification;
           msg.SubFunction = (byte)SubFunction.NotificationLicenseExpirationGet;
           msg.DeviceType = (byte)DeviceTypes.Server;
           msg.DeviceId = this.Id;

           rxMsg.AddParameter((expiration));

           SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

           expiration = ((short)(rxMsg.Parameters[0]));

           if (rxMsg.ReturnCode != 0) 
           {
              throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
              //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
           }
        }

        /// <summary>
        /// Set the server in stand-by mode.
        /// </summary>
        public void Standby()
        {
           Message msg = new Message();
           Message rxMsg = new Message();

           msg.Function = (byte)Function.Notification;
           msg.SubFunction = (byte)SubFunction.NotificationStandby;
           msg.DeviceType = (byte)DeviceTypes.Server;
           msg.DeviceId = this.Id;

           // Standby and wake-up get the largest margin of the short commands because the server
           // changes power state before replying.
           SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 4000);

           if (rxMsg.ReturnCode != 0) 
           {
              throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
              //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
           }
        }


        /// <summary>
        /// Wakes up the server up.   Only works if the server is in standby.
        /// </summary>
        public void WakeUp()
        {
           Message msg = new Message();
           Message rxMsg = new Message();

           msg.Function = (byte)Function.Notification;
           msg.SubFunction = (byte)SubFunction.NotificationWakeup;
           msg.DeviceType = (byte)DeviceTypes.Server;
           msg.DeviceId = this.Id;

           SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 4000);

           if (rxMsg.ReturnCode != 0) 
           {
              throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
              //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
           }
        }

        /// <summary>
        /// Gets the stand-by status.
        /// </summary>
        /// <param name="standby">1 if the server is in stand-by; otherwise, 0 is returned.</param>
        public void StandbyGet(ref short standby)
        {
           Message msg = new Message();
           Message rxMsg = new Message();

           msg.Function = (byte)Function.Notification;
           msg.SubFunction = (byte)SubFunction.NotificationStandbyGet;
           msg.DeviceType = (byte)DeviceTypes.Server;
           msg.DeviceId = this.Id;

           rxMsg.AddParameter((standby));

           SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, (this.Timeout + 200));

           standby = ((short)(rxMsg.Parameters[0]));

           if (rxMsg.ReturnCode != 0) 
           {
              throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
              //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
           }
        }

        /// <summary>
        /// Whether web service feature is on/off in Cgi
        /// </summary>
        /// <param name="wsavailable"> on or off </param>
        public void NexusCGIWSAvailableGet(ref short wsavailable)
        {
           Message msg = new Message();
           Message rxMsg = new Message();

           msg.Function = (byte)Function.Notification;
           msg.SubFunction = (byte)SubFunction.NexusCGIWSAvailableGet;
           msg.DeviceType = (byte)DeviceTypes.Server;
           msg.DeviceId = this.Id;

           rxMsg.AddParameter((wsavailable));

           SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, (this.Timeout + 200));

           wsavailable = ((short)(rxMsg.Parameters[0]));

           if (rxMsg.ReturnCode != 0)
           {
              throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
              //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
           }
        }

        /// <summary>
        /// Gets the token control time out (in seconds).
        /// </summary>
        /// <param name="seconds">The timeout presert in second.</param>
        public void SessionTimeoutGet(ref short seconds)
        {
           Message msg = new Message();
           Message rxMsg = new Message();

           msg.Function = (byte)Function.Notification;
           msg.SubFunction = (byte)SubFunction.NotificationSessionTimeoutGet;
           msg.DeviceType = (byte)DeviceTypes.Server;
           msg.DeviceId = this.Id;

           rxMsg.AddParameter((seconds));

           SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, (this.Timeout + 200));

           seconds = ((short)(rxMsg.Parameters[0]));

           if (rxMsg.ReturnCode != 0) 
           {
              throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
              //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
           }
        }

        /// <summary>
        /// Sets the specified section configuration.
        /// </summary>
        /// <param name="section">The section name.</param>
        /// <param name="parameter">The parameter name.</param>
        /// <param name="value">The parameter value.</param>
        public void ConfigurationParameterSet(string section, 
                                              string parameter, 
                                              string value)
        {
           Message msg = new Message();
           Message rxMsg = new Message();

           msg.Function = (byte)Function.Notification;
           msg.SubFunction = (byte)SubFunction.NotificationConfigurationParameterSet;
           msg.DeviceType = (byte)DeviceTypes.Server;
           msg.DeviceId = this.Id;

           msg.AddParameter(section);
           msg.AddParameter(parameter);
           msg.AddParameter(value);

           SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 200);

           if (rxMsg.ReturnCode != 0) 
           {
              throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
              //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
           }
        }

        /// <summary>
        /// Gets the specified section configuration.
        /// </summary>
        /// <param name="section">The section name.</param>
        /// <param name="parameter">The parameter name.</param>
        /// <param name="value">The parameter value to be returned.</param>
        public void ConfigurationParameterGet(string section, 
                                              string parameter, 
                                              ref string value)
        {
           Message msg = new Message();
           Message rxMsg = new Message();

           msg.Function = (byte)Function.Notification;
           msg.SubFunction = (byte)SubFunction.NotificationConfigurationParameterGet;
           msg.DeviceType = (byte)DeviceTypes.Server;
           msg.DeviceId = this.Id;

           msg.AddParameter(section);
           msg.AddParameter(parameter);

           rxMsg.AddParameter(value);

           SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 200);

           value = ((string)(rxMsg.Parameters[0]));

           if (rxMsg.ReturnCode != 0) 
           {
              throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
              //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
           }
        }

        /// <summary>
        /// Gets the system id.
        /// </summary>
        /// <param name="systemid">The system id.</param>
        public void SystemIdGet(ref string systemid)
        {
           Message msg = new Message();
           Message rxMsg = new Message();

           msg.Function = (byte)Function.Notification;
           msg.SubFunction = (byte)SubFunction.NotificationSystemIdGet;
           msg.DeviceType = (byte)DeviceTypes.Server;
           msg.DeviceId = this.Id;

           rxMsg.AddParameter(systemid);

           SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 200);

           systemid = ((string)(rxMsg.Parameters[0]));

           if (rxMsg.ReturnCode != 0) 
           {
              throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
              //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
           }
        }

    /// <summary>
    /// Gets the license info.
    /// </summary>
    /// <param name="info">The license info delimited by a comma.</param>
    public void LicenseInfoGet(ref string info)
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.Notification;
        msg.SubFunction = (byte)SubFunction.NotificationLicenseInfoGet;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        rxMsg.AddParameter(info);

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 200);

        info = ((string)(rxMsg.Parameters[0]));

        if (rxMsg.ReturnCode != 0)
        {
           throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
           //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }


    /// <summary>
    /// Sends the license file content to server.
    /// </summary>
    /// <param name="offset">The server response offset from the license file
    /// start.</param>
    /// <param name="content">The license file content.</param>
    /// <param name="byteswritten">The bytes written in the license file.</param>
    public void LicenseFileContentSet(short offset, 
                                      string content, 
                                      ref short byteswritten)
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.Notification;
        msg.SubFunction = (byte)SubFunction.NotificationLicenseFileContentSet;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        msg.AddParameter((offset));
        msg.AddParameter(content);

        rxMsg.AddParameter((byteswritten));

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 200);

        byteswritten = ((short)(rxMsg.Parameters[0]));

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Gets the license file content to server.
    /// </summary>
    /// <param name="offset">The server response offset from the license file
    /// start.</param>
    /// <param name="bytesread">The byte read.</param>
    /// <param name="remainder">The reminder.</param>
    /// <param name="content">The license file content.</param>
    public void LicenseFileContentGet(short offset, 
                                      ref short bytesread,
                                      ref short remainder, 
                                      ref string content)
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.Notification;
        msg.SubFunction = (byte)SubFunction.NotificationLicenseFileContentGet;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        msg.AddParameter((offset));

        rxMsg.AddParameter((bytesread));
        rxMsg.AddParameter((remainder));
        rxMsg.AddParameter(content);

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 200);

        bytesread = ((short)(rxMsg.Parameters[0]));
        remainder = ((short)(rxMsg.Parameters[1]));
        content = ((string)(rxMsg.Parameters[2]));

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Set the Control Demon Startup mode.
    /// </summary>
    public void StartupModeSet(short mode)
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.Notification;
        msg.SubFunction = (byte)SubFunction.NotificationControlDemonStartupModeSet;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        msg.AddParameter(mode);

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 200);

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Get the Control Demon Startup mode.
    /// </summary>
    public void StartupModeGet(ref short mode)
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.Notification;
        msg.SubFunction = (byte)SubFunction.NotificationControlDemonStartupModeGet;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        rxMsg.AddParameter((mode));

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 200);

        mode = ((short)(rxMsg.Parameters[0]));

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Save the current default settings.
    /// </summary>
    public void DefaultSettingsSet()
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.Notification;
        msg.SubFunction = (byte)SubFunction.NotificationDefaultSettingsSet;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        // Saving and restoring defaults get a larger margin than plain get/set commands.
        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg,this.Timeout + 600);

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Restore the stored default settings.
    /// </summary>
    public void DefaultSettingsRestore()
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.Notification;
        msg.SubFunction = (byte)SubFunction.NotificationDefaultSettingsRestore;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, (this.Timeout + 600));

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Gets the firmware version of the server.
    /// </summary>
    /// <param name="name">The firmware version.</param>
    public void FirmwareVersionGet(ref string name)
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.Notification;
        msg.SubFunction = (byte)SubFunction.NotificationFirmwareVersionGet;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        rxMsg.AddParameter(name);

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

        name = ((string)(rxMsg.Parameters[0]));

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Gets the hardware version of the server.
    /// </summary>
    /// <param name="name">The hardware version.</param>
    public void HardwareVersionGet(ref string name)
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.Notification;
        msg.SubFunction = (byte)SubFunction.NotificationHardwareVersionGet;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        rxMsg.AddParameter(name);

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

        name = ((string)(rxMsg.Parameters[0]));

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Gets the serial number of the server.
    /// </summary>
    /// <param name="name">The serial number.</param>
    public void SerialNumberGet(ref string name)
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.Notification;
        msg.SubFunction = (byte)SubFunction.NotificationSerialNumberGet;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        rxMsg.AddParameter(name);

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

        name = ((string)(rxMsg.Parameters[0]));

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Gets the model number of the server.
    /// </summary>
    /// <param name="name">The model number.</param>
    public void ModelNumberGet(ref string name)
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.Notification;
        msg.SubFunction = (byte)SubFunction.NotificationModelNumberGet;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        rxMsg.AddParameter(name);

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

        name = ((string)(rxMsg.Parameters[0]));

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Gets the firmware upgrade information.
    /// </summary>
    /// <param name="uploaduri">The upload uri.</param>
    /// <param name="uploaddelay">The upload device.</param>
    /// <param name="uploaddowntime">The upload downtime.</param>
    public void FWUpgradeInfoGet(ref string uploaduri,
        ref short uploaddelay,
        ref short uploaddowntime)
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.Notification;
        msg.SubFunction = (byte)SubFunction.NotificationFWUpgradeInfoGet;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        rxMsg.AddParameter(uploaduri);
        rxMsg.AddParameter((uploaddelay));
        rxMsg.AddParameter((uploaddowntime));

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

        uploaduri = ((string)(rxMsg.Parameters[0]));
        uploaddelay = ((short)(rxMsg.Parameters[1]));
        uploaddowntime = ((short)(rxMsg.Parameters[2]));

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Sets the session timeout in second.
    /// </summary>
    /// <param name="seconds">The time out seconds.</param>
    public void SessionTimeoutSet(short seconds)
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.Notification;
        msg.SubFunction = (byte)SubFunction.NotificationSessionTimeoutSet;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        msg.AddParameter((seconds));

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, (this.Timeout + 200));

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Closes the session.
    /// </summary>
    public void SessionClose()
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.Notification;
        msg.SubFunction = (byte)SubFunction.NotificationSessionClose;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 200);

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Gets the configuration hash code.
    /// </summary>
    /// <param name="hashcode">The hash code.</param>
    /// <param name="timestamp">The timestamp.</param>
    /// <param name="confchangedstatus">
    /// The confiuration change flag since the last reboot.
    /// </param>
    public void ConfigurationHashCodeGet(ref string hashcode, 
        ref string timestamp, ref short confchangedstatus)
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.Notification;
        msg.SubFunction = (byte)SubFunction.NotificationConfigurationHashCodeGet;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        rxMsg.AddParameter(hashcode);
        rxMsg.AddParameter(timestamp);
        rxMsg.AddParameter((confchangedstatus));

        // The hash, timestamp and change status come back in one reply. The margin is larger than
        // for ordinary queries.
        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 800);

        hashcode = ((string)(rxMsg.Parameters[0]));
        timestamp = ((string)(rxMsg.Parameters[1]));
        confchangedstatus = ((short)(rxMsg.Parameters[2]));

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Resets the configuration change status.
    /// </summary>
    public void ConfigurationChangedStatusReset()
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.Notification;
        msg.SubFunction = (byte)SubFunction.NotificationConfigurationChangedStatusReset;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 800);

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Gets the configuration change log.
    /// </summary>
    /// <param name="changelog">The change log data.</param>
    public void ConfigurationChangedStatusLogGet(ref string changelog)
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.Notification;
        msg.SubFunction = (byte)SubFunction.NotificationConfigurationChangedStatusLogGet;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        rxMsg.AddParameter(changelog);

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 800);

        changelog = ((string)(rxMsg.Parameters[0]));

        if (rxMsg.ReturnCode != 0) 
        {
           throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
           //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Only starts the built-in test; the result is fetched separately with GeneralBITResultGet.
    /// </summary>
    public void GeneralBITExecute()
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        // The built-in test and the commands after it use the LongOperation function group rather
        // than Notification.
        msg.Function = (byte)Function.LongOperation;
        msg.SubFunction = (byte)SubFunction.LongOperationBITStart;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Aborts a built-in test started through the LongOperation group.
    /// </summary>
    public void GeneralBITAbort()
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.LongOperation;
        msg.SubFunction = (byte)SubFunction.LongOperationAbort;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Reads the result of the last built-in test; it does not start one.
    /// </summary>
    public void GeneralBITResultGet(ref short bit_result)
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.LongOperation;
        msg.SubFunction = (byte)SubFunction.LongOperationResultGet;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        rxMsg.AddParameter(bit_result);

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

        bit_result = ((short)(rxMsg.Parameters[0]));

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Gets the device health status.
    /// </summary>
    public void GetDeviceHealth(byte device_type, byte device_id, ref short health)
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.LongOperation;
        msg.SubFunction = (byte)SubFunction.NotificationGetDeviceHealth;
        msg.DeviceType = (byte)DeviceTypes.Server;
        // The message is addressed to the server itself. The device whose health is wanted travels
        // as the first two parameters, type and then id.
        msg.DeviceId = this.Id;

        msg.AddParameter((device_type));
        msg.AddParameter((device_id));

        rxMsg.AddParameter((health));

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

        health = ((short)(rxMsg.Parameters[0]));

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Gets Device Version
    /// </summary>
    public void DeviceVersionGet(ref string rx_data)
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.LongOperation;
        msg.SubFunction = (byte)SubFunction.NotificationDeviceVersionGet;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        //Parsing done later by calling function.
        rxMsg.AddParameter(rx_data);

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

        rx_data = ((string)(rxMsg.Parameters[0]));

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// No reply value is read. The large margin covers the server collecting the long result before
    /// it answers.
    /// </summary>
    public void LongGeneralBITResultGet()
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.LongOperation;
        msg.SubFunction = (byte)SubFunction.NotificationGetLongGeneralBITResult;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 3000);

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Sets the device friendly name.
    /// </summary>
    /// <param name="name">The device friendly name.</param>
    public void FriendlyNameSet(string name)
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.LongOperation;
        msg.SubFunction = (byte)SubFunction.NotificationFriendlyNameSet;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        msg.AddParameter(name);

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Gets the device friendly name.
    /// </summary>
    /// <param name="name">The device friendly name.</param>
    public void FriendlyNameGet(ref string name)
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.LongOperation;
        msg.SubFunction = (byte)SubFunction.NotificationFriendlyNameGet;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        rxMsg.AddParameter(name);

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

        name = ((string)(rxMsg.Parameters[0]));

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Gets the device based information.
    /// </summary>
    /// <param name="rx_data">The device based data.</param>
    public void DeviceInfoGet(ref string rx_data)
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.LongOperation;
        msg.SubFunction = (byte)SubFunction.NotificationDeviceInfoGet;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        //Parsing done later by calling function.
        rxMsg.AddParameter(rx_data);

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

        rx_data = ((string)(rxMsg.Parameters[0]));

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Saves the current default settings from script.
    /// </summary>
    public void SaveDefaultSettingsFromScript()
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.LongOperation;
        msg.SubFunction = (byte)SubFunction.NotificationSaveDefaultSettingsFromScript;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Restores the current default settings from script.
    /// </summary>
    public void RestoreDefaultSettingsFromScript()
    {
        Message msg = new Message();
        Message rxMsg = new Message();

        msg.Function = (byte)Function.LongOperation;
        msg.SubFunction = (byte)SubFunction.NotificationRestoreDefaultSettingsFromScript;
        msg.DeviceType = (byte)DeviceTypes.Server;
        msg.DeviceId = this.Id;

        SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

        if (rxMsg.ReturnCode != 0) 
        {
            throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
            //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
        }
    }

    /// <summary>
    /// Saves the current default settings from script by identifier.
    /// </summary>
    public void SaveDefaultSettingsFromScriptById(short devtype, short devid)
    {
       // devtype and devid are sent as shorts, in that order, to select the target device on the
       // server.
       Message msg = new Message();
       Message rxMsg = new Message();

       msg.Function = (byte)Function.LongOperation;
       msg.SubFunction = (byte)SubFunction.NotificationSaveDefaultSettingsFromScriptById;
       msg.DeviceType = (byte)DeviceTypes.Server;
       msg.DeviceId = this.Id;

       msg.AddParameter(devtype);
       msg.AddParameter(devid);

       SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

       if (rxMsg.ReturnCode != 0) 
       {
          throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
          //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
       }
    }

    /// <summary>
    /// Restores the current default settings from script by identifier.
    /// </summary>
    public void RestoreDefaultSettingsFromScriptById(short devtype, short devid)
    {
       Message msg = new Message();
       Message rxMsg = new Message();

       msg.Function = (byte)Function.LongOperation;
       msg.SubFunction = (byte)SubFunction.NotificationRestoreDefaultSettingsFromScriptById;
       msg.DeviceType = (byte)DeviceTypes.Server;
       msg.DeviceId = this.Id;

       msg.AddParameter(devtype);
       msg.AddParameter(devid);

       SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

       if (rxMsg.ReturnCode != 0) 
       {
          throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
          //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
       }
    }

    /// <summary>
    /// Saves the default settings profile.
    /// </summary>
    /// <param name="profile">The profile identifier.
    /// <see cref="VALVOBEX.Nexus.SDK.DefaultSettingsProfile"/> for
    /// valid values.</param>
    public void SaveDefaultSettingsProfile(short profile)
    {
       Message msg = new Message();
       Message rxMsg = new Message();

       msg.Function = (byte)Function.LongOperation;
       msg.SubFunction = (byte)SubFunction.NotificationSaveDefaultSettingsProfile;
       msg.DeviceType = (byte)DeviceTypes.Server;
       msg.DeviceId = this.Id;

       // The profile is sent as a short; DefaultSettingsProfile lists the accepted values.
       msg.AddParameter(profile);

       SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

       if (rxMsg.ReturnCode != 0) 
       {
          throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
          //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
       }
    }

    /// <summary>
    /// Restores the default settings profile.
    /// </summary>
    /// <param name="profile">The profile identifier.
    /// <see cref="VALVOBEX.Nexus.SDK.DefaultSettingsProfile"/> for
    /// valid values.</param>
    public void RestoreDefaultSettingsProfile(short profile)
    {
       Message msg = new Message();
       Message rxMsg = new Message();

       msg.Function = (byte)Function.LongOperation;
       msg.SubFunction = (byte)SubFunction.NotificationRestoreDefaultSettingsProfile;
       msg.DeviceType = (byte)DeviceTypes.Server;
       msg.DeviceId = this.Id;

       msg.AddParameter(profile);

       SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

       if (rxMsg.ReturnCode != 0) 
       {
          throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
          //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
       }
    }

    /// <summary>
    /// Sets the log configuration.
    /// </summary>
    /// <param name="onoff">The log on/off flag where 0 is off 
    /// and 1 is on.</param>
    /// <param name="level">The log level where 0 is the lower
    /// and 3 is the highest.</param>
    public void LogConfigurationSet(short onoff, short level)
    {
       Message msg = new Message();
       Message rxMsg = new Message();

       msg.Function = (byte)Function.LongOperation;
       msg.SubFunction = (byte)SubFunction.NotificationLogConfigurationSet;
       msg.DeviceType = (byte)DeviceTypes.Server;
       msg.DeviceId = this.Id;

       // Sent in the order on/off, then level. Per the parameter notes, on/off is 0 or 1 and level
       // runs from 0 to 3.
       msg.AddParameter((onoff));
       msg.AddParameter((level));

       SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

       if (rxMsg.ReturnCode != 0) 
       {
          throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
          //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
       }
    }

    /// <summary>
    /// Gets the log configuration.
    /// </summary>
    /// <param name="onoff">The log on/off flag where 0 is off 
    /// and 1 is on.</param>
    /// <param name="level">The log level where 0 is the lower
    /// and 3 is the highest.</param>
    public void LogConfigurationGet(ref short onoff, 
        ref short level)
    {
       Message msg = new Message();
       Message rxMsg = new Message();

       msg.Function = (byte)Function.LongOperation;
       msg.SubFunction = (byte)SubFunction.NotificationLogConfigurationGet;
       msg.DeviceType = (byte)DeviceTypes.Server;
       msg.DeviceId = this.Id;

       rxMsg.AddParameter((onoff));
       rxMsg.AddParameter((level));

       SDK.SendCommand(this.TCPSocket, msg, ref rxMsg, this.Timeout + 400);

       // Both values are read back before the return code check, in the same order as they are
       // set.
       onoff = ((short)(rxMsg.Parameters[0]));
       level = ((short)(rxMsg.Parameters[1]));


       if (rxMsg.ReturnCode != 0) 
       {
          throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));  
          //600 ~ 632: Error from Nexus UI. ReturnCode value get added to 600.  
       }
    }
  }
}
