/*
 * Keeps a client-side copy of one GPS device's position and sends it commands over its associated
 * server's TCP socket. The copy is refreshed from incoming comma-separated NMEA GGA sentences.
 * Each sentence is parsed, degree-minute values are converted to signed decimal degrees, each
 * property raises its own change notification, and a device-level change event fires when the fix
 * differs. Every command method builds a Message for the GPS device type and this device's Id,
 * then calls SDK.SendCommand. Non-zero return codes from the server are turned into an
 * SDKException offset by SDKException.S_BASE.
 */
namespace VALVOBEX.Nexus.SDK
{
	using System;

	public partial class GPS : Device
	{
		// Properties
		public const string PROPERTY_NAME_SERVER = "Server";

		// Properties
		public const string PROPERTY_NAME_LATITUDE = "Latitude";
		public const string PROPERTY_NAME_LONGITUDE = "Longitude";
		public const string PROPERTY_NAME_NUMBER_OF_SATELLITES = "NumberOfSatellites";
		public const string PROPERTY_NAME_ALTITUDE = "Altitude";

		// Variables
		private float latitude;
		private float longitude;
		private int numberOfSatellites;
		private float altitude;

		/// <summary>
		/// Connection through which every command in this class is sent; it also supplies the base
		/// timeout. The constructor stores it as given.
		/// </summary>
		private Server server;
		
		// Constants
		private const short EXPECTED_FIELDS = 12;

		/// <summary>
		/// Sets the field directly, so no Server property-change notification is raised during
		/// construction.
		/// </summary>
		public GPS(Server associatedServer)
		{
			this.server = associatedServer;
		}

		// Properties
		public Server Server
		{
			get
			{
				return this.server;
			}

			// Raises a notification only when the reference actually changes.
			private set
			{
				if (this.server == value)
				{
					return;
				}

				this.server = value;
				this.OnPropertyChanged(PROPERTY_NAME_SERVER);
			}
		}

		// Properties
		public float Latitude 
		{ 
			get
			{
				return this.latitude;
			}

			// The setters for Latitude, Longitude, NumberOfSatellites and Altitude share one
			// pattern. Each compares the new value with the stored one, returns early if they are
			// equal, and raises a PropertyChanged for its own name only on a real change.
			set
			{
				if (this.latitude == value)
				{
					return;
				}

				this.latitude = value;
				this.OnPropertyChanged(PROPERTY_NAME_LATITUDE);
			}
		}

		public float Longitude 
		{ 
			get
			{
				return this.longitude;
			}

			set
			{
				if (this.longitude == value)
				{
					return;
				}

				this.longitude = value;
				this.OnPropertyChanged(PROPERTY_NAME_LONGITUDE);
			}
		}

		public int NumberOfSatellites 
		{ 
			get
			{
				return this.numberOfSatellites;
			}

			set
			{
				if (this.numberOfSatellites == value)
				{
					return;
				}

				this.numberOfSatellites = value;
				this.OnPropertyChanged(PROPERTY_NAME_NUMBER_OF_SATELLITES);
			}
		}

		public float Altitude 
		{ 
			get
			{
				return this.altitude;
			}

			set
			{
				if (this.altitude == value)
				{
					return;
				}

				this.altitude = value;
				this.OnPropertyChanged(PROPERTY_NAME_ALTITUDE);
			}
		}

