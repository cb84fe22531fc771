using System;
using System.Globalization;

namespace VALVOBEX.Nexus.SDK
{
	/// <summary>
	/// OnBoard class.
	/// </summary>
	public class OnBoard : Device
	{
		#region PROPERTY DEFINITIONS

		/// <summary>
		/// Property names passed to OnPropertyChanged by the matching setters. Each string is the
		/// name listeners receive, so renaming a constant changes what subscribers must match.
		/// </summary>
		public const string PROPERTY_NAME_SERVER = "Server";
		public const string PROPERTY_NAME_UC_TEMPERATURE = "UCTemperature";
		public const string PROPERTY_NAME_TEMPERATURE = "Temperature";
		public const string PROPERTY_NAME_HUMIDITY = "Humidity";
		public const string PROPERTY_NAME_PRESSURE = "Pressure";
		public const string PROPERTY_NAME_LIFE_TIME = "LifeTime";
		public const string PROPERTY_NAME_UP_TIME = "UpTime";
		public const string PROPERTY_NAME_COMMAND_COUNT = "CommandCount";
		public const string PROPERTY_NAME_BOOT_COUNT = "BootCount";
		public const string PROPERTY_NAME_HEATER_ACTIVE = "HeaterActive";
		public const string PROPERTY_NAME_HEATER_OVERRIDE = "HeaterOverride";
		public const string PROPERTY_NAME_FAN_ACTIVE = "FanActive";
		public const string PROPERTY_NAME_FAN_SPEED = "FanSpeed";
		public const string PROPERTY_NAME_NAME = "Name";
		public const string PROPERTY_NAME_MODEL = "Model";
		public const string PROPERTY_NAME_SW_VERSION = "SWVersion";
		public const string PROPERTY_NAME_HW_VERSION = "HWVersion";
		public const string PROPERTY_NAME_SERIAL_NUMBER = "SerialNumber";
		public const string PROPERTY_NAME_PART_NUMBER = "PartNumber";
		public const string PROPERTY_NAME_MANUFACTURE_DATE = "ManufactureDate";
		public const string PROPERTY_NAME_CASSETE_ID = "CasseteId";
		public const string PROPERTY_NAME_VOLT_1 = "Volt1";
		public const string PROPERTY_NAME_VOLT_2 = "Volt2";
		#endregion
		/// <summary>
		/// Smallest field count a notification may have. The parser reads indices 0 through 26, so
		/// 27 is the least that keeps every index in range. Extra trailing fields are accepted and
		/// ignored. With a lower value, a short notification would fail with
		/// IndexOutOfRangeException instead of SDKException 101.
		/// </summary>
		const short EXPECTED_FIELDS = 27;

		#region FIELD DEFINITIONS

		/// <summary>
		/// Backing fields for the notification values. They hold their defaults (0 for numbers,
		/// null for strings) until the first notification is applied.
		/// </summary>
		private float uCTemperature;
		private float temperature;
		private float humidity;
		private float pressure;
		private short lifeTime;
		private short upTime;
		private short commandCount;
		private short bootCount;
		private short heaterActive;
		private short heaterOverride;
		private short fanActive;
		private short fanSpeed;
		private string name;
		private string model;
		private string swVersion;
		private string hwVersion;
		private string serialNumber;
		private string partNumber;
		private string manufactureDate;
		private string casseteId;
		private float volt1;
		private float volt2;
		/// <summary>
		/// Set by the constructor. Every command method reads TCPSocket and Timeout from it.
		/// </summary>
		private Server server;

		#endregion

		/// <summary>
		/// Constructor.
		/// </summary>
		public OnBoard(Server associatedServer) : base()
		{
			// Assigns the field rather than the property, so construction raises no
			// PropertyChanged. A null server is accepted here, and every command method then fails
			// when it reads server.TCPSocket.
			server = associatedServer;
		}

		#region PROPERTIES

		/// <summary>
		/// Server.
		/// </summary>
		public Server Server
		{
			get { return server; }
			private set
			{
				if (server != value)
				{
					server = value;
					OnPropertyChanged(PROPERTY_NAME_SERVER);
				}
			}
		}

		/// <summary>
		/// The value is the camera uc internal temperature.	
		/// </summary>
		public float UCTemperature
		{
			get { return uCTemperature; }
			set
			{
				// PropertyChanged is raised only when the value differs. (a == b) == false is the
				// same test as a != b. For NaN it is always true, so a NaN reading raises
				// PropertyChanged on every notification. The other float and short setters below
				// follow the same rule.
				if((uCTemperature==value)==false)
				{
					uCTemperature=value;
					OnPropertyChanged(PROPERTY_NAME_UC_TEMPERATURE);
				}
			}
		}

		/// <summary>
		/// The value is the camera lense internal temperature.	
		/// </summary>
		public float Temperature
		{
			get { return temperature; }
			set
			{
				if((temperature==value)==false)
				{
					temperature=value;
					OnPropertyChanged(PROPERTY_NAME_TEMPERATURE);
				}
			}
		}

		/// <summary>
		/// The value is the camera outside humidity.	
		/// </summary>
		public float Humidity
		{
			get { return humidity; }
			set
			{
				if((humidity==value)==false)
				{
					humidity=value;
					OnPropertyChanged(PROPERTY_NAME_HUMIDITY);
				}
			}
		}

		/// <summary>
		/// The value is the camera outside pressure.	
		/// </summary>
		public float Pressure
		{
			get { return pressure; }
			set
			{
				if((pressure==value)==false)
				{
					pressure=value;
					OnPropertyChanged(PROPERTY_NAME_PRESSURE);
				}
			}
		}

		/// <summary>
		/// The value is the current life time of the heater.	
		/// </summary>
		public short LifeTime
		{
			get { return lifeTime; }
			set
			{
				if((lifeTime==value)==false)
				{
					lifeTime=value;
					OnPropertyChanged(PROPERTY_NAME_LIFE_TIME);
				}
			}
		}

		/// <summary>
		/// The value is the actual camera uptime.	
		/// </summary>
		public short UpTime
		{
			get { return upTime; }
			set
			{
				if((upTime==value)==false)
				{
					upTime=value;
					OnPropertyChanged(PROPERTY_NAME_UP_TIME);
				}
			}
		}

