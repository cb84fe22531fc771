/*
 * Maintains the live link between this server object and the remote server. A background loop
 * reconnects whenever health is Unavailable or a reconnect is requested, tearing down any previous
 * link first. A connect opens a TCP socket with a bounded wait, runs the handshake and
 * configuration queries over it, binds a UDP socket for multicast or unicast notifications, starts
 * the receive thread and arms the ping and config-check timers. Disconnect undoes this under the
 * same connectionLock, closing UDP before TCP. A separate pass removes unlocked device mirror
 * entries missing from a given configuration, and alarm records arrive as comma-separated text
 * that is parsed into Alarm events stamped with this server's id.
 */
using System;
using System.Collections.Generic;
using System.Net;
using System.Net.Sockets;
using System.Threading;
using System.Globalization;
using System.Timers;
using System.Net.NetworkInformation;

namespace VALVOBEX.Nexus.SDK
{
	/// <summary>
	/// 
	/// 	Server devices are the global aggregator of logically related devices
	/// 
	/// </summary>
	/// 
	public partial class Server : Device
	{
        /// <summary>
        /// Clear the device mirror
        /// </summary>
        /// <param name="config">The full configuration list</param>
		private void ClearDevices(byte[] config)
		{
			//have to clear dependant server devices
			for (byte i = 0; i < 255; i++)
			{
				// Slot indexes 0 to 254 are checked across every per-type device array; a slot is
				// emptied only when it is populated, not Locked, and IsDeviceInConfig reports that
				// its type code and index are absent from config.
				if (ir[i] != null)
				{
					// Locked devices survive this pass even when the supplied configuration no
					// longer lists them.
					if (ir[i].Locked == false)
					{
						if (IsDeviceInConfig(5, i, config) == false)
						{
							// Active is cleared before the slot is nulled so anyone still holding
							// the removed object sees it as inactive; one property-changed event
							// is raised per removed device, so several removals of one type raise
							// several events.
							ir[i].Active = false;
							ir[i] = null;
							OnPropertyChanged(PROPERTY_NAME_IR);
						}
					}
				}
				if (dltv[i] != null)
				{
					if (dltv[i].Locked == false)
					{
						if (IsDeviceInConfig(4, i, config) == false)
						{
							dltv[i].Active = false;
							dltv[i] = null;
							OnPropertyChanged(PROPERTY_NAME_DLTV);
						}
					}
				}
				if (pt[i] != null)
				{
					if (pt[i].Locked == false) 
					{
						if (IsDeviceInConfig(1, i, config) == false)
						{
							pt[i].Active = false;
							pt[i] = null;
							OnPropertyChanged(PROPERTY_NAME_PT);
						}
					}
				}
				if (videoSource[i] != null)
				{
					if (videoSource[i].Locked == false)
					{
						if (IsDeviceInConfig(12, i, config) == false)
						{
							videoSource[i].Active = false;
							videoSource[i] = null;
							OnPropertyChanged(PROPERTY_NAME_VIDEO_SOURCE);
						}
					}
				}
				if (videoTracker[i] != null)
				{
					if (videoTracker[i].Locked == false)
					{
						if (IsDeviceInConfig(2, i, config) == false)
						{
							videoTracker[i].Active = false;
							videoTracker[i] = null;
							OnPropertyChanged(PROPERTY_NAME_VIDEO_TRACKER);
						}
					}
				}
				if (osd[i] != null)
				{
					if (osd[i].Locked == false)
					{
						if (IsDeviceInConfig(7, i, config) == false)
						{
							osd[i].Active = false;
							osd[i] = null;
							OnPropertyChanged(PROPERTY_NAME_OSD);
						}
					}
				}
				if (geo[i] != null)
				{
					if (geo[i].Locked == false)
					{
						if (IsDeviceInConfig(8, i, config) == false)
						{
							geo[i].Active = false;
							geo[i] = null;
							OnPropertyChanged(PROPERTY_NAME_GEO);
						}
					}
				}
				if (foveus[i] != null)
				{
					if (foveus[i].Locked == false)
					{
						if (IsDeviceInConfig(15, i, config) == false)
						{
							foveus[i].Active = false;
							foveus[i] = null;
							OnPropertyChanged(PROPERTY_NAME_FOVEUS);
						}
					}
				}
				if (wideEye[i] != null)
				{
					if (wideEye[i].Locked == false)
					{
						if (IsDeviceInConfig(14, i, config) == false)
						{
							wideEye[i].Active = false;
							wideEye[i] = null;
							OnPropertyChanged(PROPERTY_NAME_WIDE_EYE);
						}
					}
				}
				if (radar[i] != null)
				{
					if (radar[i].Locked == false)
					{
						if (IsDeviceInConfig(31, i, config) == false)
						{
							radar[i].Active = false;
							radar[i] = null;
							OnPropertyChanged(PROPERTY_NAME_RADAR);
						}
					}
				}
				if (dvr[i] != null)
				{
					if (dvr[i].Locked == false)
					{
						if (IsDeviceInConfig(23, i, config) == false)
						{
							dvr[i].Active = false;
							dvr[i] = null;
							OnPropertyChanged(PROPERTY_NAME_DVR);
						}
					}
				}
				if (groundSensor[i] != null)
				{
					if (groundSensor[i].Locked == false)
					{
						if (IsDeviceInConfig(35, i, config) == false)
						{
							groundSensor[i].Active = false;
							groundSensor[i] = null;
							OnPropertyChanged(PROPERTY_NAME_GROUND_SENSOR);
						}
					}
				}
				if (ioSensor[i] != null)
				{
					if (ioSensor[i].Locked == false)
					{
						if (IsDeviceInConfig(28, i, config) == false)
						{
							ioSensor[i].Active = false;
							ioSensor[i] = null;
							OnPropertyChanged(PROPERTY_NAME_IO_SENSOR);
						}
					}
				}
				if (uav[i] != null)
				{
					if (uav[i].Locked == false)
					{
						if (IsDeviceInConfig(17, i, config) == false)
						{
							uav[i].Active = false;
							uav[i] = null;
							OnPropertyChanged(PROPERTY_NAME_UAV);
						}
					}
				}
				if (lrf[i] != null)
				{
					if (lrf[i].Locked == false)
					{
						if (IsDeviceInConfig(22, i, config) == false)
						{
							lrf[i].Active = false;
							lrf[i] = null;
							OnPropertyChanged(PROPERTY_NAME_LRF);
						}
					}
				}
				if (light[i] != null)
				{
					if (light[i].Locked == false)
					{
						if (IsDeviceInConfig(44, i, config) == false)
						{
							light[i].Active = false;
							light[i] = null;
							OnPropertyChanged(PROPERTY_NAME_LIGHT);
						}
					}
				}
				if (vpu[i] != null)
				{
					if (vpu[i].Locked == false)
					{
						if (IsDeviceInConfig(25, i, config) == false)
						{
							vpu[i].Active = false;
							vpu[i] = null;
							OnPropertyChanged(PROPERTY_NAME_VPU);
						}
					}
				}
				if (gps[i] != null)
				{
					if (gps[i].Locked == false)
					{
						if (IsDeviceInConfig(10, i, config) == false)
						{
							gps[i].Active = false;
							gps[i] = null;
							OnPropertyChanged(PROPERTY_NAME_GPS);
						}
					}
				}
				if (gyro[i] != null)
				{
					if (gyro[i].Locked == false)
					{
						if (IsDeviceInConfig(11, i, config) == false)
						{
							gyro[i].Active = false;
							gyro[i] = null;
							OnPropertyChanged(PROPERTY_NAME_GYRO);
						}
					}
				}
				if (videoTracker[i] != null)
				{
					if (videoTracker[i].Locked == false)
					{
						if (IsDeviceInConfig(2, i, config) == false)
						{
							videoTracker[i].Active = false;
							videoTracker[i] = null;
							OnPropertyChanged(PROPERTY_NAME_VIDEO_SOURCE);
						}
					}
				}
				if (wsGUI[i] != null)
				{
					if (wsGUI[i].Locked == false)
					{
						if (IsDeviceInConfig(48, i, config) == false)
						{
							wsGUI[i].Active = false;
							wsGUI[i] = null;
							OnPropertyChanged(PROPERTY_NAME_WS_GUI);
						}
					}
				}
				if (wsMap[i] != null)
				{
					if (wsMap[i].Locked == false)
					{
						if (IsDeviceInConfig(50, i, config) == false)
						{
							wsMap[i].Active = false;
							wsMap[i] = null;
							OnPropertyChanged(PROPERTY_NAME_WS_MAP);
						}
					}
				}
				if (wsVideoWall[i] != null)
				{
					if (wsVideoWall[i].Locked == false)
					{
						if (IsDeviceInConfig(49, i, config) == false)
						{
							wsVideoWall[i].Active = false;
							wsVideoWall[i] = null;
							OnPropertyChanged(PROPERTY_NAME_WS_VIDEO_WALL);
						}
					}
				}
				if (ais[i] != null) 
				{
					if (ais[i].Locked == false)
					{
						if (IsDeviceInConfig(71, i, config) == false)
						{
							ais[i].Active = false;
							ais[i] = null;
							OnPropertyChanged(PROPERTY_NAME_AIS);
						}
					}
				}
				if (msg[i] != null)
				{
					if (msg[i].Locked == false)
					{
						if (IsDeviceInConfig(70, i, config) == false)
						{
							msg[i].Active = false;
							msg[i] = null;
							OnPropertyChanged(PROPERTY_NAME_MESSAGING);
						}
					}
				}
				if (jammer[i] != null)
				{
					if (jammer[i].Locked == false)
					{
						if (IsDeviceInConfig(86, i, config) == false)
						{
							jammer[i].Active = false;
							jammer[i] = null;
							OnPropertyChanged(PROPERTY_NAME_JAMMER);
						}
					}
				}
				if (sound[i] != null)
				{
					if (sound[i].Locked == false)
					{
						if (IsDeviceInConfig(65, i, config) == false)
						{
							sound[i].Active = false;
							sound[i] = null;
							OnPropertyChanged(PROPERTY_NAME_SOUND);
						}
					}
				}
				if (interface_[i] != null)
				{
					if (interface_[i].Locked == false)
					{
						if (IsDeviceInConfig(37, i, config) == false)
						{
							interface_[i].Active = false;
							interface_[i] = null;
							OnPropertyChanged(PROPERTY_NAME_INTERFACE);
						}
					}
				}
				if (serialRemote[i] != null)
				{
					if (serialRemote[i].Locked == false)
					{
						if (IsDeviceInConfig(47, i, config) == false)
						{
							serialRemote[i].Active = false;
							serialRemote[i] = null;
							OnPropertyChanged(PROPERTY_NAME_SERIALREMOTE);
						}
					}
				}
				if (thermo[i] != null)
				{
					if (thermo[i].Locked == false)
					{
						if (IsDeviceInConfig(58, i, config) == false)
						{
							thermo[i].Active = false;
							thermo[i] = null;
							OnPropertyChanged(PROPERTY_NAME_THERMO);
						}
					}
				}
				if (thermostat[i] != null)
				{
					if (thermostat[i].Locked == false)
					{
						if (IsDeviceInConfig(68, i, config) == false)
						{
							thermostat[i].Active = false;
							thermostat[i] = null;
							OnPropertyChanged(PROPERTY_NAME_THERMOSTAT);
						}
					}
				}
			}
		}

