/*
 * Models a ground sensor reached through a Server. A comma-separated '$GNDS' UDP status line is
 * parsed into id, health, BIT result and a per-channel array. Each device command is packed into a
 * request Message and sent with SDK.SendCommand over the server's TCP socket, and a non-zero
 * return code becomes an SDKException. Parsing calls RedimensionateChannels, which calls
 * UpdateChannelsData, which issues ParametersGet per channel; a failure sets channelsUpdatePending
 * so that the next notification retries. Alarms come through the server's internal alarm event,
 * are stored on the matching channel and are raised again as AlarmReceived.
 */
namespace VALVOBEX.Nexus.SDK
{
	using System;

	public partial class GroundSensor : Device
	{
		// Events
		public event AlarmReceivedEventHandler AlarmReceived;

		// Properties
		public const string PROPERTY_NAME_SERVER = "Server";
		/// <summary>
		/// Passed to OnPropertyChanged by the Channels setter when the array reference changes.
		/// </summary>
		public const string PROPERTY_NAME_CHANNELS = "Channels";

		// Constants
		private const short EXPECTED_FIELDS = 5;

		// Variables
		private GroundSensorChannel[] channels;
		/// <summary>
		/// Channel count from the last parsed notification. RedimensionateChannels keeps the
		/// channels array at exactly this length, or sets it to null when the count is zero.
		/// </summary>
		private byte numberOfChannels;

		/// <summary>
		/// Supplies the TCP socket and Timeout used by every command below, and the alarm event
		/// subscribed in the constructor.
		/// </summary>
		private Server server;
		/// <summary>
		/// Set when channel parameters could not be fetched, either because a ParametersGet call
		/// failed or because no channel was enabled. The end of InitializeFromUDPNotification
		/// retries while this flag is set.
		/// </summary>
		private bool channelsUpdatePending;

		/// <summary>
		/// associatedServer must be non-null because its alarm event is subscribed at once. The
		/// channel array stays null until a notification reports a non-zero channel count.
		/// </summary>
		public GroundSensor(Server associatedServer)
		{
			this.channelsUpdatePending = false;

			this.server = associatedServer;
			this.server.AlarmUDPNotificationReceived += new AlarmReceivedEventHandler(this.Server_AlarmUDPNotificationReceived);

			this.numberOfChannels = 0;
			this.channels = null;
		}

		// Properties
		public Server Server
		{
			get
			{
				return this.server;
			}

			private set
			{
				// Equal assignments return early, so PropertyChanged fires only on a real change.
				if (this.server == value)
				{
					return;
				}

				this.server = value;
				this.OnPropertyChanged(PROPERTY_NAME_SERVER);
			}
		}

		// Properties
		public GroundSensorChannel[] Channels
		{
			get
			{
				// Takes the same lock as the parse-and-merge block, so a reader waits while a
				// resize and merge are in progress.
				lock (this)
				{
					return this.channels;
				}
			}

			set
			{
				// Assigning the same reference does nothing, and elements changed in place raise
				// no notification.
				if (this.channels == value)
				{
					return;
				}

				this.channels = value;
				this.OnPropertyChanged(PROPERTY_NAME_CHANNELS);
			}
		}

