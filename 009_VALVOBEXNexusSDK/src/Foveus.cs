using System;

#region Foveus

namespace VALVOBEX.Nexus.SDK
{
	/// <summary>
	/// Represents a Foveus device
	/// </summary>
	public class Foveus : Device
	{
		public const string PROPERTY_NAME_SERVER = "Server";

		public const string PROPERTY_NAME_GENERAL_X_OFFSET = "GeneralXOffset";

		public const string PROPERTY_NAME_GENERAL_Y_OFFSET = "GeneralYOffset";

		public const string PROPERTY_NAME_ASSOCIATED_IR_ID = "AssociatedIRId";

		public const string PROPERTY_NAME_WIDE_FOV = "WideFOV";

		public const string PROPERTY_NAME_NARROW_FOV = "NarrowFOV";

		public const string PROPERTY_NAME_CURRENT_FOV = "CurrentFOV";

		public const string PROPERTY_NAME_TEMPERATURE = "Temperature";

		public const string PROPERTY_NAME_HUMIDITY = "Humidity";

		/// <summary>
		/// A $FOVEUS notification carries 13 comma-separated fields, the tag included: indices 0 to
		/// 12. More fields are accepted and ignored; fewer are rejected.
		/// </summary>
		private const Int16 EXPECTED_FIELDS = 13;

		/// <summary>
		/// Server associated with this Foveus
		/// </summary>
		private Server server = null;

		/// <summary>
		/// General X Offset
		/// </summary>
		Int32 generalXOffset = 0;

		/// <summary>
		/// General Y Offset
		/// </summary>
		Int32 generalYOffset = 0;

		/// <summary>
		/// Associated id of VALVOBEX EVO E-65 connected via RS232,
		/// which is internal connected to FOVEUS
		/// </summary>
		Byte associatedIRId = 0;

		/// <summary>
		/// Wide field of view
		/// </summary>
		private Single wideFOV = 0.0F;

		/// <summary>
		/// Narrow field of view
		/// </summary>
		private Single narrowFOV = 0.0F;

		/// <summary>
		/// The currently active FOV.
		/// </summary>
		private Single currentFOV = 0.0F;

		/// <summary>
		/// Temperature of FOVEUS system
		/// </summary>
		Single temperature = 0.0F;

		/// <summary>
		/// Humidity of FOVEUS system
		/// </summary>
		Single humidity = 0.0F;

		/// <summary>
		/// Creates a Foveus associated with the passed in server.
		/// </summary>
		/// <param name="associatedServer"></param>
		public Foveus(Server associatedServer)
		{
			// Every command below sends through this server's TCPSocket and uses its Timeout, so
			// the server must be set before any command is issued.
			this.server = associatedServer;
		}

		/// <summary>
		/// Associated server
		/// </summary>
		public Server Server
		{
			get
			{
				return server;
			}
			private set
			{
				// Each setter raises a change notification only when the value actually differs,
				// so repeating a notification with identical values raises nothing.
				if (server == value)
					return;

				server = value;
				this.OnPropertyChanged(PROPERTY_NAME_SERVER);
			}
		}

        public Int32 GeneralXOffset
        {
            get
            {
                return this.generalXOffset;
            }

            set
            {
                if (this.generalXOffset == value)
                    return;

                this.generalXOffset = value;
                this.OnPropertyChanged(PROPERTY_NAME_GENERAL_X_OFFSET);
            }
        }

        public Int32 GeneralYOffset
        {
            get
            {
                return this.generalYOffset;
            }

            set
            {
                if (this.generalYOffset == value)
                    return;

                this.generalYOffset = value;
                this.OnPropertyChanged(PROPERTY_NAME_GENERAL_Y_OFFSET);
            }
        }

        public Byte AssociatedIRId
        {
            get
            {
                return this.associatedIRId;
            }

            set
            {
                if (this.associatedIRId == value)
                    return;

                this.associatedIRId = value;
                this.OnPropertyChanged(PROPERTY_NAME_ASSOCIATED_IR_ID);
            }
        }