		/// <summary>
		/// The value is the number of commands received by the camera.	
		/// </summary>
		public short CommandCount
		{
			get { return commandCount; }
			set
			{
				if((commandCount==value)==false)
				{
					commandCount=value;
					OnPropertyChanged(PROPERTY_NAME_COMMAND_COUNT);
				}
			}
		}

		/// <summary>
		/// The value is the number of communication power cycle.	
		/// </summary>
		public short BootCount
		{
			get { return bootCount; }
			set
			{
				if((bootCount==value)==false)
				{
					bootCount=value;
					OnPropertyChanged(PROPERTY_NAME_BOOT_COUNT);
				}
			}
		}

		/// <summary>
		/// The value indicates that the heater are on or off.	
		/// </summary>
		public short HeaterActive
		{
			get { return heaterActive; }
			set
			{
				if((heaterActive==value)==false)
				{
					heaterActive=value;
					OnPropertyChanged(PROPERTY_NAME_HEATER_ACTIVE);
				}
			}
		}

		/// <summary>
		/// The value indicates that the heater are in automatic mode or not.	
		/// </summary>
		public short HeaterOverride
		{
			get { return heaterOverride; }
			set
			{
				if((heaterOverride==value)==false)
				{
					heaterOverride=value;
					OnPropertyChanged(PROPERTY_NAME_HEATER_OVERRIDE);
				}
			}
		}

		/// <summary>
		/// The value indicates that the fan are on or off.	
		/// </summary>
		public short FanActive
		{
			get { return fanActive; }
			set
			{
				if((fanActive==value)==false)
				{
					fanActive=value;
					OnPropertyChanged(PROPERTY_NAME_FAN_ACTIVE);
				}
			}
		}

		/// <summary>
		/// The value is the fan speed of the camera.	
		/// </summary>
		public short FanSpeed
		{
			get { return fanSpeed; }
			set
			{
				if((fanSpeed==value)==false)
				{
					fanSpeed=value;
					OnPropertyChanged(PROPERTY_NAME_FAN_SPEED);
				}
			}
		}

		/// <summary>
		/// The value is the camera name.	
		/// </summary>
		public string Name
		{
			get { return name; }
			set
			{
				// Strings compare by value, ordinally and case-sensitively. null and "" count as
				// different. The field starts as null and a notification always supplies a
				// non-null string, so the first notification raises PropertyChanged for every
				// string property, even one whose field is empty.
				if(name!=value)
				{
					name=value;
					OnPropertyChanged(PROPERTY_NAME_NAME);
				}
			}
		}

		/// <summary>
		/// The value is the camera model.	
		/// </summary>
		public string Model
		{
			get { return model; }
			set
			{
				if(model!=value)
				{
					model=value;
					OnPropertyChanged(PROPERTY_NAME_MODEL);
				}
			}
		}

		/// <summary>
		/// The value is the camera software version.	
		/// </summary>
		public string SWVersion
		{
			get { return swVersion; }
			set
			{
				if(swVersion!=value)
				{
					swVersion=value;
					OnPropertyChanged(PROPERTY_NAME_SW_VERSION);
				}
			}
		}

		/// <summary>
		/// The value is the camera hardware version.	
		/// </summary>
		public string HWVersion
		{
			get { return hwVersion; }
			set
			{
				if(hwVersion!=value)
				{
					hwVersion=value;
					OnPropertyChanged(PROPERTY_NAME_HW_VERSION);
				}
			}
		}

		/// <summary>
		/// The value is the camera serial number.	
		/// </summary>
		public string SerialNumber
		{
			get { return serialNumber; }
			set
			{
				if(serialNumber!=value)
				{
					serialNumber=value;
					OnPropertyChanged(PROPERTY_NAME_SERIAL_NUMBER);
				}
			}
		}

		/// <summary>
		/// The value is the camera part number.	
		/// </summary>
		public string PartNumber
		{
			get { return partNumber; }
			set
			{
				if(partNumber!=value)
				{
					partNumber=value;
					OnPropertyChanged(PROPERTY_NAME_PART_NUMBER);
				}
			}
		}

		/// <summary>
		/// The value is the camera manufacturing date.	
		/// </summary>
		public string ManufactureDate
		{
			get { return manufactureDate; }
			set
			{
				if(manufactureDate!=value)
				{
					manufactureDate=value;
					OnPropertyChanged(PROPERTY_NAME_MANUFACTURE_DATE);
				}
			}
		}

		/// <summary>
		/// The value is the camera cassette id.	
		/// </summary>
		public string CasseteId
		{
			get { return casseteId; }
			set
			{
				if(casseteId!=value)
				{
					casseteId=value;
					OnPropertyChanged(PROPERTY_NAME_CASSETE_ID);
				}
			}
		}

		/// <summary>
		/// The value is the camera power supply voltage +12v.	
		/// </summary>
		public float Volt1
		{
			get { return volt1; }
			set
			{
				if((volt1==value)==false)
				{
					volt1=value;
					OnPropertyChanged(PROPERTY_NAME_VOLT_1);
				}
			}
		}

