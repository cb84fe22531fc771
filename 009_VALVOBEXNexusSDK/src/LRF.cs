/*
 * Holds the latest state of one device as reported by comma-separated UDP notifications that begin
 * with "$LRF", and sends blocking commands to that device over the TCP socket of its Server.
 * InitializeFromUDPNotification parses a notification, stores each value through the notifying
 * properties, and raises one device-changed event when anything differed. Each command method
 * builds a Message from a function, a subfunction, device type 22 and this device's Id, gives the
 * reply parameter slots for the values it expects back, and sends it with SDK.SendCommand. A
 * nonzero return code becomes an SDKException, and the Server given to the constructor supplies
 * both the socket and the base timeout.
 */
using System;
namespace VALVOBEX.Nexus.SDK
{
	/// <summary>
	/// Id, Health, LastBITResult, Locked and Active come from Device; notification parsing reads
	/// and writes them alongside the properties declared here.
	/// </summary>
	public class LRF : Device
	{
		#region Public Properties
		/// <summary>
		/// Each PROPERTY_NAME_ constant is the string that the matching setter passes to
		/// OnPropertyChanged, so listeners can compare an event's property name against it.
		/// </summary>
		public const string PROPERTY_NAME_SERVER = "Server";
		/// <summary>
		/// The constructor writes the backing field directly, so no Server change notification is
		/// raised when the device is created.
		/// </summary>
		public Server Server
		{
			get
			{
				return server;
			}
			private set
			{
				// Every setter in this region raises its notification only when the value actually
				// differs, so applying the same notification again produces no property events.
				if(server != value)
				{
					server = value;
					OnPropertyChanged(PROPERTY_NAME_SERVER);
				}
			}
		}
		public const string PROPERTY_NAME_NUMBER_OF_TARGETS = "NumberOfTargets";
		/// <summary>
		/// Filled from field 5 of each notification.
		/// </summary>
		public int NumberOfTargets
		{
			get
			{
				return numberOfTargets;
			}
			set
			{
				if(numberOfTargets != value)
				{
					numberOfTargets = value;
					OnPropertyChanged(PROPERTY_NAME_NUMBER_OF_TARGETS);
				}
			}
		}
		public const string PROPERTY_NAME_FIRST_RANGE = "FirstRange";
		/// <summary>
		/// Filled from field 6 of each notification.
		/// </summary>
		public int FirstRange
		{
			get
			{
				return firstRange;
			}
			set
			{
				if(firstRange != value)
				{
					firstRange = value;
					OnPropertyChanged(PROPERTY_NAME_FIRST_RANGE);
				}
			}
		}
		public const string PROPERTY_NAME_LAST_RANGE = "LastRange";
		/// <summary>
		/// Filled from field 7 of each notification.
		/// </summary>
		public int LastRange
		{
			get
			{
				return lastRange;
			}
			set
			{
				if(lastRange != value)
				{
					lastRange = value;
					OnPropertyChanged(PROPERTY_NAME_LAST_RANGE);
				}
			}
		}
		public const string PROPERTY_NAME_MIN_RANGE_GATE = "MinRangeGate";
		/// <summary>
		/// Filled from field 8 of each notification; GateRangeSet does not change it.
		/// </summary>
		public int MinRangeGate
		{
			get
			{
				return minRangeGate;
			}
			set
			{
				if(minRangeGate != value)
				{
					minRangeGate = value;
					OnPropertyChanged(PROPERTY_NAME_MIN_RANGE_GATE);
				}
			}
		}
		public const string PROPERTY_NAME_MAX_RANGE_GATE = "MaxRangeGate";
		/// <summary>
		/// Filled from field 9 of each notification; GateRangeSet does not change it.
		/// </summary>
		public int MaxRangeGate
		{
			get
			{
				return maxRangeGate;
			}
			set
			{
				if(maxRangeGate != value)
				{
					maxRangeGate = value;
					OnPropertyChanged(PROPERTY_NAME_MAX_RANGE_GATE);
				}
			}
		}
		public const string PROPERTY_NAME_MODE = "Mode";
		/// <summary>
		/// Filled from field 10, and only when the notification has at least 11 fields.
		/// </summary>
		public short Mode
		{
			get
			{
				return mode;
			}
			set
			{
				if(mode != value)
				{
					mode = value;
					OnPropertyChanged(PROPERTY_NAME_MODE);
				}
			}
		}
		public const string PROPERTY_NAME_TARGET_ID = "TargetId";
		/// <summary>
		/// Filled from field 11, and only when the notification has at least 12 fields.
		/// </summary>
		public short TargetId
		{
			get
			{
				return targetId;
			}
			set
			{
				if(targetId != value)
				{
					targetId = value;
					OnPropertyChanged(PROPERTY_NAME_TARGET_ID);
				}
			}
		}
		public const string PROPERTY_NAME_FIRST_LATITUDE = "FirstLatitude";
		public double FirstLatitude
		{
			get
			{
				return firstLatitude;
			}
			set
			{
				// Doubles are compared exactly, so any difference at all in a parsed coordinate
				// counts as a change and raises an event.
				if(firstLatitude != value)
				{
					firstLatitude = value;
					OnPropertyChanged(PROPERTY_NAME_FIRST_LATITUDE);
				}
			}
		}
		public const string PROPERTY_NAME_FIRST_LONGITUDE = "FirstLongitude";
		public double FirstLongitude
		{
			get
			{
				return firstLongitude;
			}
			set
			{
				if(firstLongitude != value)
				{
					firstLongitude = value;
					OnPropertyChanged(PROPERTY_NAME_FIRST_LONGITUDE);
				}
			}
		}
		public const string PROPERTY_NAME_LAST_LATITUDE = "LastLatitude";
		public double LastLatitude
		{
			get
			{
				return lastLatitude;
			}
			set
			{
				if(lastLatitude != value)
				{
					lastLatitude = value;
					OnPropertyChanged(PROPERTY_NAME_LAST_LATITUDE);
				}
			}
		}
		public const string PROPERTY_NAME_LAST_LONGITUDE = "LastLongitude";
		public double LastLongitude
		{
			get
			{
				return lastLongitude;
			}
			set
			{
				if(lastLongitude != value)
				{
					lastLongitude = value;
					OnPropertyChanged(PROPERTY_NAME_LAST_LONGITUDE);
				}
			}
		}
		public const string PROPERTY_NAME_NUMBER_OF_SHOTS = "TotalNumberOfShots";
		/// <summary>
		/// Filled from field 17, which is parsed as an int and widened to double on assignment.
		/// </summary>
		public double TotalNumberOfShots
		{
			get
			{
				return totalNumberOfShots;
			}
			set
			{
				if(totalNumberOfShots != value)
				{
					totalNumberOfShots = value;
					OnPropertyChanged(PROPERTY_NAME_NUMBER_OF_SHOTS);
				}
			}
		}
		#endregion