        private Single WideFOV
        {
            get
            {
                return this.wideFOV;
            }

            set
            {
                // Single values are compared exactly, so any difference in the parsed float,
                // however small, counts as a change.
                if (this.wideFOV == value)
                    return;

                this.wideFOV = value;
                this.OnPropertyChanged(PROPERTY_NAME_WIDE_FOV);
            }
        }

        public Single NarrowFOV
        {
            get
            {
                return this.narrowFOV;
            }

            set
            {
                if (this.narrowFOV == value)
                    return;

                this.narrowFOV = value;
                this.OnPropertyChanged(PROPERTY_NAME_NARROW_FOV);
            }
        }

        public Single CurrentFOV
        {
            get
            {
                return this.currentFOV;
            }

            set
            {
                if (this.currentFOV == value)
                    return;

                this.currentFOV = value;
                this.OnPropertyChanged(PROPERTY_NAME_CURRENT_FOV);
            }
        }

        public Single Temperature
        {
            get
            {
                return this.temperature;
            }

            set
            {
                if (this.temperature == value)
                    return;

                this.temperature = value;
                this.OnPropertyChanged(PROPERTY_NAME_TEMPERATURE);
            }
        }

        public Single Humidity
        {
            get
            {
                return this.humidity;
            }

            set
            {
                if (this.humidity == value)
                    return;

                this.humidity = value;
                this.OnPropertyChanged(PROPERTY_NAME_HUMIDITY);
            }
        }

		/// <summary>
		/// Initializes a Foveus from the NMEA notification.
		/// </summary>
		/// <param name="udpNotification">
		/// NMEA notification
		///		$FOVEUS,id,health,bit_result,last_ack,x_off,y_off,ftir_port,wide_fov,narrow_fov,fov,temperature,humidity
		/// </param>
		protected override void InitializeFromUDPNotification(string udpNotification)
		{
			char[] parseToken = { ',' };

			bool deviceChanged;

			Byte id;
            Int16 health;
            Int16 lastBITResult;
            Int32 x, y;
			Byte ftirPort;
            Single wideFOV;
            Single narrowFOV;
            Single fov;
			Single temperature;
            Single humidity;

			// While locked, the notification is dropped entirely and Active keeps whatever value
			// it had before.
			if (this.Locked == true)
				return;

			// Active stays false for the whole update. If parsing throws, it remains false, which
			// marks the device as inactive until a well-formed notification arrives.
			this.Active = false;

			// Break the notification up into it's individual fields
			String[] notificationFields = udpNotification.Split(parseToken);

			// The number 101 is the SDK error code used for any malformed notification, whether it
			// is short or carries the wrong tag.
			if (notificationFields == null)
				throw new SDKException(101);

			// Make sure the expected number of fields are present
			if ((notificationFields.Length < EXPECTED_FIELDS) || (notificationFields[0] != "$FOVEUS"))
				throw new SDKException(101);

			// Each TryParse result is ignored. A field that does not parse leaves its out variable
			// at zero, so an unreadable value is stored as 0 rather than rejecting the
			// notification.
			Byte.TryParse(notificationFields[1], System.Globalization.NumberStyles.Any, SDK.Culture, out id);
			Int16.TryParse(notificationFields[2], System.Globalization.NumberStyles.Any, SDK.Culture, out health);
			Int16.TryParse(notificationFields[3], System.Globalization.NumberStyles.Any, SDK.Culture, out lastBITResult);
			// lastack is index 4
            Int32.TryParse(notificationFields[5], System.Globalization.NumberStyles.Any, SDK.Culture, out x);
            Int32.TryParse(notificationFields[6], System.Globalization.NumberStyles.Any, SDK.Culture, out y);
            Byte.TryParse(notificationFields[7], System.Globalization.NumberStyles.Any, SDK.Culture, out ftirPort);
            // Floats are parsed with SDK.Culture and NumberStyles.Any, so the decimal separator
            // must match that culture's conventions.
            Single.TryParse(notificationFields[8], System.Globalization.NumberStyles.Any, SDK.Culture, out wideFOV);
            Single.TryParse(notificationFields[9], System.Globalization.NumberStyles.Any, SDK.Culture, out narrowFOV);
            Single.TryParse(notificationFields[10], System.Globalization.NumberStyles.Any, SDK.Culture, out fov);
			Single.TryParse(notificationFields[11], System.Globalization.NumberStyles.Any, SDK.Culture, out temperature);
            Single.TryParse(notificationFields[12], System.Globalization.NumberStyles.Any, SDK.Culture, out humidity);

            // Determine if this device changed
			deviceChanged = ((this.Id != id) ||
							(this.Health != health) ||
							(this.LastBITResult != lastBITResult) ||
							(this.GeneralXOffset != x) ||
							(this.GeneralYOffset != y) ||
							(this.AssociatedIRId != ftirPort) ||
							(this.WideFOV != wideFOV) ||
							(this.NarrowFOV != narrowFOV) ||
							(this.CurrentFOV != fov) ||
							(this.Temperature != temperature) ||
							(this.Humidity != humidity));

            // Initialize the fields
			this.Id = id;

			this.Health = health;
			this.LastBITResult = lastBITResult;

			this.GeneralXOffset = x;
			this.GeneralYOffset = y;
			this.AssociatedIRId = ftirPort;

			this.WideFOV = wideFOV;
            this.NarrowFOV = narrowFOV;
			this.CurrentFOV = fov;
			this.Temperature = temperature;
            this.Humidity = humidity;

            // Notify our listeners (if required)
			if (deviceChanged == true)
				this.OnDeviceChanged();

			// Active is set back to true only after a complete, successful update.
			this.Active = true;
		}