		/// <summary>
		/// Parses '$GNDS,id,health,bitResult,&lt;unread&gt;,count' followed by five fields per
		/// channel group, starting at field 6: channel number, enabled, type, status and name. With
		/// count 2 the groups fill fields 6–10 and 11–15, so a complete line has 16 fields. A
		/// shorter line merges only the groups that fit.
		/// </summary>
		protected override void InitializeFromUDPNotification(string udpNotification)
		{
			// While Locked, the notification is dropped before Active is touched, so all state
			// stays as it was.
			if (this.Locked)
			{
				return;
			}

			// Active stays false if an exception escapes the parse, and becomes true only at the
			// very end.
			this.Active = false;

			byte tmpId = 0;
			short tmpHealth = 0;
			short tmpLastBITResult = 0;
			byte tmpNumberOfChannels = 0;

			bool changed;

			char[] splitChar = new char[1];
			splitChar[0] = ',';
			string[] fields = udpNotification.Split(splitChar);
			if (fields == null)
			{
				throw new SDKException(101);
			}
			// At least six fields are needed so that fields[5] exists. A line of the right length
			// with any other header is also rejected with code 101.
			if ((fields.Length <= GroundSensor.EXPECTED_FIELDS) || (fields[0] != "$GNDS"))
			{
				throw new SDKException(101);
			}

			// TryParse results are not checked, so an unparsable or out-of-range field leaves 0.
			// For example, an id of '300' does not fit a byte and becomes 0.
			byte.TryParse(fields[1], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpId);
			short.TryParse(fields[2], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpHealth);
			short.TryParse(fields[3], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpLastBITResult);
			byte.TryParse(fields[5], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpNumberOfChannels);

			// Compared against the old values before they are overwritten below. A change in
			// channel count alone is enough to mark the device changed.
			changed = (this.Id != tmpId) ||
					  (this.Health != tmpHealth) ||
					  (this.LastBITResult != tmpLastBITResult) ||
					  (this.numberOfChannels != tmpNumberOfChannels); 

			this.Id = tmpId;
			this.Health = tmpHealth;
			this.LastBITResult = tmpLastBITResult;

			byte enabled = 0;
			byte type = 0;
			byte status = 0;
			// The count update, resize and merge run under lock(this), the same lock the Channels
			// getter takes. The resize may make TCP ParametersGet calls while the lock is held.
			lock (this)
			{
				this.numberOfChannels = tmpNumberOfChannels;
				// In a freshly created array every slot is disabled, so the UpdateChannelsData
				// call made inside the resize finds nothing enabled and leaves the update pending.
				this.RedimensionateChannels();
				if (this.Channels != null)
				{
					int channels = 0;
					for (int index = 0; index < this.channels.Length; index++)
					{
						// Stops at the first group whose name field lies beyond the received
						// payload.
						if ((10 + (index * 5)) >= fields.Length)
						{
							break;
						}

						// The group's first field names the target channel, not the loop position.
						// Groups may therefore arrive in any order, and a duplicate channel number
						// overwrites the earlier group's values. A garbled number parses as 0.
						int.TryParse(fields[6 + (index * 5)], System.Globalization.NumberStyles.Any, SDK.Culture, out channels);
						byte.TryParse(fields[7 + (index * 5)], System.Globalization.NumberStyles.Any, SDK.Culture, out enabled);
						byte.TryParse(fields[8 + (index * 5)], System.Globalization.NumberStyles.Any, SDK.Culture, out type);
						byte.TryParse(fields[9 + (index * 5)], System.Globalization.NumberStyles.Any, SDK.Culture, out status);

						// Channel numbers at or beyond the array length are skipped. For example,
						// channel 4 on a 4-channel sensor is dropped.
						if (channels < this.Channels.Length)
						{
							// Guards against null slots, such as those in an array assigned
							// through the public Channels setter.
							if (this.Channels[channels] == null)
							{
								this.Channels[channels] = new GroundSensorChannel();
							}

							// Any non-zero enabled or status byte counts as true. The name is the
							// group's fifth field.
							changed = changed || (this.Channels[channels].Enabled != (enabled != 0)) ||
												 (this.Channels[channels].Type != type) ||
												 (this.Channels[channels].Status != (status != 0)) ||
												 (this.Channels[channels].Name != fields[10 + (index * 5)]);

							// The cast loses nothing because the channel number is below the array
							// length, which a byte count limits to 255.
							this.Channels[channels].Id = (byte) channels;
							this.Channels[channels].Enabled = enabled != 0;
							this.Channels[channels].Type = type;
							this.Channels[channels].Status = status != 0;
							this.Channels[channels].Name = fields[10 + (index * 5)];
						}
					}
				}
			}

			// Raised after the lock has been released.
			if (changed)
			{
				this.OnDeviceChanged();
			}

			// Runs after the merge, so channels enabled by this notification now get their type,
			// range and heading fetched. On the first notification, the resize left the update
			// pending and this call performs it outside the lock.
			if (this.channelsUpdatePending)
			{
				this.UpdateChannelsData();
			}

			this.Active = true;
		}

		/// <summary>
		/// Get state of the Ground Sensor Device
		/// </summary>
		/// <param name="state">Ground Sensor State</param>
		public void StateGet(ref short state)
		{
			// Every command follows this shape: a request Message carrying the function group,
			// subfunction, device type GNDS and this sensor's Id; a response Message pre-loaded
			// with the current ref values as placeholders for the reply parameters; and a wait of
			// the server's Timeout + 400.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.FEATURES;
			message.SubFunction = (byte) GroundSensor.SubFunctionsFeatures.STATE_GET;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;

			response.AddParameter(state);
			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);