        /// <summary>
        /// Route a UDP notification class string to the appropriate class handler
        /// </summary>
        /// <param name="udpNotification">The UDP notification</param>
		private void ProcessAlarmUDPNotification(string udpNotification)
		{
			// A comma inside any field produces more than 14 parts and is rejected by the count
			// check below, since fields are located by fixed position.
			char[] c = { ',' };
			string[] parts = udpNotification.Split(c);
			// Numeric fields start at zero, and TryParse also writes zero on failure, so a
			// malformed field yields 0 instead of an exception.
			Int16 deviceId_ = 0, deviceType_ = 0;
			Int32 index_ = 0, state_ = 0, autoAcknowledge_ = 0;
			float latitude_ = 0, longitude_ = 0, altitude_ = 0;


			if (parts == null)
				throw new SDKException((Int16)ErrorCodes.NEX_ERR_PROTOCOL_FAILURE);
			// Records without exactly 14 fields, or whose Alarm field is not the literal "$ALARM"
			// tag, are reported as a protocol failure.
			if ((parts.Length != 14) || (parts[(int)UDPAlarmParameter.Alarm] != "$ALARM"))
				throw new SDKException((Int16)ErrorCodes.NEX_ERR_PROTOCOL_FAILURE);
			
			// NumberStyles.Any with SDK.Culture makes the decimal separator in the coordinates
			// follow that culture rather than the machine's.
			Int16.TryParse(parts[(int)UDPAlarmParameter.DeviceId], NumberStyles.Any, SDK.Culture, out deviceId_);
			Int16.TryParse(parts[(int)UDPAlarmParameter.DeviceType], NumberStyles.Any, SDK.Culture, out deviceType_);
			Int32.TryParse(parts[(int)UDPAlarmParameter.Index], NumberStyles.Any, SDK.Culture, out index_);
			Int32.TryParse(parts[(int)UDPAlarmParameter.State], NumberStyles.Any, SDK.Culture, out state_);
			float.TryParse(parts[(int)UDPDTVDetectionParameter.Latitude], NumberStyles.Any, SDK.Culture, out latitude_);
			float.TryParse(parts[(int)UDPDTVDetectionParameter.Longitude], NumberStyles.Any, SDK.Culture, out longitude_);
			float.TryParse(parts[(int)UDPDTVDetectionParameter.Altitude], NumberStyles.Any, SDK.Culture, out altitude_);
            Int32.TryParse(parts[(int)UDPAlarmParameter.AutoAcknowledge], NumberStyles.Any, SDK.Culture, out autoAcknowledge_);

            // Name and Timestamp are passed through as raw text, and serverId is added so
            // listeners can tell which server reported the alarm.
            OnAlarmUDPNotificationReceived(new Alarm()
            {
                DeviceId = deviceId_,
                DeviceType = deviceType_,
                Index = index_,
                Name = parts[(int)UDPAlarmParameter.Name],
                Timestamp = parts[(int)UDPAlarmParameter.Timestamp],
                State = state_,
                Latitude = latitude_,
                Longitude = longitude_,
                Altitude = altitude_,
                AutoAcknowledge = autoAcknowledge_,
				ServerId = serverId
			});
		}