		/// <summary>
		/// Configures digital zoom parameters.
		/// </summary>
		/// <param name="source">
		/// Video source:
		/// 0 Visual video
		///	1 IR Video
		///	2 Merged video
		/// </param>
		/// <param name="percent">
		///	Zoom % valid range is 100% to 1000%
		///	applies to visual color video,
		///	native IR video and merged IR video.
		///	Each video stream maintains its own
		///	zoom and offset values negative
		///	values less than -1000 frame default value
		/// </param>
		public void DigitalZoomSet(Int16 source,
									 Int16 percent)
		{
			// Every command uses the same pattern: Function and SubFunction select the operation,
			// DeviceType 0x0F addresses this kind of unit, and DeviceId is the id taken from the
			// latest notification.
			Message sendMessage = new Message();
			Message receivedMessage = new Message();

			sendMessage.Function = 0x01;
			sendMessage.SubFunction = 0x01;
			sendMessage.DeviceType = 0x0F;
			sendMessage.DeviceId = this.Id;

			// Parameters are added in the order the device expects: source first, then percent.
			// Both are sent as Int16.
			sendMessage.AddParameter(source);
			sendMessage.AddParameter(percent);

			// The reply wait is the server timeout plus 400. Commands that take longer on the
			// device need a larger margin.
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref receivedMessage, this.server.Timeout + 400);

