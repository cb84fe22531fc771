using System;

namespace VALVOBEX.Nexus.SDK {
	/// <summary>
	/// Digital video recorder (device type 23). Sensor schedule and recording queries go over the server's TCP socket.
	/// </summary>
	public class DVR : Device {

		public const String PROPERTY_NAME_LAST_DATA_NOTIFICATION = "LastDataNotification";

		private Server server;
		private String lastDataNotification = String.Empty;

		public DVR(Server associatedServer) {
			this.server = associatedServer;
		}

		/// <summary>
		/// The main notification carries nothing this class keeps.
		/// </summary>
		protected override void InitializeFromUDPNotification(string udpNotification) {
		}

		/// <summary>
		/// Keeps the last $DVRCHANNEL/$DVRDATA line and raises a change when it differs.
		/// </summary>
		public void ProcessDVRDataUDPNotification(string udpNotification) {
			if (lastDataNotification == udpNotification) {
				return;
			}
			lastDataNotification = udpNotification;
			OnPropertyChanged(PROPERTY_NAME_LAST_DATA_NOTIFICATION);
		}

		/// <summary>
		/// Function 1 with subfunction 1. Reads the comma list of the sensor's schedule interval ids.
		/// </summary>
		public void SensorSchdIntervalListGet(short sensorId, ref string intervals) {
			Message request = new Message();
			Message response = new Message();
			request.Function = 1;
			request.SubFunction = 1;
			request.DeviceType = (short)DeviceTypes.DVR;
			request.DeviceId = this.Id;
			request.AddParameter(sensorId);
			response.AddParameter(intervals);

			SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout);

			intervals = (string)(response.Parameters[0]);
			if (response.ReturnCode != 0) {
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Function 1 with subfunction 2. Reads one schedule interval of the sensor as a raw string.
		/// </summary>
		public void SensorSchdIntervalConfigGet(short sensorId, short intervalId, ref string config) {
			Message request = new Message();
			Message response = new Message();
			request.Function = 1;
			request.SubFunction = 2;
			request.DeviceType = (short)DeviceTypes.DVR;
			request.DeviceId = this.Id;
			request.AddParameter(sensorId);
			request.AddParameter(intervalId);
			response.AddParameter(config);

			SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout);

			config = (string)(response.Parameters[0]);
			if (response.ReturnCode != 0) {
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Function 1 with subfunction 3. Reads the recording configuration of one schedule interval.
		/// </summary>
		public void SensorSchdIntervalRecConfigGet(short sensorId, short intervalId, ref string config) {
			Message request = new Message();
			Message response = new Message();
			request.Function = 1;
			request.SubFunction = 3;
			request.DeviceType = (short)DeviceTypes.DVR;
			request.DeviceId = this.Id;
			request.AddParameter(sensorId);
			request.AddParameter(intervalId);
			response.AddParameter(config);

			SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout);

			config = (string)(response.Parameters[0]);
			if (response.ReturnCode != 0) {
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Function 1 with subfunction 4. Reads the comma list of the sensor's recorded video ids.
		/// </summary>
		public void SensorRecConfigVideoIndexGet(short sensorId, ref string indices) {
			Message request = new Message();
			Message response = new Message();
			request.Function = 1;
			request.SubFunction = 4;
			request.DeviceType = (short)DeviceTypes.DVR;
			request.DeviceId = this.Id;
			request.AddParameter(sensorId);
			response.AddParameter(indices);

			SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout);

			indices = (string)(response.Parameters[0]);
			if (response.ReturnCode != 0) {
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Function 1 with subfunction 5. Reads one recorded video of the sensor.
		/// </summary>
		public void SensorRecConfigVideoGet(short sensorId, short videoId, ref short enabled, ref short channelId, ref short deviceType, ref short deviceId) {
			Message request = new Message();
			Message response = new Message();
			request.Function = 1;
			request.SubFunction = 5;
			request.DeviceType = (short)DeviceTypes.DVR;
			request.DeviceId = this.Id;
			request.AddParameter(sensorId);
			request.AddParameter(videoId);
			response.AddParameter(enabled);
			response.AddParameter(channelId);
			response.AddParameter(deviceType);
			response.AddParameter(deviceId);

			SDK.SendCommand(server.TCPSocket, request, ref response, server.Timeout);

			enabled = (short)(response.Parameters[0]);
			channelId = (short)(response.Parameters[1]);
			deviceType = (short)(response.Parameters[2]);
			deviceId = (short)(response.Parameters[3]);
			if (response.ReturnCode != 0) {
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}
	}
}