		public LRF(Server associatedServer)
		{
			server = associatedServer;
		}

		/// <summary>
		/// Handles one raw notification. Its fields are split on commas; field 0 must equal "$LRF"
		/// and there must be at least EXPECTED_FIELDS fields, or SDKException 101 is thrown.
		/// </summary>
		protected override void InitializeFromUDPNotification(string udpNotification)
		{
			// A locked device keeps all of its values and its Active flag unchanged, and the
			// notification is dropped.
			if(Locked)
			{
				return;
			}

			// Active is cleared before validation, so a notification that throws leaves the device
			// inactive until a later one reaches the end of this method.
			Active = false;
			char[] separator = {','};
			string[] parameter = udpNotification.Split(separator);
			if(parameter == null)
			{
				throw new SDKException(101);
			}

			// For example, "$LRF,3,0,0,x,2,150,900,50,2000" has 10 fields and passes; without its
			// last value it has 9 fields and throws.
			if(parameter.Length < EXPECTED_FIELDS || parameter[0] != "$LRF")
			{
				throw new SDKException(101);
			}

			// The results of TryParse are not checked, and a failed parse sets its out value to 0,
			// so a malformed field becomes 0 instead of raising an error.
			byte id;
			byte.TryParse(
				parameter[1],
				System.Globalization.NumberStyles.Any,
				SDK.Culture,
				out id);

			short health;
			short.TryParse(
				parameter[2],
				System.Globalization.NumberStyles.Any,
				SDK.Culture,
				out health);

			short bit;
			short.TryParse(
				parameter[3],
				System.Globalization.NumberStyles.Any,
				SDK.Culture,
				out bit);

			// Field 4 is not read; parsing resumes at field 5.
			int numberoftargets;
			int.TryParse(
				parameter[5],
				System.Globalization.NumberStyles.Any,
				SDK.Culture,
				out numberoftargets);

			int firstrange;
			int.TryParse(
				parameter[6],
				System.Globalization.NumberStyles.Any,
				SDK.Culture,
				out firstrange);

			int lastrange;
			int.TryParse(
				parameter[7],
				System.Globalization.NumberStyles.Any,
				SDK.Culture,
				out lastrange);

			int ming;
			int.TryParse(
				parameter[8],
				System.Globalization.NumberStyles.Any,
				SDK.Culture,
				out ming);

			int maxg;
			int.TryParse(
				parameter[9],
				System.Globalization.NumberStyles.Any,
				SDK.Culture,
				out maxg);

			// Fields from index 10 on are optional. Each is parsed only when the notification is
			// long enough; otherwise its local keeps 0 and is neither compared nor stored below.
			short mode = 0;
			if(parameter.Length >= 11)
			{
				short.TryParse(
				parameter[10],
				System.Globalization.NumberStyles.Any,
				SDK.Culture,
				out mode);
			}

			short tid = 0;
			if(parameter.Length >= 12)
			{
				short.TryParse(
				parameter[11],
				System.Globalization.NumberStyles.Any,
				SDK.Culture,
				out tid);
			}

			double flat = 0;
			if(parameter.Length >= 14)
			{
				double.TryParse(
				parameter[13],
				System.Globalization.NumberStyles.Any,
				SDK.Culture,
				out flat);
			}

			double flon = 0;
			if(parameter.Length >= 15)
			{
				double.TryParse(
				parameter[14],
				System.Globalization.NumberStyles.Any,
				SDK.Culture,
				out flon);
			}

			double llat = 0;
			if(parameter.Length >= 16)
			{
				double.TryParse(
				parameter[15],
				System.Globalization.NumberStyles.Any,
				SDK.Culture,
				out llat);
			}

			double llon = 0;
			if(parameter.Length >= 17)
			{
				double.TryParse(
				parameter[16],
				System.Globalization.NumberStyles.Any,
				SDK.Culture,
				out llon);
			}

			// Parsed as an int even though TotalNumberOfShots holds a double.
			int toshots = 0;
			if(parameter.Length >= 18)
			{
				int.TryParse(
				parameter[17],
				System.Globalization.NumberStyles.Any,
				SDK.Culture,
				out toshots);
			}

			// Check if changes are being made.
			bool changed = (Id != id ||
				Health != health ||
				LastBITResult != bit ||
				NumberOfTargets != numberoftargets ||
				FirstRange != firstrange ||
				LastRange != lastrange ||
				MinRangeGate != ming ||
				MaxRangeGate != maxg);

			// Optional fields are tested against the same lengths used when parsing and storing
			// them, so a shorter notification cannot report a change in a field it did not carry.
			if(parameter.Length >= 11)
				changed = changed || Mode != mode;
			if(parameter.Length >= 12)
				changed = changed || TargetId != tid;
			// Field 12 is compared as a raw string and kept only in targetTimestamp; it is not
			// parsed and has no public property.
			if(parameter.Length >= 13)
				changed = changed || targetTimestamp != parameter[12];
			if(parameter.Length >= 14)
				changed = changed || FirstLatitude != flat;
			if(parameter.Length >= 15)
				changed = changed || FirstLongitude != flon;
			if(parameter.Length >= 16)
				changed = changed || LastLatitude != llat;
			if(parameter.Length >= 17)
				changed = changed || LastLongitude != llon;
			if(parameter.Length >= 18)
				changed = changed || TotalNumberOfShots != toshots;

			// The comparison has to finish before these assignments: the setters update the
			// backing fields, so comparing afterwards would always find equal values. Each setter
			// still raises its own property event.
			Id = id;
			Health = health;
			LastBITResult = bit;
			NumberOfTargets = numberoftargets;
			FirstRange = firstrange;
			LastRange = lastrange;
			MinRangeGate = ming;
			MaxRangeGate = maxg;

			// When an optional field is missing, its property keeps the value from the last
			// notification that carried it.
			if(parameter.Length >= 11)
				Mode = mode;
			if(parameter.Length >= 12)
				TargetId = tid;
			if(parameter.Length >= 13)
				targetTimestamp = parameter[12];
			if(parameter.Length >= 14)
				FirstLatitude = flat;
			if(parameter.Length >= 15)
				FirstLongitude = flon;
			if(parameter.Length >= 16)
				LastLatitude = llat;
			if(parameter.Length >= 17)
				LastLongitude = llon;
			if(parameter.Length >= 18)
				TotalNumberOfShots = toshots;

			// OnDeviceChanged fires at most once per notification and only after every property is
			// updated, so handlers see a complete set of new values.
			if(changed)
			{
				OnDeviceChanged();
			}

			// Reached only when no exception was thrown above.
			Active = true;
		}