		/// <summary>
		/// Thread to handle the conectivity attempts of a server 
		/// </summary>
		private void ConnectionThread()
		{
			DateTime start, current;
			start = DateTime.Now;

			// Runs until connected is cleared; each pass reconnects if needed and then waits one
			// refresh period.
			while (connected)
			{
				if (Health == (Int16)ServerHealth.Unavailable || connectionRequested == true)
				{
					try
					{
						// Any previous sockets, receive thread and ping timer are torn down
						// silently (notify false) before a fresh attempt, so a reconnect does not
						// leave the old receive thread running beside the new one.
						ManagedDisconnect(false);
						ManagedConnect();
						// The request flag is cleared only when ManagedConnect returns without
						// throwing; otherwise it stays set and the next pass retries without
						// waiting.
						connectionRequested = false;
					}
					catch (SDKException) 
					{
					}
					catch
					{
					}
				}
				current = DateTime.Now;
				// Waits RefreshTimeout seconds in steps of a tenth of that period, e.g.
				// RefreshTimeout 5 gives 5000 ms checked every 500 ms, leaving early on a new
				// connection request or when connected goes false.
				while (connected)
				{
					if ((DateTime.Now - current).TotalMilliseconds >= (RefreshTimeout * 1000))
						break;
					if (connectionRequested == true)
						break;

					Thread.Sleep(RefreshTimeout * 100);
				}
			}

			// After the loop the link is torn down with notification, and the thread clears its
			// own field last.
			ManagedDisconnect(true);

			connectionThread = null;
		}