		/// <summary>
		/// The value is the camera power supply voltage -12v.	
		/// </summary>
		public float Volt2
		{
			get { return volt2; }
			set
			{
				if((volt2==value)==false)
				{
					volt2=value;
					OnPropertyChanged(PROPERTY_NAME_VOLT_2);
				}
			}
		}
		#endregion
		/// <summary>
		/// Initialize from UDP notification
		/// </summary>
		/// <param name="udpNotification">UDP notification to initialize from.</param>
		protected override void InitializeFromUDPNotification(string udpNotification)
		{
			// Parses one "$ONBOARD" notification and applies it to the properties. The
			// comma-separated layout by index is: 0 tag, 1 id (byte), 2 health, 3 BIT result, 5 to
			// 8 uC temperature, temperature, humidity and pressure, 9 to 16 counters and
			// heater/fan states, 17 to 24 identity strings, 25 and 26 the two voltages. Index 4 is
			// never read.
			char[] delimiterChars = {','};
			byte id = 0;
			short health = 0;
			short bit_result = 0;
			float uc_temperature = 0;
			float temperature = 0;
			float humid = 0;
			float pressure = 0;
			short time_heat = 0;
			short time_work = 0;
			short cmd_count = 0;
			short boot_count = 0;
			short heater = 0;
			short heater_dis = 0;
			short fan = 0;
			short fan_speed = 0;
			string name = "";
			string model = "";
			string swver = "";
			string hwver = "";
			string serial = "";
			string part = "";
			string manufacturedate = "";
			string cassette = "";
			float volt_1 = 0;
			float volt_2 = 0;

			// A locked device ignores notifications. Nothing is parsed, Active keeps its value and
			// no events are raised.
			if (Locked == true)
				return;

			// Active stays false from here until the last line. Any exception below therefore
			// leaves the device marked inactive, including SDKException 101 for a short or
			// mis-tagged notification. The property events and OnDeviceChanged below also run
			// while Active is still false.
			Active = false;

			// The split uses commas alone, so no field may contain a comma. A name or model
			// holding a comma shifts every later field by one index. A float written with a
			// decimal comma splits the same way, so the float fields only line up when they use a
			// different separator.
			string[] fieldsArray = udpNotification.Split(delimiterChars);
			if (fieldsArray == null)
				throw new SDKException(101);

			// The tag must match exactly: ordinal, case-sensitive and untrimmed, so a leading
			// space fails. Both a wrong tag and fewer than 27 fields raise the same code, 101.
			if (fieldsArray.Length < EXPECTED_FIELDS || fieldsArray[0] != "$ONBOARD")
				throw new SDKException(101);
			// Each TryParse writes 0 to its output when the text does not parse or is out of
			// range. A bad field therefore becomes 0, not the previous value, and the change check
			// below treats it as a real change. The byte id accepts 0 to 255, so "300" yields 0.
			// NumberStyles.Any allows surrounding whitespace and a sign, so " -5 " parses as -5.
			byte.TryParse(fieldsArray[1], NumberStyles.Any, SDK.Culture, out id);
			short.TryParse(fieldsArray[2], NumberStyles.Any, SDK.Culture, out health);
			short.TryParse(fieldsArray[3], NumberStyles.Any, SDK.Culture, out bit_result);
			// Floats take their decimal separator and their NaN and infinity symbols from
			// SDK.Culture.
			float.TryParse(fieldsArray[5], NumberStyles.Any, SDK.Culture, out uc_temperature);
			float.TryParse(fieldsArray[6], NumberStyles.Any, SDK.Culture, out temperature);
			float.TryParse(fieldsArray[7], NumberStyles.Any, SDK.Culture, out humid);
			float.TryParse(fieldsArray[8], NumberStyles.Any, SDK.Culture, out pressure);
			// time_heat feeds LifeTime and time_work feeds UpTime. Both are short here, so a count
			// above 32767 fails to parse and is stored as 0. LifeTimeGet and UpTimeGet return the
			// same counts as int.
			short.TryParse(fieldsArray[9], NumberStyles.Any, SDK.Culture, out time_heat);
			short.TryParse(fieldsArray[10], NumberStyles.Any, SDK.Culture, out time_work);
			short.TryParse(fieldsArray[11], NumberStyles.Any, SDK.Culture, out cmd_count);
			short.TryParse(fieldsArray[12], NumberStyles.Any, SDK.Culture, out boot_count);
			// heater feeds HeaterActive and heater_dis feeds HeaterOverride.
			short.TryParse(fieldsArray[13], NumberStyles.Any, SDK.Culture, out heater);
			short.TryParse(fieldsArray[14], NumberStyles.Any, SDK.Culture, out heater_dis);
			short.TryParse(fieldsArray[15], NumberStyles.Any, SDK.Culture, out fan);
			short.TryParse(fieldsArray[16], NumberStyles.Any, SDK.Culture, out fan_speed);
			// String fields are taken verbatim, with no trimming. An empty field gives "", not
			// null.
			name = fieldsArray[17];
			model = fieldsArray[18];
			swver = fieldsArray[19];
			hwver = fieldsArray[20];
			serial = fieldsArray[21];
			part = fieldsArray[22];
			manufacturedate = fieldsArray[23];
			cassette = fieldsArray[24];
			float.TryParse(fieldsArray[25], NumberStyles.Any, SDK.Culture, out volt_1);
			float.TryParse(fieldsArray[26], NumberStyles.Any, SDK.Culture, out volt_2);

			// This must be computed before the assignments below. The setters overwrite the
			// backing fields, so a comparison made afterwards would always find them equal. A NaN
			// float compares unequal to itself, so a NaN reading marks every notification as
			// changed.
			bool changed = Id != id || Health != health || LastBITResult != bit_result ||
				UCTemperature != uc_temperature || Temperature != temperature || Humidity != humid ||
				Pressure != pressure || LifeTime != time_heat || UpTime != time_work || CommandCount != cmd_count ||
				BootCount != boot_count || HeaterActive != heater || HeaterOverride != heater_dis ||
				FanActive != fan || FanSpeed != fan_speed || Name != name || Model != model ||
				SWVersion != swver || HWVersion != hwver || SerialNumber != serial ||
				PartNumber != part || ManufactureDate != manufacturedate || CasseteId != cassette ||
				Volt1 != volt_1 || Volt2 != volt_2;

			// Each setter raises its own PropertyChanged when its value differs. Events reach
			// listeners in the order of these assignments, starting with the base-type Id, Health
			// and LastBITResult.
			Id = id;
			Health = health;
			LastBITResult = bit_result;
			UCTemperature = uc_temperature;
			Temperature = temperature;
			Humidity = humid;
			Pressure = pressure;
			LifeTime = time_heat;
			UpTime = time_work;
			CommandCount = cmd_count;
			BootCount = boot_count;
			HeaterActive = heater;
			HeaterOverride = heater_dis;
			FanActive = fan;
			FanSpeed = fan_speed;
			Name = name;
			Model = model;
			SWVersion = swver;
			HWVersion = hwver;
			SerialNumber = serial;
			PartNumber = part;
			ManufactureDate = manufacturedate;
			CasseteId = cassette;
			Volt1 = volt_1;
			Volt2 = volt_2;

			// At most one OnDeviceChanged per notification, raised after every property holds the
			// new value and only when at least one differed. Repeating an identical notification
			// raises nothing.
			if (changed == true)
				OnDeviceChanged();

			// Reached only when the tag and field count were accepted.
			Active = true;
		}