			// The ref value is copied from the reply before the return code is checked, so the
			// caller's variable is overwritten even when the call then throws.
			state = (short) response.Parameters[0];
			if (response.ReturnCode != 0)
			{
				// The device's return code is offset by SDKException.S_BASE to form the thrown
				// code.
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Send ground sensor device acknowledge command with 'input' parameter
		/// </summary>
		/// <param name="input">Ground Sensor Acknowledge Input</param>
		public void AcknowledgeSend(short input)
		{
			// Setter-style command: input is the only request parameter, and the response carries
			// no values, only ReturnCode.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.FEATURES;
			message.SubFunction = (byte) GroundSensor.SubFunctionsFeatures.ACKNOWLEDGE_SEND;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;
			message.AddParameter(input);

			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Send ground sensor device reset command with 'input' parameter
		/// </summary>
		/// <param name="input">Ground Sensor Reset Input</param>
		public void ResetSend(short input)
		{
			// Same shape as AcknowledgeSend, with the RESET_SEND subfunction.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.FEATURES;
			message.SubFunction = (byte) GroundSensor.SubFunctionsFeatures.RESET_SEND;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;
			message.AddParameter(input);

			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Send ground sensor device Trigger command with 'input' parameter
		/// </summary>
		/// <param name="input">Ground Sensor Trigger Input</param>
		public void TriggerActionSend(short input)
		{
			// Same shape as AcknowledgeSend, with the TRIGGER_ACTION subfunction.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.FEATURES;
			message.SubFunction = (byte) GroundSensor.SubFunctionsFeatures.TRIGGER_ACTION;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;
			message.AddParameter(input);

			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Get port state 'state' of the ground sensor'
		/// </summary>
		/// <param name="state">Port State</param>
		public void PortStateGet(ref short state)
		{
			// Same shape as StateGet, with the PORT_STATE_GET subfunction; one reply value is read
			// back into state.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.FEATURES;
			message.SubFunction = (byte) GroundSensor.SubFunctionsFeatures.PORT_STATE_GET;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;

			response.AddParameter(state);
			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);

			state = (short) response.Parameters[0];
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Get parameters for a sensor device port 'id'.
		/// </summary>
		/// <param name="id">Id of the Ground Sensor Channel</param>
		/// <param name="type">Type of the Ground Sensor Channel</param>
		/// <param name="range">Range of the Ground Sensor Channel</param>
		/// <param name="heading">Heading of the Ground Sensor Channel</param>
		public void ParametersGet(short id, ref short type, ref float range, ref float heading)
		{
			// Sends the channel id and reads three reply values in order: type, range, heading.
			// UpdateChannelsData calls this for each channel it refreshes, so a failure here
			// leaves channelsUpdatePending set.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.FEATURES;
			message.SubFunction = (byte) GroundSensor.SubFunctionsFeatures.PARAMETERS_GET;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;
			message.AddParameter(id);

			response.AddParameter(type);
			response.AddParameter(range);
			response.AddParameter(heading);
			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);

			// All three ref values are overwritten before the return code check.
			type = (short) response.Parameters[0];
			range = (float) response.Parameters[1];
			heading = (float) response.Parameters[2];

			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Set up port state of the ground sensor
		/// </summary>
		/// <param name="state">Port State</param>
		public void PortStateSet(short state)
		{
			// Uses the CONFIGURE function group, while the matching getter PortStateGet uses
			// FEATURES.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.CONFIGURE;
			message.SubFunction = (byte) GroundSensor.SubFunctionsConfigure.PORT_STATE_SET;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;
			message.AddParameter(state);

			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Set up output state of the ground sensor
		/// </summary>
		/// <param name="output">Ground Sensor Output</param>
		/// <param name="state">Ground Sensor State</param>
		public void OutputStateSet(short output, short state)
		{
			// Sends output, then state, under CONFIGURE.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.CONFIGURE;
			message.SubFunction = (byte) GroundSensor.SubFunctionsConfigure.OUTPUT_STATE_SET;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;
			message.AddParameter(output);
			message.AddParameter(state);

			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Set up Configuration state of the ground sensor
		/// </summary>
		/// <param name="configuration">Ground Sensor I/O Configuration</param>
		public void PortConfigurationSet(short configuration)
		{
			Message message = new Message();
			Message response = new Message();

			// Configuration set and get both use the DEFAULT function group.
			message.Function = (byte) Server.Functions.DEFAULT;
			message.SubFunction = (byte) GroundSensor.SubFunctionsDefault.CONFIGURATION_SET;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;
			message.AddParameter(configuration);

			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Get Configuration state of the ground sensor
		/// </summary>
		/// <param name="configuration">Ground Sensor I/O Configuration</param>
		public void PortConfigurationGet(ref short configuration)
		{
			// The response is pre-loaded with the current value, which the reply replaces before
			// the return code check.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.DEFAULT;
			message.SubFunction = (byte) GroundSensor.SubFunctionsDefault.CONFIGURATION_GET;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;
			response.AddParameter(configuration);

			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);
			configuration = (short) response.Parameters[0];
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Set up a I/O channel configuration
		/// </summary>
		/// <param name="io">I/O Channel</param>
		/// <param name="configuration">I/O Channel Configuration</param>
		public void IOConfigurationSet(short io, short configuration)
		{
			// Sends io, then configuration. IOConfigurationGet sends only io and reads one value
			// back.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.DEFAULT;
			message.SubFunction = (byte) GroundSensor.SubFunctionsDefault.IO_CONFIGURATION_SET;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;
			message.AddParameter(io);
			message.AddParameter(configuration);

			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Get I/O channel configuration
		/// </summary>
		/// <param name="io">I/O Channel</param>
		/// <param name="configuration">I/O Channel Configuration</param>
		public void IOConfigurationGet(short io, ref short configuration)
		{
			// The reply value overwrites configuration even when the call then throws.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.DEFAULT;
			message.SubFunction = (byte) GroundSensor.SubFunctionsDefault.IO_CONFIGURATION_GET;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;
			message.AddParameter(io);
			response.AddParameter(configuration);

			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);
			configuration = (short) response.Parameters[0];
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Set up the geolocation of a ground sensor channel
		/// </summary>
		/// <param name="id">Ground Sensor Channel</param>
		/// <param name="latitude">Latitude</param>
		/// <param name="longitude">Longitude</param>
		/// <param name="height">Height</param>
		public void GeolocationSet(short id, double latitude, double longitude, float height)
		{
			Message message = new Message();
			Message response = new Message();

			// Uses the GEOLOCATION function group with a subfunction taken from
			// SubFunctionsDefault. Parameters go out as id, latitude, longitude, height.
			message.Function = (byte) Server.Functions.GEOLOCATION;
			message.SubFunction = (byte) GroundSensor.SubFunctionsDefault.GEOLOCATION_SET;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;
			message.AddParameter(id);
			message.AddParameter(latitude);
			message.AddParameter(longitude);
			message.AddParameter(height);

			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Get the geolocation of a ground sensor channel
		/// </summary>
		/// <param name="id">Ground Sensor Channel</param>
		/// <param name="latitude">Latitude</param>
		/// <param name="longitude">Longitude</param>
		/// <param name="height">Height</param>
		public void GeolocationGet(short id, ref double latitude, ref double longitude, ref float height)
		{
			// Reads latitude, longitude and height from reply slots 0, 1 and 2, overwriting all
			// three before the return code check.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.GEOLOCATION;
			message.SubFunction = (byte) GroundSensor.SubFunctionsDefault.GEOLOCATION_GET;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;
			message.AddParameter(id);
			response.AddParameter(latitude);
			response.AddParameter(longitude);
			response.AddParameter(height);

			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);
			latitude = (double) response.Parameters[0];
			longitude = (double) response.Parameters[1];
			height = (float) response.Parameters[2];

			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Raw Command Request
		/// </summary>
		/// <param name="cmd_timeout">Command Timeout</param>
		/// <param name="rx_expected">Expected Answer</param>
		/// <param name="tx_data">String Data Transfer</param>
		/// <param name="rx_data">Get the String Data Transfer Response</param>
		public void RawCommandSend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
		{
			// cmd_timeout and rx_expected travel to the device as parameters. The local wait is
			// still the fixed Timeout + 400, whatever cmd_timeout says.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.WITH_STRING;
			message.SubFunction = (byte) GroundSensor.SubFunctionsWithString.COMMAND_SEND;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;
			message.AddParameter(cmd_timeout);
			message.AddParameter(rx_expected);
			message.AddParameter(tx_data);

			response.AddParameter(rx_data);
			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);

			rx_data = (string)response.Parameters[0];
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Raw Command Request
		/// </summary>
		/// <param name="cmd_timeout">Command Timeout</param>
		/// <param name="rx_expected">Expected Answer</param>
		/// <param name="tx_data">String Data Transfer in ASCII</param>
		/// <param name="rx_data">Get the String Data Transfer Response in ASCII</param>
		public void RawCommandASCIISend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
		{
			// Identical to RawCommandSend apart from the COMMAND_SEND_ASCII subfunction.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.WITH_STRING;
			message.SubFunction = (byte) GroundSensor.SubFunctionsWithString.COMMAND_SEND_ASCII;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;
			message.AddParameter(cmd_timeout);
			message.AddParameter(rx_expected);
			message.AddParameter(tx_data);

			response.AddParameter(rx_data);
			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);

			rx_data = (string)response.Parameters[0];
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Get the Ground Sensor Diagnostic Bits 
		/// </summary>
		/// <param name="health">Ground Sensor Diagnostics Bits</param>
		public void HealthGet(ref short health)
		{
			// Reads health over TCP into the ref argument only. The Health property is updated
			// from notifications, not by this call.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.HEALTH;
			message.SubFunction = (byte) SubFunctionsDefault.HEALTH_GET;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;

			response.AddParameter(health);
			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);

			health = (short) response.Parameters[0];
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Execute the Built-in-Test of the Ground Sensor
		/// </summary>
		public void BITExecute()
		{
			// Sends the start request with no parameters and checks only the return code. Results
			// are read separately with BITResult or LongBITResult.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.DIAGNOSTICS;
			message.SubFunction = (byte) SubFunctionsDefault.BIT_EXECUTE;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;

			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Stops the Built-in-Test of the Ground Sensor
		/// </summary>
		public void BITAbort()
		{
			// Same empty request as BITExecute, with the BIT_ABORT subfunction.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.DIAGNOSTICS;
			message.SubFunction = (byte) SubFunctionsDefault.BIT_ABORT;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;

			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Gets the results of the Built-in-Test of the Ground Sensor
		/// </summary>
		/// <param name="bit_result">Ground Sensor BIT Results</param>
		public void BITResult(ref short bit_result)
		{
			// Returns the result in the ref argument. LastBITResult is not updated by this call;
			// it changes only when a notification is parsed.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.DIAGNOSTICS;
			message.SubFunction = (byte) SubFunctionsDefault.BIT_RESULT;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;

			response.AddParameter(bit_result);
			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);

			bit_result = (short) response.Parameters[0];
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Latest NMEA String of the Ground Sensor
		/// </summary>
		/// <param name="lastnmea">Latest NMEA String</param>
		public void LastNMEAGet(ref string lastnmea)
		{
			// Same string-reply shape as DeviceVersionGet, under the DIAGNOSTICS group.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.DIAGNOSTICS;
			message.SubFunction = (byte) SubFunctionsDefault.LAST_NMEA_GET;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;

			response.AddParameter(lastnmea);
			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);

			lastnmea = (string) response.Parameters[0];
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Results of the Long BIT test of the Ground Sensor 
		/// </summary>
		/// <param name="bitresult">Long BIT Results</param>
		public void LongBITResult(ref string bitresult)
		{
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.DIAGNOSTICS;
			message.SubFunction = (byte) SubFunctionsDefault.LONG_BIT_RESULT;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;

			response.AddParameter(bitresult);
			// The only command here that waits Timeout + 3000 instead of Timeout + 400.
			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 3000);

			bitresult = (string) response.Parameters[0];
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Get the version of the device
		/// </summary>
		/// <param name="rx_data">Get the String Data Transfer Response</param>
		public void DeviceVersionGet(ref string rx_data)
		{
			// The string reply is read from response slot 0 and is overwritten before the return
			// code check.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.DIAGNOSTICS;
			message.SubFunction = (byte) SubFunctionsDefault.DEVICE_VERSION_GET;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;

			response.AddParameter(rx_data);
			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);

			rx_data = (string) response.Parameters[0];
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Raw Device Info Request
		/// </summary>
		/// <param name="rx_data">Get the String Data Transfer Response</param>
		public void DeviceInfoGet(ref string rx_data)
		{
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.DIAGNOSTICS;
			message.SubFunction = (byte) SubFunctionsDefault.DEVICE_INFO_GET;
			message.DeviceType = (byte) DeviceTypes.GNDS;
			message.DeviceId = this.Id;

			response.AddParameter(rx_data);
			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);

			rx_data = (string) response.Parameters[0];
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Keeps channels.Length equal to numberOfChannels. It creates the array on the first
		/// non-zero count, returns when the size already matches, copies the surviving prefix when
		/// resizing, and drops the array when the count reaches zero. Shrinking from 4 to 2 keeps
		/// channels 0–1; growing from 2 to 4 keeps 0–1 and leaves 2–3 null until UpdateChannelsData
		/// fills them. Runs under the caller's lock.
		/// </summary>
		private void RedimensionateChannels()
		{
			if (this.channels == null)
			{
				// A zero count with no array leaves channels null and skips the parameter fetch.
				if (this.numberOfChannels > 0)
				{
					this.channels = new GroundSensorChannel[this.numberOfChannels];
					this.UpdateChannelsData();
				}
				return;
			}

			if (this.numberOfChannels == this.channels.Length)
			{
				return;
			}

			if (this.numberOfChannels > 0)
			{
				GroundSensorChannel[] tmpChannels = new GroundSensorChannel[this.numberOfChannels];
				// Math.Min copies only as many entries as both arrays can hold.
				Array.Copy(this.channels, 0, tmpChannels, 0, Math.Min(tmpChannels.Length, this.channels.Length));
				this.channels = tmpChannels;
				this.UpdateChannelsData();
			}
			else
			{
				// A zero count discards every channel, including each stored LastAlarm, so the
				// next alarm for a rebuilt channel counts as new.
				this.channels = null;
			}
		}

		/// <summary>
		/// Fills every null slot with a new channel and fetches type, range and heading for
		/// channels from the first enabled one onward. Because enabled accumulates with |=, once
		/// one channel is enabled every later channel is queried too. For example, flags false,
		/// true, false query channels 1 and 2 but not 0.
		/// </summary>
		private void UpdateChannelsData()
		{
			bool enabled = false;

			if (this.channels != null)
			{
				short type = 0;
				float range = 0;
				float heading = 0;

				// Cleared before the pass, and set again by any failed fetch or when nothing was
				// enabled.
				this.channelsUpdatePending = false;

				for (short index = 0; index < this.channels.Length; index++)
				{
					if (this.channels[index] == null)
					{
						this.channels[index] = new GroundSensorChannel();
					}
					try
					{
						if (enabled |= this.channels[index].Enabled)
						{
							this.ParametersGet(index, ref type, ref range, ref heading);
							this.channels[index].Type = type;
							this.channels[index].Range = range;
							this.channels[index].Heading = heading;
						}
					}
					catch (SDKException)
					{
						this.channelsUpdatePending = true;
					}
				}
			}

			// Also pending when the array is null, so parameters are fetched once a later
			// notification brings an enabled channel.
			if (!enabled)
			{
				this.channelsUpdatePending = true;
			}
		}

		/// <summary>
		/// Accepts only ground-sensor alarms whose Index names an existing, non-null channel. The
		/// device id is not compared, so each GroundSensor on the same server handles every GNDS
		/// alarm within its channel range.
		/// </summary>
		private void Server_AlarmUDPNotificationReceived(object sender, AlarmReceivedEventArgs e)
		{
			if (e == null)
			{
				return;
			}

			if (e.Alarm == null)
			{
				return;
			}

			if (e.Alarm.DeviceType != (byte) DeviceTypes.GNDS)
			{
				return;
			}

			if (this.channels == null)
			{
				return;
			}

			if ((e.Alarm.Index < 0) || (e.Alarm.Index >= this.channels.Length))
			{
				return;
			}

			if (this.channels[e.Alarm.Index] == null)
			{
				return;
			}

			// && binds tighter than ||. The event is raised when the timestamp is non-empty and
			// either differs from the stored alarm's timestamp or no alarm is stored. With two
			// alarms stamped T, the first raises and the repeat does not; an empty timestamp never
			// raises.
			bool check = (e.Alarm.Timestamp != string.Empty) && 
						 (this.channels[e.Alarm.Index].LastAlarm != null) && 
						 this.channels[e.Alarm.Index].LastAlarm.Timestamp != e.Alarm.Timestamp || 
						 this.channels[e.Alarm.Index].LastAlarm == null && (e.Alarm.Timestamp != string.Empty);

			// Previous and LastAlarm are updated even when the event is suppressed, so a repeat
			// still replaces the stored alarm object.
			e.Previous = this.channels[e.Alarm.Index].LastAlarm;
			this.channels[e.Alarm.Index].LastAlarm = e.Alarm;

			if (!check)
			{
				return;
			}

			this.OnAlarmReceived(e);
		}

		protected virtual void OnAlarmReceived(AlarmReceivedEventArgs e)
		{
			// Copied to a local so that an unsubscribe on another thread, between the null check
			// and the call, cannot leave a null delegate.
			AlarmReceivedEventHandler handler = this.AlarmReceived;

			if (handler == null) 
			{
				return;
			}

			handler(this, e);
		}
	}

	/// <summary>
	/// Per-channel state written by three paths. Parsing sets Id, Enabled, Type, Status and Name;
	/// UpdateChannelsData sets Type, Range and Heading; the alarm handler sets LastAlarm. Type is
	/// written by both of the first two, so the later write wins.
	/// </summary>
	public class GroundSensorChannel
	{
		private byte id;
		private bool enabled;
		private short type;
		private bool status;
		private string name;
		private Alarm lastAlarm;

		private float range;
		private float heading;

		public Alarm LastAlarm
		{
			get
			{
				return this.lastAlarm;
			}

			set
			{
				this.lastAlarm = value;
			}
		}

		public byte Id
		{
			get
			{
				return this.id;
			}

			set
			{
				this.id = value;
			}
		}

		public bool Enabled
		{
			get
			{
				return this.enabled;
			}

			set
			{
				this.enabled = value;
			}
		}

		public short Type
		{
			get
			{
				return this.type;
			}

			set
			{
				this.type = value;
			}
		}

		public bool Status
		{
			get
			{
				return this.status;
			}

			set
			{
				this.status = value;
			}
		}

		public string Name
		{
			get
			{
				return this.name; 
			}

			set
			{
				this.name = value;
			}
		}

		public float Range
		{
			get
			{
				return this.range; 
			}

			set
			{
				this.range = value;
			}
		}

		public float Heading
		{
			get
			{
				return this.heading; 
			}

			set
			{
				this.heading = value;
			}
		}
	}

	/// <summary>
	/// Guard zone record with range and azimuth bounds and a last alarm. Its setters store values
	/// without checks or change notification.
	/// </summary>
	public class GuardZone
	{
		private short id;
		private short type;
		private bool enabled;
		private float minimunRange;
		private float maximunRange;
		private float minimunAzimuth;
		private float maximunAzimuth;
		private Alarm lastAlarm;

		public short Id
		{
			get
			{
				return this.id;
			}

			set
			{
				this.id = value;
			}
		}
		
		public short Type
		{
			get
			{
				return this.type;
			}

			set
			{
				this.type = value;
			}
		}

		public bool Enabled
		{
			get
			{
				return this.enabled;
			}

			set
			{
				this.enabled = value;
			}
		}

		public float MinimunRange
		{
			get
			{
				return this.minimunRange;
			}

			set
			{
				this.minimunRange = value;
			}
		}

		public float MaximunRange
		{
			get
			{
				return this.maximunRange;
			}

			set
			{
				this.maximunRange = value;
			}
		}

		public float MinimunAzimuth
		{
			get
			{
				return this.minimunAzimuth;
			}

			set
			{
				this.minimunAzimuth = value;
			}
		}

		public float MaximunAzimuth
		{
			get
			{
				return this.maximunAzimuth;
			}

			set
			{
				this.maximunAzimuth = value;
			}
		}

		public Alarm LastAlarm
		{
			get
			{
				return this.lastAlarm;
			}

			set
			{
				this.lastAlarm = value;
			}
		}
	}
}