		/// <summary>
		/// Query the server for the next opened UDP port to assign to the UDP receive socket
		/// </summary>
		/// <returns>The next opened UDP port</returns>
		private UInt16 GetUDPPort()
		{
			UInt16 port = 0;
			// A configured custom port is returned as is, without checking whether it is already
			// in use.
			if (useCustomUDPPort)
			{
				port = customUDPPort;
			}
			else
			{
				// Otherwise the ports of all active UDP listeners on this machine are collected
				// and the scan moves up from udpPortNumberBase, stopping before 32767; e.g. base
				// 5000 with listeners on 5000 and 5001 returns 5002.
				IPEndPoint[] endPoints = IPGlobalProperties.GetIPGlobalProperties().GetActiveUdpListeners();
				List<int> usedPorts = new List<int>();
				bool found = false;

				for (int i = 0; i < endPoints.Length; i++)
				{
					usedPorts.Add(endPoints[i].Port);
				}
				usedPorts.Sort();

				for (UInt16 i = udpPortNumberBase; (i < 32767) && (!found); i++)
				{
					if (usedPorts.Contains(i) == false)
					{
						port = i;
						found = true;
					}
				}
			}

			// If no free port is found, or the base is 32767 or above, 0 is returned, which Bind
			// treats as a request for an OS-chosen port.
			return port;
		}