		/// <summary>
		/// Function 1, subfunction 1. The incoming first and last values are added to the reply
		/// only to give it two slots for SendCommand to fill. The allowance of 2100 on top of
		/// server.Timeout is the largest among the function-1 commands.
		/// </summary>
		public void MeasurementValuesGet(ref int first, ref int last)
		{
			Message msg = new Message();
			Message reply = new Message();

			msg.Function = 1;
			msg.SubFunction = 1;
			msg.DeviceType = 22;
			msg.DeviceId = Id;

			reply.AddParameter(first);
			reply.AddParameter(last);

			// The reply is passed by ref, so SendCommand can fill or replace it.
			SDK.SendCommand(server.TCPSocket, msg, ref reply, server.Timeout + 2100);

			// The outputs are copied before the return code is checked, so the ref arguments are
			// overwritten even when an SDKException follows. Each cast unboxes, so the slot must
			// hold an int.
			first = (int)reply.Parameters[0];
			last = (int)reply.Parameters[1];

			// The device's return code is offset by SDKException.S_BASE and cast to short to form
			// the exception code; a return code of 3, for example, becomes S_BASE + 3.
			if(reply.ReturnCode != 0)
			{
				throw new SDKException(
					(short)(reply.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Function 1, subfunction 2, with no parameters in either direction; only the return code
		/// is checked.
		/// </summary>
		public void Reset()
		{
			Message msg = new Message();
			Message reply = new Message();

			msg.Function = 1;
			msg.SubFunction = 2;
			msg.DeviceType = 22;
			msg.DeviceId = Id;

			SDK.SendCommand(server.TCPSocket, msg, ref reply, server.Timeout + 400);

			if(reply.ReturnCode != 0)
			{
				throw new SDKException(
					(short)(reply.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Sends the mode but does not change the Mode property, which changes only when a later
		/// notification carries field 10.
		/// </summary>
		public void ModeSet(short mode)
		{
			Message msg = new Message();
			Message reply = new Message();

			msg.Function = 1;
			msg.SubFunction = 3;
			msg.DeviceType = 22;
			msg.DeviceId = Id;
			msg.AddParameter(mode);

			SDK.SendCommand(server.TCPSocket, msg, ref reply, server.Timeout + 400);

			if(reply.ReturnCode != 0)
			{
				throw new SDKException(
					(short)(reply.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Sends index as its only parameter and reads one int back into value.
		/// </summary>
		public void MeasurementValueByIndexGet(short index, ref int value)
		{
			Message msg = new Message();
			Message reply = new Message();

			msg.Function = 1;
			msg.SubFunction = 4;
			msg.DeviceType = 22;
			msg.DeviceId = Id;
			msg.AddParameter(index);
			
			reply.AddParameter(value);

			SDK.SendCommand(server.TCPSocket, msg, ref reply, server.Timeout + 400);

			value = (int)reply.Parameters[0];

			if(reply.ReturnCode != 0)
			{
				throw new SDKException(
					(short)(reply.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Asks the device directly and does not update the TotalNumberOfShots property, which
		/// changes only through notifications.
		/// </summary>
		public void TotalNumberOfShotsGet(ref int value)
		{
			Message msg = new Message();
			Message reply = new Message();

			msg.Function = 1;
			msg.SubFunction = 5;
			msg.DeviceType = 22;
			msg.DeviceId = Id;

			reply.AddParameter(value);

			SDK.SendCommand(server.TCPSocket, msg, ref reply, server.Timeout + 400);

			value = (int)reply.Parameters[0];

			if(reply.ReturnCode != 0)
			{
				throw new SDKException(
					(short)(reply.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Function 2, subfunction 1, with minimum and maximum sent in that order and 500 added to
		/// server.Timeout.
		/// </summary>
		public void GateRangeSet(int minimum, int maximum)
		{
			Message msg = new Message();
			Message reply = new Message();

			msg.Function = 2;
			msg.SubFunction = 1;
			msg.DeviceType = 22;
			msg.DeviceId = Id;
			msg.AddParameter(minimum);
			msg.AddParameter(maximum);

			SDK.SendCommand(server.TCPSocket, msg, ref reply, server.Timeout + 500);

			if(reply.ReturnCode != 0)
			{
				throw new SDKException(
					(short)(reply.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Reads the gate back in the same minimum-then-maximum order that GateRangeSet uses.
		/// </summary>
		public void GateRangeGet(ref int minimum, ref int maximum)
		{
			Message msg = new Message();
			Message reply = new Message();

			msg.Function = 2;
			msg.SubFunction = 2;
			msg.DeviceType = 22;
			msg.DeviceId = Id;

			reply.AddParameter(minimum);
			reply.AddParameter(maximum);

			SDK.SendCommand(server.TCPSocket, msg, ref reply, server.Timeout + 500);

			minimum = (int)reply.Parameters[0];
			maximum = (int)reply.Parameters[1];

			if(reply.ReturnCode != 0)
			{
				throw new SDKException(
					(short)(reply.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Sends cmd_timeout, rx_expected and tx_data in that order and returns the device's
		/// response in rx_data; the value passed in for rx_data only creates the reply slot.
		/// </summary>
		public void RawCommandSend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
		{
			Message msg = new Message();
			Message reply = new Message();

			msg.Function = 2;
			msg.SubFunction = 3;
			msg.DeviceType = 22;
			msg.DeviceId = Id;

			msg.AddParameter(cmd_timeout);
			msg.AddParameter(rx_expected);
			msg.AddParameter(tx_data);
			reply.AddParameter(rx_data);

			SDK.SendCommand(server.TCPSocket, msg, ref reply, server.Timeout + 400);

			rx_data = (string)reply.Parameters[0];

			if(reply.ReturnCode != 0)
			{
				throw new SDKException(
					(short)(reply.ReturnCode + SDKException.S_BASE));
			}
		}

		/// <summary>
		/// Identical to RawCommandSend except that it uses subfunction 4.
		/// </summary>
		public void RawCommandASCIISend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
		{
			Message msg = new Message();
			Message reply = new Message();

			msg.Function = 2;
			msg.SubFunction = 4;
			msg.DeviceType = 22;
			msg.DeviceId = Id;

			msg.AddParameter(cmd_timeout);
			msg.AddParameter(rx_expected);
			msg.AddParameter(tx_data);
			reply.AddParameter(rx_data);

			SDK.SendCommand(server.TCPSocket, msg, ref reply, server.Timeout + 400);

			rx_data = (string)reply.Parameters[0];

			if(reply.ReturnCode != 0)
			{
				throw new SDKException(
					(short)(reply.ReturnCode + SDKException.S_BASE));
			}
		}

        /// <summary>
        /// Function 20. Reads health through a command and leaves the Health property alone, which
        /// only field 2 of a notification sets.
        /// </summary>
        public void HealthGet(ref short health)
        {
            Message msg = new Message();
            Message reply = new Message();

            msg.Function = 20;
            msg.SubFunction = 1;
            msg.DeviceType = 22;
            msg.DeviceId = Id;

            reply.AddParameter(health);

            SDK.SendCommand(server.TCPSocket, msg, ref reply, server.Timeout + 400);

            health = (short)reply.Parameters[0];

            if (reply.ReturnCode != 0)
            {
                throw new SDKException(
                    (short)(reply.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// BITExecute, BITAbort, BITResult, LastNMEAGet, LongBITResult, DeviceVersionGet and
        /// DeviceInfoGet all use function 21 and differ only by subfunction, 1 through 7.
        /// </summary>
        public void BITExecute()
        {
            Message msg = new Message();
            Message reply = new Message();

            msg.Function = 21;
            msg.SubFunction = 1;
            msg.DeviceType = 22;
            msg.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, msg, ref reply, server.Timeout + 400);

            if (reply.ReturnCode != 0)
            {
                throw new SDKException(
                    (short)(reply.ReturnCode + SDKException.S_BASE));
            }
        }

        public void BITAbort()
        {
            Message msg = new Message();
            Message reply = new Message();

            msg.Function = 21;
            msg.SubFunction = 2;
            msg.DeviceType = 22;
            msg.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, msg, ref reply, server.Timeout + 400);

            if (reply.ReturnCode != 0)
            {
                throw new SDKException(
                    (short)(reply.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// The cast unboxes a short, so the reply slot has to hold a short and not an int.
        /// </summary>
        public void BITResult(ref short bit_result)
        {
            Message msg = new Message();
            Message reply = new Message();

            msg.Function = 21;
            msg.SubFunction = 3;
            msg.DeviceType = 22;
            msg.DeviceId = Id;

            reply.AddParameter(bit_result);

            SDK.SendCommand(server.TCPSocket, msg, ref reply, server.Timeout + 400);

            bit_result = (short)reply.Parameters[0];

            if (reply.ReturnCode != 0)
            {
                throw new SDKException(
                    (short)(reply.ReturnCode + SDKException.S_BASE));
            }
        }

        public void LastNMEAGet(ref string lastnmea)
        {
            Message msg = new Message();
            Message reply = new Message();

            msg.Function = 21;
            msg.SubFunction = 4;
            msg.DeviceType = 22;
            msg.DeviceId = Id;

            reply.AddParameter(lastnmea);

            SDK.SendCommand(server.TCPSocket, msg, ref reply, server.Timeout + 400);

            lastnmea = (string)reply.Parameters[0];

            if (reply.ReturnCode != 0)
            {
                throw new SDKException(
                    (short)(reply.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// The allowance of 3000 on top of server.Timeout is the largest of any command in this
        /// class.
        /// </summary>
        public void LongBITResult(ref string bitresult)
        {
            Message msg = new Message();
            Message reply = new Message();

            msg.Function = 21;
            msg.SubFunction = 5;
            msg.DeviceType = 22;
            msg.DeviceId = Id;

            reply.AddParameter(bitresult);

            SDK.SendCommand(server.TCPSocket, msg, ref reply, server.Timeout + 3000);

            bitresult = (string)reply.Parameters[0];

            if (reply.ReturnCode != 0)
            {
                throw new SDKException(
                    (short)(reply.ReturnCode + SDKException.S_BASE));
            }
        }

        public void DeviceVersionGet(ref string rx_data)
        {
            Message msg = new Message();
            Message reply = new Message();

            msg.Function = 21;
            msg.SubFunction = 6;
            msg.DeviceType = 22;
            msg.DeviceId = Id;

            reply.AddParameter(rx_data);

            SDK.SendCommand(server.TCPSocket, msg, ref reply, server.Timeout + 400);

            rx_data = (string)reply.Parameters[0];

            if (reply.ReturnCode != 0)
            {
                throw new SDKException(
                    (short)(reply.ReturnCode + SDKException.S_BASE));
            }
        }

        public void DeviceInfoGet(ref string rx_data)
        {
            Message msg = new Message();
            Message reply = new Message();

            msg.Function = 21;
            msg.SubFunction = 7;
            msg.DeviceType = 22;
            msg.DeviceId = Id;

            reply.AddParameter(rx_data);

            SDK.SendCommand(server.TCPSocket, msg, ref reply, server.Timeout + 400);

            rx_data = (string)reply.Parameters[0];

            if (reply.ReturnCode != 0)
            {
                throw new SDKException(
                    (short)(reply.ReturnCode + SDKException.S_BASE));
            }
        }

        #region Members

        /// <summary>
        /// Backing fields for the properties above; targetTimestamp has no property and is used
        /// only to detect changes.
        /// </summary>
        private Server server;
		private int numberOfTargets;
		private int firstRange;
		private int lastRange;
		private int minRangeGate;
		private int maxRangeGate;
		private short mode;
		private short targetId;
		private string targetTimestamp;
		private double firstLatitude;
		private double firstLongitude;
		private double lastLatitude;
		private double lastLongitude;
		private double totalNumberOfShots;

		/// <summary>
		/// The minimum number of fields in a notification, because indices 0 through 9 are read
		/// without any length check.
		/// </summary>
		private const short EXPECTED_FIELDS = 10;

		#endregion
	}
}