		/// <summary>
		/// Set a relay state.	
		/// </summary>
		/// <param name="index">Relay index number, 0 to 255</param>
		/// <param name="state">Relay state (OFF,ON)</param>
		public void RelaySet(short index, short state)
		{
			// Every command below has this shape. It builds a request selected by Function and
			// SubFunction, tags it with the ONBOARD type and this device's Id, adds inputs in the
			// order they are sent, and sends it over the server's TCP socket. It throws when the
			// reply's return code is non-zero. Function 1 groups the relay, fan, heater, counter
			// and temperature commands.
			Message txMsg = new Message();
			Message rxMsg = new Message();
			// The Function/SubFunction pair alone selects the command. Copying a method without
			// changing the pair sends the other command.
			txMsg.Function = 1;
			txMsg.SubFunction = 1;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			// Every applied notification overwrites Id, so commands go to the id the device last
			// reported.
			txMsg.DeviceId = this.Id;
			// Index is added before state. The order of AddParameter calls is the order the values
			// are sent.
			txMsg.AddParameter(index);
			txMsg.AddParameter(state);
			// The wait for the reply is the server timeout plus 400 in the same unit. For example,
			// a Timeout of 1000 allows 1400.
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				// Controller return codes are offset by 600, so return code 3 raises SDKException
				// 603. The sum is cast to short, so it has to stay at or below 32767 to fit.
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Get a relay state.	
		/// </summary>
		/// <param name="index">Relay index number, 0 to 255</param>
		/// <param name="state">Relay state (OFF,ON)</param>
		public void RelayGet(short index, ref short state)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 1;
			txMsg.SubFunction = 2;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			// Adds the caller's current value to the reply before sending. After the call, the
			// result is read back by position from Parameters[0].
			rxMsg.AddParameter(state);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			// Outputs are copied before the return code is checked. On a failure the ref argument
			// already holds whatever the reply carried, and the caller also gets the exception.
			// Every Get method below has the same order.
			state = (short)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Set a fan state.	
		/// </summary>
		/// <param name="index">Fan index number, 0 to 255</param>
		/// <param name="state">Fan state (OFF,ON)</param>
		public void FanSet(short index, short state)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 1;
			// Within Function 1, an odd SubFunction sets a state and the next even one reads it:
			// 1/2 relay, 3/4 fan, 5/6 heater.
			txMsg.SubFunction = 3;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			txMsg.AddParameter(state);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Get a fan state.	
		/// </summary>
		/// <param name="index">Fan index number, 0 to 255</param>
		/// <param name="state">Fan state (OFF,ON)</param>
		public void FanGet(short index, ref short state)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 1;
			txMsg.SubFunction = 4;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			rxMsg.AddParameter(state);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			state = (short)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Set a heater state.	
		/// </summary>
		/// <param name="index">Heater index number, 0 to 255</param>
		/// <param name="state">Heater state (OFF,ON)</param>
		public void HeaterSet(short index, short state)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 1;
			// Sent as index then state, like RelaySet and FanSet. Only the SubFunction tells the
			// three apart.
			txMsg.SubFunction = 5;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			txMsg.AddParameter(state);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Get a heater state.	
		/// </summary>
		/// <param name="index">Heater index number, 0 to 255</param>
		/// <param name="state">Heater state (OFF,ON)</param>
		public void HeaterGet(short index, ref short state)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 1;
			txMsg.SubFunction = 6;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			rxMsg.AddParameter(state);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			state = (short)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Reset life time of the heater to 0.	
		/// </summary>
		public void LifeTimeReset()
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			// Takes no parameters. The LifeTime property is not touched here and changes only when
			// the next notification arrives.
			txMsg.Function = 1;
			txMsg.SubFunction = 7;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Get life time of the heater.	
		/// </summary>
		/// <param name="time">In minute</param>
		public void LifeTimeGet(ref int time)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 1;
			txMsg.SubFunction = 8;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			// This returns int, while the notification carries the same count as a short.
			rxMsg.AddParameter(time);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			time = (int)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Reset up time of the camera to 0.	
		/// </summary>
		public void UpTimeReset()
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			// Takes no parameters. UpTime keeps its value until the next notification.
			txMsg.Function = 1;
			txMsg.SubFunction = 9;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Get up time of the camera.	
		/// </summary>
		/// <param name="time">In minute.</param>
		public void UpTimeGet(ref int time)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 1;
			txMsg.SubFunction = 10;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			rxMsg.AddParameter(time);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			time = (int)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Reset the power cycle counter to 0.	
		/// </summary>
		public void PowerCyclesCountReset()
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			// Takes no parameters. BootCount keeps its value until the next notification.
			txMsg.Function = 1;
			txMsg.SubFunction = 11;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Get the number of power cycle of the camera.	
		/// </summary>
		/// <param name="count">count</param>
		public void PowerCyclesCountGet(ref int count)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 1;
			txMsg.SubFunction = 12;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			rxMsg.AddParameter(count);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			count = (int)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Get the outside temperature (from a sensor on UC side).	
		/// </summary>
		/// <param name="temperature">temperature</param>
		public void TemperatureGet(ref float temperature)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 1;
			// This is a separate query. It does not update the Temperature or UCTemperature
			// properties.
			txMsg.SubFunction = 13;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			rxMsg.AddParameter(temperature);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			temperature = (float)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Get the UC CPU temperature of the camera.	
		/// </summary>
		/// <param name="temperature">temperature</param>
		public void TemperatureCPUGet(ref float temperature)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 1;
			// SubFunction 14 reads the CPU temperature and 13 reads the outside one. Both return
			// float.
			txMsg.SubFunction = 14;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			rxMsg.AddParameter(temperature);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			temperature = (float)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Set the OSD visibility by index (global)	
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="visible">0 = Hide, 1 = Show</param>
		public void OSDGlobalVisibleSet(short index, short visible)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			// Function 5 groups the OSD commands. Every call that takes an OSD index sends it
			// first.
			txMsg.Function = 5;
			txMsg.SubFunction = 1;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			txMsg.AddParameter(visible);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Get the OSD visibility by index (global)	
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="visible">0 = Hide, 1 = Show</param>
		public void OSDGlobalVisibleGet(short index, ref short visible)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 2;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			// visible is read back from Parameters[0] and overwritten even when the call then
			// throws.
			rxMsg.AddParameter(visible);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			visible = (short)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Set the logo visibility by index on the OSD	
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="visible">0 = Hide, 1 = Show</param>
		public void OSDLogoVisibleSet(short index, short visible)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 3;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			txMsg.AddParameter(visible);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Get the logo visibility by index on the OSD	
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="visible">0 = Hide, 1 = Show</param>
		public void OSDLogoVisibleGet(short index, ref short visible)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 4;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			rxMsg.AddParameter(visible);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			visible = (short)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Set the reticle visibility by index on the OSD	
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="visible">0 = Hide, 1 = Show</param>
		public void OSDCrosshairVisibleSet(short index, short visible)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 5;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			txMsg.AddParameter(visible);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Get the reticle visibility by index on the OSD	
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="visible">0 = Hide, 1 = Show</param>
		public void OSDCrosshairVisibleGet(short index, ref short visible)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 6;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			rxMsg.AddParameter(visible);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			visible = (short)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Set a string display at a given position	
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="col">start position x</param>
		/// <param name="row">start position y</param>
		/// <param name="len">number of valid caracter should be contains 0 to 80 characters</param>
		/// <param name="text">string to printed, will start at the position (x,y) and end with the given length should also containt padding at the end</param>
		public void OSDStringDisplaySet(short index, short col, short row, short len, string text)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 7;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			// Sent in the order index, col, row, len, text. len is sent as given, not taken from
			// text.Length, so the caller keeps the two consistent.
			txMsg.AddParameter(index);
			txMsg.AddParameter(col);
			txMsg.AddParameter(row);
			txMsg.AddParameter(len);
			txMsg.AddParameter(text);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Read a character at a given position from the OSD	
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="col">display position x</param>
		/// <param name="row">display position y</param>
		/// <param name="character">character read</param>
		public void OSDCharacterDisplayGet(short index, short col, short row, ref short character)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 8;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			txMsg.AddParameter(col);
			txMsg.AddParameter(row);
			// The character comes back as a short from Parameters[0].
			rxMsg.AddParameter(character);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			character = (short)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// set OSD render mode (refers to contour) of characters, logos and reticle	
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="mode">OSD render mode, 0 = Normal, 1 = Inverted, 2 = Transparent, 3 = Grey, 4 = Invert grey, 5 = 3D, 6 = 3D-inverted</param>
		public void OSDRenderModeSet(short index, short mode)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			// SubFunction 9 sets the render mode and 10 reads it. The mode value is sent
			// unchecked.
			txMsg.SubFunction = 9;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			txMsg.AddParameter(mode);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Get OSD render mode (refers to contour) of characters, logos and reticle	
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="mode">OSD render mode, 0 = Normal, 1 = Inverted, 2 = Transparent, 3 = Grey, 4 = Invert grey, 5 = 3D, 6 = 3D-inverted</param>
		public void OSDRenderModeGet(short index, ref short mode)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 10;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			rxMsg.AddParameter(mode);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			mode = (short)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Set OSD video format	
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="format">OSD video format, 0 = Pal, 1 = Ntsc</param>
		public void OSDVideoFormatSet(short index, short format)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			// The format set here decides which position ranges the logo and reticle calls accept.
			txMsg.SubFunction = 11;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			txMsg.AddParameter(format);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Get OSD video format	
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="format">OSD video format, 0 = Pal, 1 = Ntsc</param>
		public void OSDVideoFormatGet(short index, ref short format)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 12;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			rxMsg.AddParameter(format);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			format = (short)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Clear the OSD	
		/// </summary>
		/// <param name="index">OSD index</param>
		public void OSDClear(short index)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			// SubFunctions 13 and 14 take only the index and have no matching Get.
			txMsg.SubFunction = 13;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Initialize the OSD	
		/// </summary>
		/// <param name="index">OSD index</param>
		public void OSDInitialize(short index)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 14;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Set the display register value	
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="field">register to update</param>
		/// <param name="value">value of the register</param>
		public void OSDLowLevelRegisterSet(short index, short field, short value)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 15;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			// Sent in the order index, field, value. The register number and value go out
			// unchanged.
			txMsg.AddParameter(index);
			txMsg.AddParameter(field);
			txMsg.AddParameter(value);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Get the display register value	
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="field">register to read</param>
		/// <param name="value">value of the register</param>
		public void OSDLowLevelRegisterGet(short index, short field, ref short value)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 16;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			txMsg.AddParameter(field);
			rxMsg.AddParameter(value);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			value = (short)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Set the logo position	
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="positionx">Horizontal position, boundaries depends from the video format: 0 to 90 : pal, 0 to 98 : ntsc</param>
		/// <param name="positiony">Vertical position, boundaries depends from the video format: 0 to 31 : pal, 0 to 24 : ntsc</param>
		public void OSDLogoPositionSet(short index, short positionx, short positiony)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 17;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			// x is added before y. The Get below reads x from slot 0 and y from slot 1, in the
			// same order.
			txMsg.AddParameter(positionx);
			txMsg.AddParameter(positiony);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Get the logo position	
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="positionx">Horizontal position, boundaries depends from the video format: 0 to 90 : pal, 0 to 98 : ntsc</param>
		/// <param name="positiony">Vertical position, boundaries depends from the video format: 0 to 31 : pal, 0 to 24 : ntsc</param>
		public void OSDLogoPositionGet(short index, ref short positionx, ref short positiony)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 18;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			// Two reply slots are added, x first then y, matching the reads after the call.
			rxMsg.AddParameter(positionx);
			rxMsg.AddParameter(positiony);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			positionx = (short)rxMsg.Parameters[0];
			positiony = (short)rxMsg.Parameters[1];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Set the reticle position
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="positionx">Horizontal position, boundaries depends from the video format: 0 to 83 : pal, 0 to 91 : ntsc</param>
		/// <param name="positiony">Vertical position, boundaries depends from the video format: 0 to 22 : pal, 0 to 15 : ntsc</param>
		public void OSDCrosshairPositionSet(short index, short positionx, short positiony)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 19;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			// Same order as the logo position: index, x, y. Only the SubFunction differs.
			txMsg.AddParameter(positionx);
			txMsg.AddParameter(positiony);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Get the reticle position
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="positionx">Horizontal position, boundaries depends from the video format: 0 to 83 : pal, 0 to 91 : ntsc</param>
		/// <param name="positiony">Vertical position, boundaries depends from the video format: 0 to 22 : pal, 0 to 15 : ntsc</param>
		public void OSDCrosshairPositionGet(short index, ref short positionx, ref short positiony)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 20;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			rxMsg.AddParameter(positionx);
			rxMsg.AddParameter(positiony);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			positionx = (short)rxMsg.Parameters[0];
			positiony = (short)rxMsg.Parameters[1];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Set the splash visibility
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="onoff">0 = off, 1 = on</param>
		public void OSDSplashOnOffSet(short index, short onoff)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 21;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			txMsg.AddParameter(onoff);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Get the splash visibility
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="onoff">0 = off, 1 = on</param>
		public void OSDSplashOnOffGet(short index, ref short onoff)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 22;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			rxMsg.AddParameter(onoff);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			onoff = (short)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Set the splash time
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="time">splash time in second (NTSC) or 2 * seconds (PAL) (is already multiplied by 2)</param>
		public void OSDSplashTimeSet(short index, short time)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 23;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			// The time is sent as given. No scaling by video format happens on this side.
			txMsg.AddParameter(time);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Get The splash time
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="time">splash time in second (NTSC) or 2 * seconds (PAL) (is already multiplied by 2)</param>
		public void OSDSplashTimeGet(short index, ref short time)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 24;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			rxMsg.AddParameter(time);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			time = (short)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Set the splash text to send
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="line">line to send</param>
		/// <param name="text">text to send</param>
		public void OSDSplashTextSet(short index, short line, string text)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 25;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			// Sent in the order index, line, text.
			txMsg.AddParameter(line);
			txMsg.AddParameter(text);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Read the splash text memory
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="line">current line</param>
		/// <param name="text">returned text</param>
		public void OSDSplashTextGet(short index, short line, ref string text)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 26;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			txMsg.AddParameter(line);
			// The returned text replaces the caller's string even when the call then throws.
			rxMsg.AddParameter(text);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			text = (string)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Send command frame version to OSD device
		/// </summary>
		/// <param name="minor">command frame version</param>
		/// <param name="major">command frame version</param>
		public void OSDVersionCFSet(short minor, short major)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 27;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			// minor is sent before major, and neither CF nor FW calls send an OSD index. Swapping
			// the adds swaps the two values on the controller.
			txMsg.AddParameter(minor);
			txMsg.AddParameter(major);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Return command frame version from OSD device	
		/// </summary>
		/// <param name="minor">command frame version</param>
		/// <param name="major">command frame version</param>
		public void OSDVersionCFGet(ref short minor, ref short major)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 28;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			rxMsg.AddParameter(minor);
			rxMsg.AddParameter(major);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			// minor comes from slot 0 and major from slot 1.
			minor = (short)rxMsg.Parameters[0];
			major = (short)rxMsg.Parameters[1];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Send btl, sbl, mcu versions to OSD device
		/// </summary>
		/// <param name="minor">firmware version</param>
		/// <param name="major">firmware version</param>
		public void OSDVersionFWSet(short minor, short major)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 29;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(minor);
			txMsg.AddParameter(major);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Return btl, sbl, mcu versions from OSD device	
		/// </summary>
		/// <param name="minor">firmware version</param>
		/// <param name="major">firmware version</param>
		public void OSDVersionFWGet(ref short minor, ref short major)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 30;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			rxMsg.AddParameter(minor);
			rxMsg.AddParameter(major);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			// minor comes from slot 0 and major from slot 1, as in the CF version read.
			minor = (short)rxMsg.Parameters[0];
			major = (short)rxMsg.Parameters[1];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Set network interface parameter	
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="select">0 = MAC address, 1=IP address, 2=Subnet mask, 3=Gateway</param>
		/// <param name="address">address</param>
		public void OSDNetworkInterfaceSet(short index, short select, string address)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 31;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			// The select code is sent before the address string, and the address is sent as given.
			txMsg.AddParameter(select);
			txMsg.AddParameter(address);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Get network interface parameter	
		/// </summary>
		/// <param name="index">OSD index</param>
		/// <param name="select">0 = MAC address, 1=IP address, 2=Subnet mask, 3=Gateway</param>
		/// <param name="address">address</param>
		public void OSDNetworkInterfaceGet(short index, short select, ref string address)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 5;
			txMsg.SubFunction = 32;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(index);
			txMsg.AddParameter(select);
			rxMsg.AddParameter(address);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			address = (string)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Set video output	
		/// </summary>
		/// <param name="output">output index according to video switch/mux configuration</param>
		/// <param name="input">input index must be 0 to 7</param>
		public void VideoMuxOutputSet(short output, short input)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			// Function 6 groups the video routing commands. Output is sent before input.
			txMsg.Function = 6;
			txMsg.SubFunction = 1;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(output);
			txMsg.AddParameter(input);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Get video ouput	
		/// </summary>
		/// <param name="output">output index according to video switch/mux configuration</param>
		/// <param name="input">input index must be 0 to 7</param>
		public void VideoMuxOutputGet(short output, ref short input)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 6;
			txMsg.SubFunction = 2;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			txMsg.AddParameter(output);
			rxMsg.AddParameter(input);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			input = (short)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// set all the video output	
		/// </summary>
		/// <param name="output1">connected to input</param>
		/// <param name="output2">connected to input</param>
		/// <param name="output3">connected to input</param>
		/// <param name="output4">connected to input</param>
		/// <param name="output5">connected to input</param>
		/// <param name="output6">connected to input</param>
		/// <param name="output7">connected to input</param>
		/// <param name="output8">connected to input</param>
		public void VideoMuxGlobalOutputSet(short output1, short output2, short output3, short output4, short output5, short output6, short output7, short output8)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 6;
			txMsg.SubFunction = 3;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			// All eight outputs are always sent, in positions 1 to 8. The position identifies the
			// output.
			txMsg.AddParameter(output1);
			txMsg.AddParameter(output2);
			txMsg.AddParameter(output3);
			txMsg.AddParameter(output4);
			txMsg.AddParameter(output5);
			txMsg.AddParameter(output6);
			txMsg.AddParameter(output7);
			txMsg.AddParameter(output8);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Get all the video output	
		/// </summary>
		/// <param name="output1">connected to input</param>
		/// <param name="output2">connected to input</param>
		/// <param name="output3">connected to input</param>
		/// <param name="output4">connected to input</param>
		/// <param name="output5">connected to input</param>
		/// <param name="output6">connected to input</param>
		/// <param name="output7">connected to input</param>
		/// <param name="output8">connected to input</param>
		public void VideoMuxGlobalOutputGet(ref short output1, ref short output2, ref short output3, ref short output4, ref short output5, ref short output6, ref short output7, ref short output8)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 6;
			txMsg.SubFunction = 4;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			// Eight reply slots are added in output order, and slot n-1 is read back into output
			// n.
			rxMsg.AddParameter(output1);
			rxMsg.AddParameter(output2);
			rxMsg.AddParameter(output3);
			rxMsg.AddParameter(output4);
			rxMsg.AddParameter(output5);
			rxMsg.AddParameter(output6);
			rxMsg.AddParameter(output7);
			rxMsg.AddParameter(output8);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			output1 = (short)rxMsg.Parameters[0];
			output2 = (short)rxMsg.Parameters[1];
			output3 = (short)rxMsg.Parameters[2];
			output4 = (short)rxMsg.Parameters[3];
			output5 = (short)rxMsg.Parameters[4];
			output6 = (short)rxMsg.Parameters[5];
			output7 = (short)rxMsg.Parameters[6];
			output8 = (short)rxMsg.Parameters[7];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// execute a preset	
		/// </summary>
		/// <param name="preset">preset id</param>
		public void VideoMuxPresetSet(short preset)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 6;
			txMsg.SubFunction = 5;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			// Only the preset id is sent.
			txMsg.AddParameter(preset);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Get current preset	
		/// </summary>
		/// <param name="preset">preset id</param>
		public void VideoMuxPresetGet(ref short preset)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 6;
			txMsg.SubFunction = 6;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			rxMsg.AddParameter(preset);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			preset = (short)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Read level values.	
		/// </summary>
		/// <param name="x">Level x</param>
		/// <param name="y">Level y</param>
		/// <param name="z">Level z</param>
		/// <param name="dq">Level dq</param>
		public void LevelValuesGet(ref short x, ref short y, ref short z, ref short dq)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			// Function 7 groups the level, acceleration, magnetometer and level-firmware reads.
			// None take inputs.
			txMsg.Function = 7;
			txMsg.SubFunction = 1;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			rxMsg.AddParameter(x);
			rxMsg.AddParameter(y);
			rxMsg.AddParameter(z);
			rxMsg.AddParameter(dq);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			// The reply is read in the order x, y, z, dq. dq comes from slot 3 and only this
			// method returns it.
			x = (short)rxMsg.Parameters[0];
			y = (short)rxMsg.Parameters[1];
			z = (short)rxMsg.Parameters[2];
			dq = (short)rxMsg.Parameters[3];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Read acceleration values.	
		/// </summary>
		/// <param name="x">Accelerometer x </param>
		/// <param name="y">Accelerometer y </param>
		/// <param name="z">Accelerometer z </param>
		public void AccelerationValuesGet(ref short x, ref short y, ref short z)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 7;
			txMsg.SubFunction = 2;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			rxMsg.AddParameter(x);
			rxMsg.AddParameter(y);
			rxMsg.AddParameter(z);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			// x, y and z are read from slots 0, 1 and 2.
			x = (short)rxMsg.Parameters[0];
			y = (short)rxMsg.Parameters[1];
			z = (short)rxMsg.Parameters[2];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Read magnetometer values	
		/// </summary>
		/// <param name="x">Magnetometer x</param>
		/// <param name="y">Magnetometer y</param>
		/// <param name="z">Magnetometer z</param>
		public void MagnetometerValuesGet(ref short x, ref short y, ref short z)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 7;
			txMsg.SubFunction = 3;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			rxMsg.AddParameter(x);
			rxMsg.AddParameter(y);
			rxMsg.AddParameter(z);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			x = (short)rxMsg.Parameters[0];
			y = (short)rxMsg.Parameters[1];
			z = (short)rxMsg.Parameters[2];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Read firmware version of cls	
		/// </summary>
		/// <param name="version">firmware version</param>
		public void LevelFirmwareVersionGet(ref string version)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 7;
			txMsg.SubFunction = 4;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			// The version string comes back in slot 0.
			rxMsg.AddParameter(version);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			version = (string)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Request onBoard to send raw data	
		/// </summary>
		/// <param name="cmd_timeout">timeout command, 0 is no timeout</param>
		/// <param name="rx_expected">end </param>
		/// <param name="tx_data">data to send</param>
		/// <param name="rx_data">data received</param>
		public void RawCommandSend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			// Function 19 carries raw traffic. The plain and ASCII variants differ only in
			// SubFunction, 1 or 2, and the strings pass through unchanged on this side.
			txMsg.Function = 19;
			txMsg.SubFunction = 1;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			// Sent in the order cmd_timeout, rx_expected, tx_data. cmd_timeout goes to the
			// controller only. The local wait stays Timeout + 400 whatever value is passed.
			txMsg.AddParameter(cmd_timeout);
			txMsg.AddParameter(rx_expected);
			txMsg.AddParameter(tx_data);
			rxMsg.AddParameter(rx_data);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			rx_data = (string)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Request onBoard to send ascii raw data	
		/// </summary>
		/// <param name="cmd_timeout">timeout command, 0 is no timeout</param>
		/// <param name="rx_expected">end </param>
		/// <param name="tx_data">data to send</param>
		/// <param name="rx_data">data received</param>
		public void RawCommandASCIISend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 19;
			txMsg.SubFunction = 2;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			// Same parameter order as RawCommandSend, so the same rule applies to cmd_timeout and
			// the local wait.
			txMsg.AddParameter(cmd_timeout);
			txMsg.AddParameter(rx_expected);
			txMsg.AddParameter(tx_data);
			rxMsg.AddParameter(rx_data);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			rx_data = (string)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Return the health status	
		/// </summary>
		/// <param name="health">result</param>
		public void HealthGet(ref short health)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			// Function 20 reads health. This call does not update the Health property, which is
			// set only by notifications.
			txMsg.Function = 20;
			txMsg.SubFunction = 1;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			rxMsg.AddParameter(health);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			health = (short)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Start a BITE test	
		/// </summary>
		public void BITExecute()
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			// Function 21 groups the BIT and identity queries. Execute and abort take no
			// parameters.
			txMsg.Function = 21;
			txMsg.SubFunction = 1;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Force the end of a BIT test	
		/// </summary>
		public void BITAbort()
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 21;
			txMsg.SubFunction = 2;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Get the result of the last BIT	
		/// </summary>
		/// <param name="bit_result">Resultat du dernier BIT</param>
		public void BITResult(ref short bit_result)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 21;
			txMsg.SubFunction = 3;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			rxMsg.AddParameter(bit_result);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			// This does not update LastBITResult, which only notifications set.
			bit_result = (short)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Return the last nmea sentence sended	
		/// </summary>
		/// <param name="lastnmea">current nmea sentence</param>
		public void LastNMEAGet(ref string lastnmea)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 21;
			txMsg.SubFunction = 4;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			rxMsg.AddParameter(lastnmea);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			// The sentence comes back in slot 0 as a string.
			lastnmea = (string)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Start a BITE test and returned the result	
		/// </summary>
		/// <param name="bitresult">BIT result</param>
		public void LongBITResult(ref string bitresult)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 21;
			txMsg.SubFunction = 5;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			rxMsg.AddParameter(bitresult);
			// This is the only command here that waits Timeout + 3000 instead of + 400. For
			// example, a Timeout of 1000 allows 4000.
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 3000);
			bitresult = (string)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Return version of the camera	
		/// </summary>
		/// <param name="rx_data">Version string</param>
		public void DeviceVersionGet(ref string rx_data)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 21;
			txMsg.SubFunction = 6;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			rxMsg.AddParameter(rx_data);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			// These string queries do not update SWVersion, HWVersion or the other identity
			// properties. Those change only through notifications.
			rx_data = (string)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Return informations of the camera	
		/// </summary>
		/// <param name="rx_data">Info string</param>
		public void DeviceInfoGet(ref string rx_data)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 21;
			txMsg.SubFunction = 7;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			rxMsg.AddParameter(rx_data);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			rx_data = (string)rxMsg.Parameters[0];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Enter the camera in debug mode	
		/// </summary>
		/// <param name="onoff">0 = on, 1 = off</param>
		/// <param name="type">0 = RS232, 1 = RS485, 2 = I2C</param>
		/// <param name="etx">STX command</param>
		/// <param name="erx">STX response</param>
		public void ExpertModeSet(short onoff, short type, short etx, short erx)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			// Function 22 groups the expert mode and raw data commands.
			txMsg.Function = 22;
			txMsg.SubFunction = 1;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			// Sent in the order onoff, type, etx, erx. ExpertModeGet reads them back in the same
			// order from slots 0 to 3.
			txMsg.AddParameter(onoff);
			txMsg.AddParameter(type);
			txMsg.AddParameter(etx);
			txMsg.AddParameter(erx);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// Get the actual expert mode	
		/// </summary>
		/// <param name="onoff">0 = on, 1 = off</param>
		/// <param name="type">0 = RS232, 1 = RS485, 2 = I2C</param>
		/// <param name="etx">STX command</param>
		/// <param name="erx">STX response</param>
		public void ExpertModeGet(ref short onoff, ref short type, ref short etx, ref short erx)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 22;
			txMsg.SubFunction = 2;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			rxMsg.AddParameter(onoff);
			rxMsg.AddParameter(type);
			rxMsg.AddParameter(etx);
			rxMsg.AddParameter(erx);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			// The four outputs are read from slots 0 to 3 in the order they were added.
			onoff = (short)rxMsg.Parameters[0];
			type = (short)rxMsg.Parameters[1];
			etx = (short)rxMsg.Parameters[2];
			erx = (short)rxMsg.Parameters[3];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}