			// A non-zero device return code is mapped into the SDK error range by adding 600; for
			// example, return code 5 is raised as SDKException 605.
			if (receivedMessage.ReturnCode != 0)
				throw new SDKException((Int16)(receivedMessage.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Configures video window parameters.
		/// </summary>
		/// <param name="source">
		/// Video source:
		///		0 Visual - physical 1920x1080
		///		1 IR - physical 648x480
		///		2 Merged - 1080x810
		/// </param>
        /// <param name="x_offset">
        /// Default value: ZERO
        /// Maximum when WindowSize is in the range: 100% to 134%; 646 - WindowWidth
        /// Maximum when WindowSize is in the range: 135% to 165%; 964 - WindowWidth
        /// Minimum: ZERO. Default convered below.
        /// 
        /// Visual:
        /// Maximum: 1920 - WindowWidth
        /// Minimum: ZERO
        /// Default convered above.
        /// 
        /// IR:
        /// Maximum: 648 - WindowWidth
        /// Minimum: ZERO
        /// Default convered above.
        /// </param>
        /// <param name="y_offset">
        /// Default value: ZERO
        /// Minimum: ZERO. Default convered above.
        /// 
        /// Visual:
        /// Maximum: 1080 - WindowHeight
        /// Minimum: ZERO
        /// </param>
		public void VideoWindowOffsetSet(Int16 source,
										   Int16 x_offset,
										   Int16 y_offset)
		{
			Message sendMessage = new Message();
			Message receivedMessage = new Message();

			sendMessage.Function = 0x01;
			sendMessage.SubFunction = 0x03;
			sendMessage.DeviceType = 0x0F;
			sendMessage.DeviceId = this.Id;

			// The order is source, x offset, y offset. The valid maximums depend on the source and
			// on the current window size, and they are not checked here.
			sendMessage.AddParameter(source);
			sendMessage.AddParameter(x_offset);
			sendMessage.AddParameter(y_offset);

			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref receivedMessage, this.server.Timeout + 400);

			if (receivedMessage.ReturnCode != 0)
				throw new SDKException((Int16)(receivedMessage.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Configures video output to either
		/// VISUAL or IR Video.
		/// </summary>
		/// <param name="source">
		/// Video stream source
		///		0 Visual video
		///		1 IR Video
		/// </param>
		public void AnalogOutputSet(Int16 source)
		{
			Message sendMessage = new Message();
			Message receivedMessage = new Message();

			sendMessage.Function = 0x02;
			sendMessage.SubFunction = 0x01;
			sendMessage.DeviceType = 0x0F;
			sendMessage.DeviceId = this.Id;

			// Only 0 (visual) and 1 (IR) are documented for the analog output. The merged source
			// is not listed for this command.
			sendMessage.AddParameter(source);

			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref receivedMessage, this.server.Timeout + 400);

			if (receivedMessage.ReturnCode != 0)
				throw new SDKException((Int16)(receivedMessage.ReturnCode + SDKException.S_BASE));
		}

        /// <summary>
        /// Gets current analog output 
        /// </summary>
        /// <param name="source">returned value
        /// 0 Visual video
        /// 1 IR Video
        /// 57345 Invalid
        /// </param>
        public void AnalogOutputGet(ref Int16 source)
        {
            Message sendMessage = new Message();
            Message receivedMessage = new Message();

            sendMessage.Function = 0x02;
            sendMessage.SubFunction = 0x02;
            sendMessage.DeviceType = 0x0F;
            sendMessage.DeviceId = this.Id;

            // The reply parameter is seeded with the caller's value before sending, so the reply
            // message has a slot of the expected type to fill.
            receivedMessage.AddParameter(source);

            SDK.SendCommand(this.server.TCPSocket, sendMessage, ref receivedMessage, this.server.Timeout + 400);

            // The ref argument is overwritten from the reply before the return code is checked.
            // The caller's variable therefore changes even when the exception below is then
            // thrown.
            source = (Int16)receivedMessage.Parameters[0];

            if (receivedMessage.ReturnCode != 0)
                throw new SDKException((Int16)(receivedMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This function performs manual Flat Field Correction (FFC) of the core
        /// function. The raw (AGC) frame is not mapped in color, and is not compensated
        /// for extreme cold or hot conditions. The method allows for optimizing the AGC
        /// filter response.
        /// </summary>
        /// <param name="ffc">
        /// Normal = 0x00;
        /// Shutter =0x01;
        /// </param>
        public void FlatFieldCorrection(Int16 ffc)
        {
            Message sendMessage = new Message();
            Message receivedMessage = new Message();

            sendMessage.Function = 0x03;
            sendMessage.SubFunction = 0x01;
            sendMessage.DeviceType = 0x0F;
            sendMessage.DeviceId = this.Id;

            // The ffc parameter selects normal (0x00) or shutter (0x01) correction.
            sendMessage.AddParameter(ffc);

            SDK.SendCommand(this.server.TCPSocket, sendMessage, ref receivedMessage, this.server.Timeout + 400);

            if (receivedMessage.ReturnCode != 0)
                throw new SDKException((Int16)(receivedMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This function configures the state of IR source heating
        /// </summary>
        /// <param name="state">
        /// Normal = 0x00;
        /// Heat = 0x01;
        /// Cool = 0x02;
        /// </param>
        public void HeatingStateSet(Int16 state)
        {
            Message sendMessage = new Message();
            Message receivedMessage = new Message();

            sendMessage.Function = 0x04;
            sendMessage.SubFunction = 0x01;
            sendMessage.DeviceType = 0x0F;
            sendMessage.DeviceId = this.Id;

            // The state parameter selects normal (0x00), heat (0x01) or cool (0x02). It shares
            // function 0x04 with the temperature query, which uses sub-function 0x02.
            sendMessage.AddParameter(state);

            SDK.SendCommand(this.server.TCPSocket, sendMessage, ref receivedMessage, this.server.Timeout + 400);

            if (receivedMessage.ReturnCode != 0)
                throw new SDKException((Int16)(receivedMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This function reports temperature of FOVEUS unit
        /// </summary>
        /// <param name="temperatue">
        /// Returned value = XX ï¿½C
        /// </param>
        public void TemperatureGet(ref Int16 temperatue)
        {
            Message sendMessage = new Message();
            Message receivedMessage = new Message();

            sendMessage.Function = 0x04;
            sendMessage.SubFunction = 0x02;
            sendMessage.DeviceType = 0x0F;
            sendMessage.DeviceId = this.Id;

            // The temperature is returned as a whole Int16, with no fractional part. The
            // notification field for temperature is a Single instead.
            receivedMessage.AddParameter(temperatue);

            SDK.SendCommand(this.server.TCPSocket, sendMessage, ref receivedMessage, this.server.Timeout + 400);

            temperatue = (Int16)receivedMessage.Parameters[0];

            if (receivedMessage.ReturnCode != 0)
                throw new SDKException((Int16)(receivedMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This function configures the IR lens focus for the IR Camera.
        /// </summary>
        /// <param name="percent">
        /// Valid range is 0 â€“ 100%; default value is 50%
        /// Note: For parked lens set percent = 0
        /// </param>
        public void FocusPercentSet(Int16 percent)
        {
            Message sendMessage = new Message();
            Message receivedMessage = new Message();

            sendMessage.Function = 0x05;
            sendMessage.SubFunction = 0x01;
            sendMessage.DeviceType = 0x0F;
            sendMessage.DeviceId = this.Id;

            // A value of 0 parks the lens, while 50 is the documented default.
            sendMessage.AddParameter(percent);

            SDK.SendCommand(this.server.TCPSocket, sendMessage, ref receivedMessage, this.server.Timeout + 400);

            if (receivedMessage.ReturnCode != 0)
                throw new SDKException((Int16)(receivedMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets the current focus percent
        /// </summary>
        /// <param name="percent">current focus percent</param>
        public void FocusPercentGet(ref Int16 percent)
        {
            Message sendMessage = new Message();
            Message receivedMessage = new Message();

            sendMessage.Function = 0x05;
            sendMessage.SubFunction = 0x02;
            sendMessage.DeviceType = 0x0F;
            sendMessage.DeviceId = this.Id;

            // The reply parameter is seeded and then read back before the return code is checked,
            // in the same way as the other get commands.
            receivedMessage.AddParameter(percent);

            SDK.SendCommand(this.server.TCPSocket, sendMessage, ref receivedMessage, this.server.Timeout + 400);

            percent = (Int16)receivedMessage.Parameters[0];

            if (receivedMessage.ReturnCode != 0)
                throw new SDKException((Int16)(receivedMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This function configures the Picture-In-Picture (PIP) position
        /// .
        /// </summary>
        /// <param name="xoffset">
        /// Valid range = from -1920 + (648 * 1.50); Default value is 0
        /// Note: defined at scale where 100% = 480 high image. X-Offset is horizontal position of the upper left corner.
        /// </param>
        /// <param name="yoffset">
        /// Valid range = from -1080 + (480 * 1.50); default value is 0
        /// Note: X-axis position measured from the top left corner of the active visible video.
        ///Defined at scale where 100% = 480. # lines of IR video
        /// </param>
        public void MergeOffsetSet(Int16 xoffset, Int16 yoffset)
        {
            Message sendMessage = new Message();
            Message receivedMessage = new Message();

            sendMessage.Function = 0x06;
            sendMessage.SubFunction = 0x01;
            sendMessage.DeviceType = 0x0F;
            sendMessage.DeviceId = this.Id;

            // Merge offsets may be negative. The documented ranges are expressed at a scale where
            // 100% equals 480 IR lines.
            sendMessage.AddParameter(xoffset);
            sendMessage.AddParameter(yoffset);

            SDK.SendCommand(this.server.TCPSocket, sendMessage, ref receivedMessage, this.server.Timeout + 400);

            if (receivedMessage.ReturnCode != 0)
                throw new SDKException((Int16)(receivedMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets the health of FOVEUS
        /// </summary>
        /// <param name="health">Current health. Sum of:
        ///	0x0000 OK
        ///	0x4000 SW Fault
        ///	0x8000 HW Fault</param>
        public void HealthGet(ref Int16 health)
		{
			Message sendMessage = new Message();
			Message receivedMessage = new Message();

			sendMessage.Function = 0x14;
			sendMessage.SubFunction = 0x01;
			sendMessage.DeviceType = 0x0F;
			sendMessage.DeviceId = this.Id;

			// The health value is a sum of flags: 0x4000 for a software fault and 0x8000 for a
			// hardware fault. Either flag makes the value non-zero.
			receivedMessage.AddParameter(health);

			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref receivedMessage, this.server.Timeout + 400);

			health = (Int16)receivedMessage.Parameters[0];

			if (receivedMessage.ReturnCode != 0)
				throw new SDKException((Int16)(receivedMessage.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Executes the BIT immediately. Results are provided via unsolicited health messages.
		/// </summary>
		public void BITExecute()
		{
			Message sendMessage = new Message();
			Message receivedMessage = new Message();

			// Function 0x15 groups the BIT, diagnostic and version queries, and the sub-function
			// selects among them. This command carries no parameters.
			sendMessage.Function = 0x15;
			sendMessage.SubFunction = 0x01;
			sendMessage.DeviceType = 0x0F;
			sendMessage.DeviceId = this.Id;

			// Completion of the command does not mean the BIT has finished. Its results arrive
			// later through health notifications.
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref receivedMessage, this.server.Timeout + 400);

			if (receivedMessage.ReturnCode != 0)
				throw new SDKException((Int16)(receivedMessage.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Aborts an in-progress BIT
		/// </summary>
		public void BITAbort()
		{
			Message sendMessage = new Message();
			Message receivedMessage = new Message();

			sendMessage.Function = 0x15;
			sendMessage.SubFunction = 0x02;
			sendMessage.DeviceType = 0x0F;
			sendMessage.DeviceId = this.Id;

			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref receivedMessage, this.server.Timeout + 400);

			if (receivedMessage.ReturnCode != 0)
				throw new SDKException((Int16)(receivedMessage.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Gets the health success code from FOVEUS
		/// </summary>
		/// <param name="bit_result">BIT Result.Sum of:
		///	0x0000 OK
		///	0x4000 SW Fault
		///	0x8000 HW Fault</param>
		public void BITResult(ref Int16 bit_result)
		{
			Message sendMessage = new Message();
			Message receivedMessage = new Message();

			sendMessage.Function = 0x15;
			sendMessage.SubFunction = 0x03;
			sendMessage.DeviceType = 0x0F;
			sendMessage.DeviceId = this.Id;

			// The BIT result uses the same flag sum as the health value.
			receivedMessage.AddParameter(bit_result);

			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref receivedMessage, this.server.Timeout + 400);

			bit_result = (Int16)receivedMessage.Parameters[0];

			if (receivedMessage.ReturnCode != 0)
				throw new SDKException((Int16)(receivedMessage.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Gets the most recently sensed FOVEUS raw Global Position. This
		/// data can be distributed upon request to enable external "track" mode.
		/// </summary>
		/// <param name="lastnmea">Data describing the data requested.</param>
		public void LastNMEAGet(ref String lastnmea)
		{
			Message sendMessage = new Message();
			Message receivedMessage = new Message();

			sendMessage.Function = 0x15;
			sendMessage.SubFunction = 0x04;
			sendMessage.DeviceType = 0x0F;
			sendMessage.DeviceId = this.Id;

			// The seeded parameter is a String, so Parameters[0] is cast back to String.
			receivedMessage.AddParameter(lastnmea);

			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref receivedMessage, this.server.Timeout + 400);

			lastnmea = (String)receivedMessage.Parameters[0];

			if (receivedMessage.ReturnCode != 0)
				throw new SDKException((Int16)(receivedMessage.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Gets the long BIT message
		/// </summary>
		/// <param name="bitresult">Data describing the data requested.</param>
		public void LongBITResult(ref String bitresult)
		{
			Message sendMessage = new Message();
			Message receivedMessage = new Message();

			sendMessage.Function = 0x15;
			sendMessage.SubFunction = 0x05;
			sendMessage.DeviceType = 0x0F;
			sendMessage.DeviceId = this.Id;

			receivedMessage.AddParameter(bitresult);

			// The long BIT reply gets the server timeout plus 3000 instead of plus 400, which
			// allows for the longer response.
			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref receivedMessage, this.server.Timeout + 3000);

			bitresult = (String)receivedMessage.Parameters[0];

			if (receivedMessage.ReturnCode != 0)
				throw new SDKException((Int16)(receivedMessage.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Gets the version information for the device.
		/// </summary>
		/// <param name="rx_data">Data describing the data requested.</param>
		public void DeviceVersionGet(ref String rx_data)
		{
			Message sendMessage = new Message();
			Message receivedMessage = new Message();

			sendMessage.Function = 0x15;
			sendMessage.SubFunction = 0x06;
			sendMessage.DeviceType = 0x0F;
			sendMessage.DeviceId = this.Id;

			// The version and info queries differ only in sub-function (0x06 versus 0x07). Both
			// return a single String parameter.
			receivedMessage.AddParameter(rx_data);

			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref receivedMessage, this.server.Timeout + 400);

			rx_data = (String)receivedMessage.Parameters[0];

			if (receivedMessage.ReturnCode != 0)
				throw new SDKException((Int16)(receivedMessage.ReturnCode + SDKException.S_BASE));
		}

		/// <summary>
		/// Gets the device information for the device.
		/// </summary>
		/// <param name="rx_data">Data describing the data requested.</param>
		public void DeviceInfoGet(ref String rx_data)
		{
			Message sendMessage = new Message();
			Message receivedMessage = new Message();

			sendMessage.Function = 0x15;
			sendMessage.SubFunction = 0x07;
			sendMessage.DeviceType = 0x0F;
			sendMessage.DeviceId = this.Id;

			receivedMessage.AddParameter(rx_data);

			SDK.SendCommand(this.server.TCPSocket, sendMessage, ref receivedMessage, this.server.Timeout + 400);

			rx_data = (String)receivedMessage.Parameters[0];

			if (receivedMessage.ReturnCode != 0)
				throw new SDKException((Int16)(receivedMessage.ReturnCode + SDKException.S_BASE));
		}
	}
}
#endregion