		/// <summary>
		/// Attempt to initiate TCP connectivity to the server
		/// </summary>
		/// <returns>The TCP socket if a connection is established</returns>
		/// <exception cref="TimeoutException">When a connection times out</exception>
		private Socket ProbeTCPConnectivity()
		{
			Socket _socket = null;
			using (TcpClient client = new TcpClient()) {
				Log(string.Format("Connect to [{0}:{1}]", ipAddress, port));
				// Connecting asynchronously lets the wait be bounded at Timeout plus one second,
				// e.g. Timeout 2000 waits up to 3000 ms.
				IAsyncResult ar = client.BeginConnect(ipAddress, port, null, null);
				WaitHandle timer = ar.AsyncWaitHandle;
				try {
					if (!ar.AsyncWaitHandle.WaitOne(TimeSpan.FromMilliseconds(1000 + Timeout), false)) {
						// On timeout the pending socket is closed and TimeoutException is raised
						// for ManagedConnect to catch.
						client.Client.Close();
						client.Close();
						throw new TimeoutException();
					}

					// EndConnect rethrows any connect failure, such as a refused connection.
					client.EndConnect(ar);
					_socket=client.Client;
					// The socket is detached before the TcpClient is closed and disposed, so the
					// returned socket stays open and the caller becomes its owner.
					client.Client=null;
					client.Close();
				}
				finally {
					// The wait handle is released whether the connect succeeded, timed out or
					// failed.
					timer.Close();
				}
			}
			return _socket;

		}

		/// <summary>
		/// Mechanism for logging messages related to the operation of the object (disabled by default)
		/// </summary>
		/// <param name="message">Message to log</param>
		private void Log(string message)
		{
		}
		