		/// <summary>
		/// Send data and wait for answer	
		/// </summary>
		/// <param name="counttx">data count</param>
		/// <param name="timeoutrx">data reception timeout</param>
		/// <param name="datatx">data to send</param>
		/// <param name="countrx">data count</param>
		/// <param name="datarx">data received</param>
		public void ExpertDataWrite(short counttx, short timeoutrx, string datatx, ref short countrx, ref string datarx)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 22;
			txMsg.SubFunction = 3;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			// Sent in the order counttx, timeoutrx, datatx. counttx is sent separately from
			// datatx, not derived from it. timeoutrx goes to the controller, and the local wait
			// stays Timeout + 400.
			txMsg.AddParameter(counttx);
			txMsg.AddParameter(timeoutrx);
			txMsg.AddParameter(datatx);
			rxMsg.AddParameter(countrx);
			rxMsg.AddParameter(datarx);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			// The count comes from slot 0 and the data from slot 1, both written before the return
			// code is checked.
			countrx = (short)rxMsg.Parameters[0];
			datarx = (string)rxMsg.Parameters[1];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}



		/// <summary>
		/// read data and wait for answer	
		/// </summary>
		/// <param name="timeoutrx">data reception timeout</param>
		/// <param name="countrx">data count</param>
		/// <param name="datarx">data received</param>
		public void ExpertDataRead(short timeoutrx, ref short countrx, ref string datarx)
		{
			Message txMsg = new Message();
			Message rxMsg = new Message();
			txMsg.Function = 22;
			txMsg.SubFunction = 4;
			txMsg.DeviceType = (byte)Device.TYPE.ONBOARD;
			txMsg.DeviceId = this.Id;
			// Only the reception timeout is sent. The reply has the same layout as
			// ExpertDataWrite: count in slot 0, data in slot 1.
			txMsg.AddParameter(timeoutrx);
			rxMsg.AddParameter(countrx);
			rxMsg.AddParameter(datarx);
			SDK.SendCommand(server.TCPSocket, txMsg, ref rxMsg, server.Timeout + 400);
			countrx = (short)rxMsg.Parameters[0];
			datarx = (string)rxMsg.Parameters[1];
			if (rxMsg.ReturnCode != 0)
			{
				throw new SDKException((short)(rxMsg.ReturnCode + SDKException.S_BASE));
			} 
		}
	}
}