		protected override void InitializeFromUDPNotification(string udpNotification)
		{
			// While the device is locked, incoming sentences are ignored and the stored position
			// is left untouched.
			if (this.Locked)
			{
				return;
			}

			// Active stays false for the whole update. If the sentence is rejected by a throw
			// below, Active remains false afterwards.
			this.Active = false;

			char[] splitChar = new char[1];
			splitChar[0] = ',';

			float tmpLatitude = 0;
			float tmpLongitude = 0;
			int tmpNumberOfSatellites = 0;
			float tmpAltitude = 0;

			string[] fields = udpNotification.Split(splitChar);
			if (fields == null)
			{
				throw new SDKException(101);
			}
			// A GGA sentence must have at least 12 comma-separated fields and start with the
			// $GPGGA tag. Shorter input, or any other sentence type, is rejected with error 101.
			if ((fields.Length < GPS.EXPECTED_FIELDS) || (fields[0] != "$GPGGA"))
			{
				throw new SDKException(101);
			}

			// The GGA fields used are: 2 for latitude (ddmm.mmmm), 4 for longitude (dddmm.mmmm), 7
			// for satellite count and 9 for altitude. TryParse sets its output to 0 when a field
			// is empty or unparsable, so a missing value becomes 0 instead of throwing.
			float.TryParse(fields[2], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpLatitude);
			float.TryParse(fields[4], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpLongitude);
			int.TryParse(fields[7], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpNumberOfSatellites);
			float.TryParse(fields[9], System.Globalization.NumberStyles.Any, SDK.Culture, out tmpAltitude);

			// Compares the stored values with the freshly converted decimal degrees before any
			// property is assigned. Latitude and longitude are compared before the hemisphere sign
			// is applied.
			bool changed = this.latitude != ((int) (tmpLatitude / 100.0) + (((double) (tmpLatitude) - (((int) (tmpLatitude / 100.0)) * 100)) / 60.0)) ||
						   this.longitude != ((int) (tmpLongitude / 100.0) + (((double) (tmpLongitude) - (((int) (tmpLongitude / 100.0)) * 100)) / 60.0)) ||
						   this.numberOfSatellites != tmpNumberOfSatellites ||
						   this.altitude != tmpAltitude;

			this.Health = 0;
			// Converts degrees-and-minutes to decimal degrees. For 4807.038, the integer part of
			// 48.07038 is 48 degrees; 4807.038 - 4800 leaves 7.038 minutes; 7.038 / 60 = 0.1173;
			// the result is about 48.1173.
			this.Latitude = ((int) (tmpLatitude / 100.0)) + (float)(((double) (tmpLatitude) - (((int) (tmpLatitude / 100.0)) * 100)) / 60.0);
			// A southern or western hemisphere negates the value after the positive value has been
			// set. Such fixes can therefore raise two PropertyChanged notifications for the same
			// property.
			if (fields[3] == "S")
			{
				this.Latitude = -this.latitude;
			}
			this.Longitude = ((int) (tmpLongitude / 100.0)) + (float)(((double) (tmpLongitude) - (((int) (tmpLongitude / 100.0)) * 100)) / 60.0);
			if (fields[5] == "W")
			{
				this.Longitude = -this.longitude;
			}
			this.NumberOfSatellites = tmpNumberOfSatellites;
			this.Altitude = tmpAltitude;

			// The device-level change event is raised once per sentence, and only when at least
			// one of the four compared values differs.
			if (changed)
			{
				this.OnDeviceChanged();
			}

			// Reached only after the whole sentence has been applied without an exception.
			this.Active = true;
		}

		/// <summary>
		/// Sends tx_data to the device through the WITH_STRING function with the COMMAND_SEND
		/// subfunction, along with cmd_timeout and rx_expected as parameters. The device's reply
		/// string is returned in rx_data.
		/// </summary>
		public void RawCommandSend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
		{
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.WITH_STRING;
			message.SubFunction = (byte) GPS.SubFunctionsWithString.COMMAND_SEND;
			message.DeviceType = (byte) DeviceTypes.GPS;
			message.DeviceId = this.Id;
			message.AddParameter(cmd_timeout);
			message.AddParameter(rx_expected);
			message.AddParameter(tx_data);

			// The response is seeded with the current rx_data as its single parameter. After the
			// call, Parameters[0] is read back as the reply.
			response.AddParameter(rx_data);
			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);