		/// <summary>
		/// Connect to the server specified (called on a thread to allow for multiple attempts)
		/// </summary>
		/// <exception cref="SDKException">When a connection is not established</exception>
		private void ManagedConnect()
		{
			byte[] buffer = new byte[BUFFER_MAX_SIZE];
			string version = string.Empty;
			string server = string.Empty;
			Int16 functionErrorCode = 0;
			bool error = false;

			// Holding connectionLock keeps a connect from overlapping a ManagedDisconnect running
			// on another thread.
			lock (connectionLock)
			{
				try
				{
					Log("1");
					OnConnectionAttempted();
					Log("2");
					// Order matters: the TCP socket must exist before WhoAmI and the configuration
					// queries use it, and the address and port are saved first because the calls
					// that follow may replace them.
					myTCPSocket = ProbeTCPConnectivity();
					string localIPAddress = ipAddress;
					UInt16 localPort = port;
					Log("3");
					WhoAmI(ref sessionId, ref functionErrorCode, ref server);
					Log("4");

                    string nc = "";
                    NetworkConfigGet(ref nc);
                    Log("5 - " + nc);
                    // The network configuration text is applied through the discovery-notification
                    // parser, and only then is the device configuration fetched.
                    InitializeFromDiscoveryUDPNotification(nc);
					Log("6");

					QueryDeviceConfig();
					Log("7");

					// Set up UDP receive thread:
					IPEndPoint localEP;

					// Restores the address and port that were actually connected to, overriding
					// whatever the preceding calls set.
					IPAddress = localIPAddress;
					Port = localPort;
					// Multicast binds to the shared multicastPort on all interfaces; any other
					// mode binds to the port chosen by GetUDPPort.
					if (transmissionType == (Int16)TransmissionTypes.Multicast) { //use multicast 
						localEP = new IPEndPoint(System.Net.IPAddress.Any, multicastPort);
					}
					else {
						localEP = new IPEndPoint(System.Net.IPAddress.Any, GetUDPPort()); //UDP based data for Alarm and DTV reporting
					}

					myUDPSocket = new Socket(AddressFamily.InterNetwork, SocketType.Dgram, ProtocolType.Udp);

					if (transmissionType == (Int16)TransmissionTypes.Multicast)
					{
						//set multicast options
						myUDPSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.IpTimeToLive, 1);
					}

					// The first option is set before Bind, while the multicast membership is
					// joined only after the socket is bound.
					myUDPSocket.Bind(localEP);

					if (transmissionType == (Int16)TransmissionTypes.Multicast)
					{
						//reset multicast options (previous setting screws up ARP occasionally on DCL)
						myUDPSocket.SetSocketOption(SocketOptionLevel.Udp, SocketOptionName.Debug, 1);
						myUDPSocket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.MulticastTimeToLive, 0);
						myUDPSocket.SetSocketOption(SocketOptionLevel.IP, SocketOptionName.AddMembership, new MulticastOption(System.Net.IPAddress.Parse(multicastAddress)));
					}

					if (transmissionType == (Int16)TransmissionTypes.Unicast) //udp unicast mode
					{
						// In unicast mode the server is told the port that was actually bound,
						// read back from LocalEndPoint so it is correct even when Bind chose the
						// port.
						UDPClientRegister2((Int16)((IPEndPoint)myUDPSocket.LocalEndPoint).Port);
					}

					// The receive thread starts only after the UDP socket is bound and, in unicast
					// mode, registered.
					receiveThread = new Thread(ReceiveThread);
					receiveThread.Name = name + " ReceiveThread";
					receiveThread.Priority = ThreadPriority.Normal;
					receiveThread.Start();

					if (pingTimer == null)
						pingTimer = new System.Timers.Timer();
					// Both timers fire every disconnectTimeout seconds, e.g. 10 gives 10000 ms;
					// removing each handler before adding it keeps repeated connects from
					// subscribing it twice.
					pingTimer.Interval = disconnectTimeout * 1000;
					pingTimer.Elapsed -= new ElapsedEventHandler(PingTimer);
					pingTimer.Elapsed += new ElapsedEventHandler(PingTimer);
					pingTimer.Start();

					if (timerDeviceConfigCheck == null)
						timerDeviceConfigCheck = new System.Timers.Timer();
					timerDeviceConfigCheck.Interval = disconnectTimeout * 1000;
					timerDeviceConfigCheck.Elapsed -= new ElapsedEventHandler(timerDeviceConfigCheck_Elapsed);
					timerDeviceConfigCheck.Elapsed += new ElapsedEventHandler(timerDeviceConfigCheck_Elapsed);
					timerDeviceConfigCheck.Start();
				}
				catch (TimeoutException tex)
				{
					// Every failure is caught here and reported only through OnConnectionError, so
					// the exception does not reach the caller.
					error = true;
					Log("Managed Connect - TimeoutException [" + tex.Message + "]");
				}
				catch (SDKException sdex)
				{
					error = true;
					Log(string.Format("Managed Connect - SDKException [{0}] [{1}]", sdex.Message, sdex.ErrorCode));
				}
				catch (Exception ex)
				{
					error = true;
					Log("Managed Connect - Exception [" + ex.Message + "]");
				}
			}

			// The events are raised after the lock is released, so handlers never run while
			// connectionLock is held.
			if (error)
				OnConnectionError();
			else
				OnConnectionStatusChanged();
		}

		/// <summary>
		/// Disconnect from the server and do cleanup	
		/// </summary>
		/// <param name="notify">Indication as to whether the GUI layer should be notified of this disconnect event</param>
		private void ManagedDisconnect(bool notify)
		{
			lock (connectionLock)
			{
				if (pingTimer != null)
				{
					pingTimer.Stop();
				}

				// One-second send and receive timeouts make the unregister call and the close
				// return quickly on an unresponsive link.
				if (myTCPSocket != null)
				{
					//make socket closure more responsive
					myTCPSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.SendTimeout, 1000);
					myTCPSocket.SetSocketOption(SocketOptionLevel.Socket, SocketOptionName.ReceiveTimeout, 1000);
				}

				try
				{
					// Unregistering is tried only in unicast mode over a socket that is still
					// connected, and any failure is ignored so cleanup continues.
					if ((myTCPSocket != null) && myTCPSocket.Connected && (transmissionType == (Int16)TransmissionTypes.Unicast)) //udp unicast mode
					{
						UDPClientUnregister();
					}
				}
				catch { }

				if (receiveThread != null) 
				{
					// The receive thread gets 500 ms to finish on its own before it is aborted.
					if (receiveThread.Join(500) == false) 
					{
						try { receiveThread.Abort(); }
						catch { }
					}

					receiveThread = null;
				}

				try
				{
					// UDP is closed before TCP, each in its own try so one failure does not stop
					// the other close.
					if (myUDPSocket != null)
					{
						myUDPSocket.Close();
						myUDPSocket = null;
					}
				}
				catch  { }

				try
				{
					if (myTCPSocket != null) // Close socket
					{
						// Closing under the socket's own lock stops it from closing in the middle
						// of any other block that holds the same lock.
						lock (myTCPSocket)
						{
							myTCPSocket.Close();
						}

						myTCPSocket = null;
					}
				}
				catch  { }
			}

			if (notify == true)
			{
				// The status-change notification runs on its own thread and gets (RefreshTimeout +
				// 1) seconds, e.g. 6000 ms for RefreshTimeout 5, before being aborted, so a
				// stalled handler cannot hold up the disconnect.
				Thread connectStatusThread = new Thread(OnConnectionStatusChanged);
				connectStatusThread.Start();
				if (connectStatusThread.Join((RefreshTimeout + 1) * 1000) == false)
				{
					try { connectStatusThread.Abort(); }
					catch (System.Exception) { }
				}
			}
		}

		private void timerDeviceConfigCheck_Elapsed(object sender, ElapsedEventArgs e)
		{
			// Stopping the timer first keeps a slow handler from overlapping the next tick; each
			// path below decides whether to restart it.
			timerDeviceConfigCheck.Stop();

			// While disconnected the timer stays stopped until ManagedConnect starts it again.
			if (!Connected) return;

			if (Health == (Int16)ServerHealth.Available)
			{
				bool retVal = false;
				// Scans slots 0 to 254 of the cached deviceConfig for any of three device-type and
				// driver pairs, stopping at the first match.
				for (byte i = 0; (i < 255) && (!retVal); i++)
				{
					retVal = retVal |
						IsDriverInConfig(1, i, 19, deviceConfig) |
						IsDriverInConfig(5, i, 14, deviceConfig) |
						IsDriverInConfig(4, i, 17, deviceConfig);
				}

				// Only when a match exists is the configuration queried again and the timer
				// restarted; with no match, checking stops for this connection. A failed query is
				// ignored and retried on the next tick.
				if (retVal)
				{
					try
					{
						QueryDeviceConfig();
					}
					catch
					{

					}

					timerDeviceConfigCheck.Start();
				}
			}
			else
			{
				// While the server is not Available the check is postponed rather than dropped.
				timerDeviceConfigCheck.Start();
			}
		}

		/// <summary>
		/// The object parameter lets this serve as a one-argument thread or callback entry point;
		/// arguments of any other type are ignored.
		/// </summary>
		private void InvokeAlarmReceivedThread(object o)
		{
			if (!(o is AlarmReceivedEventArgs))
				return;

			OnAlarmReceived((AlarmReceivedEventArgs)o);
		}

		/// <summary>
		/// The argument is ignored; this only raises the device-added event on whatever thread runs
		/// it.
		/// </summary>
		private void InvokeDeviceAddedThread(object o)
		{
			OnServerDeviceAdded();
		}

		/// <summary>
		/// The argument is ignored; this only raises the device-changed event on whatever thread
		/// runs it.
		/// </summary>
		private void InvokeDeviceChangedThread(object o)
		{
			OnDeviceChanged();
		}
	}
}