			// rx_data is overwritten before the return code is checked, so the caller receives the
			// reply text even when an SDKException is thrown.
			rx_data = (string)response.Parameters[0];
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Identical to RawCommandSend except for the COMMAND_SEND_ASCII subfunction.
		/// </summary>
		public void RawCommandASCIISend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
		{
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.WITH_STRING;
			message.SubFunction = (byte) GPS.SubFunctionsWithString.COMMAND_SEND_ASCII;
			message.DeviceType = (byte) DeviceTypes.GPS;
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
		/// Get the NDS-198 GPS Diagnostic Bits 
		/// </summary>
		/// <param name="health">GPS Diagnostics Bits</param>
		public void HealthGet(ref short health)
		{
			// Uses the HEALTH function. The health value passed in seeds the response parameter,
			// and the short returned by the server replaces it before any error is raised.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.HEALTH;
			message.SubFunction = (byte) SubFunctionsDefault.HEALTH_GET;
			message.DeviceType = (byte) DeviceTypes.GPS;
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
		/// Execute the Built-in-Test of the NDS-198 GPS
		/// </summary>
		public void BITExecute()
		{
			// Sends no parameters and reads none back; only the return code is checked.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.DIAGNOSTICS;
			message.SubFunction = (byte) SubFunctionsDefault.BIT_EXECUTE;
			message.DeviceType = (byte) DeviceTypes.GPS;
			message.DeviceId = this.Id;

			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Stops the Built-in-Test of the NDS-198 GPS
		/// </summary>
		public void BITAbort()
		{
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.DIAGNOSTICS;
			message.SubFunction = (byte) SubFunctionsDefault.BIT_ABORT;
			message.DeviceType = (byte) DeviceTypes.GPS;
			message.DeviceId = this.Id;

			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Gets the results of the Built-in-Test of the NDS-198 GPS
		/// </summary>
		/// <param name="bit_result">GPS BIT Results</param>
		public void BITResult(ref short bit_result)
		{
			// Reads the BIT result as a short through the DIAGNOSTICS function. As with the other
			// getters, bit_result is assigned before the return code is checked.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.DIAGNOSTICS;
			message.SubFunction = (byte) SubFunctionsDefault.BIT_RESULT;
			message.DeviceType = (byte) DeviceTypes.GPS;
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
		/// Latest NMEA String in a NDS-198 GPS
		/// </summary>
		/// <param name="lastnmea">Latest NMEA String</param>
		public void LastNMEAGet(ref string lastnmea)
		{
			// Returns the latest NMEA sentence held for this device, as a string read from the
			// first response parameter.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.DIAGNOSTICS;
			message.SubFunction = (byte) SubFunctionsDefault.LAST_NMEA_GET;
			message.DeviceType = (byte) DeviceTypes.GPS;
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
		/// Results of the Long BIT test in a NDS-198 GPS 
		/// </summary>
		/// <param name="bitresult">Long BIT Results</param>
		public void LongBITResult(ref string bitresult)
		{
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.DIAGNOSTICS;
			message.SubFunction = (byte) SubFunctionsDefault.LONG_BIT_RESULT;
			message.DeviceType = (byte) DeviceTypes.GPS;
			message.DeviceId = this.Id;

			response.AddParameter(bitresult);
			// Allows a margin of 3000 on top of the server timeout, instead of the 400 used by the
			// other commands.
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
			// Same request shape as the other string getters, differing only in the
			// DEVICE_VERSION_GET subfunction.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.DIAGNOSTICS;
			message.SubFunction = (byte) SubFunctionsDefault.DEVICE_VERSION_GET;
			message.DeviceType = (byte) DeviceTypes.GPS;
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
			// Same request shape as DeviceVersionGet, using the DEVICE_INFO_GET subfunction.
			Message message = new Message();
			Message response = new Message();

			message.Function = (byte) Server.Functions.DIAGNOSTICS;
			message.SubFunction = (byte) SubFunctionsDefault.DEVICE_INFO_GET;
			message.DeviceType = (byte) DeviceTypes.GPS;
			message.DeviceId = this.Id;

			response.AddParameter(rx_data);
			SDK.SendCommand(this.server.TCPSocket, message, ref response, this.server.Timeout + 400);

			rx_data = (string) response.Parameters[0];
			if (response.ReturnCode != 0)
			{
				throw new SDKException((short)(response.ReturnCode + SDKException.S_BASE));
			}
		}
	}
}
