#region Usings
using System;
using System.Globalization;
using System.Net.Sockets;
using System.Threading;
#endregion

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// Class defining a clNexus Events, Keys and Analog I/O Sensor
    /// </summary>
    public class IOSensor: Device
    {
        #region Public constants

        /// <summary>
        /// Server property name
        /// </summary>
        public const string PROPERTY_NAME_SERVER = "Server";

        /// <summary>
        /// Channels property name
        /// </summary>
        public const string PROPERTY_NAME_CHANNELS = "Channels";

        /// <summary>
        /// Expected number of fields on notification for this device type
        /// </summary>
        private const short EXPECTED_FIELDS = 6;

        /// <summary>
        /// Offset added to a device return code to build the exception code
        /// </summary>
        private const short ERROR_CODE_OFFSET = 600;

        /// <summary>
        /// Extra timeout for regular commands
        /// </summary>
        private const int COMMAND_EXTRA_TIMEOUT = 400;

        /// <summary>
        /// Extra timeout for the settings set command
        /// </summary>
        private const int SETTINGS_EXTRA_TIMEOUT = 1000;

        /// <summary>
        /// Extra timeout for the long BIT result command
        /// </summary>
        private const int BIT_RESULT_EXTRA_TIMEOUT = 3000;

        #endregion
        #region Private fields

        /// <summary>
        /// IO Sensor Channels
        /// </summary>
        private IOSensorChannel[] channels;

        /// <summary>
        /// Number of IO Sensor Channels
        /// </summary>
        private byte numberOfChannels;

        /// <summary>
        /// Server associated with this IO Sensor
        /// </summary>
        private Server server;

        #endregion
        #region Public Events

        /// <summary>
        /// Event signaling an alarm was received
        /// </summary>
        public event AlarmReceivedEventHandler AlarmReceived;

        #endregion
        #region Constructor

        /// <summary>
        /// Constructor
        /// </summary>
        /// <param name="associatedServer">Associated Server to this IO Sensor</param>
        public IOSensor(Server associatedServer)
        {
            // Register the server
            server = associatedServer;

            // Bind events
            server.AlarmUDPNotificationReceived += new AlarmReceivedEventHandler(this.Server_AlarmUDPNotificationReceived);

            // Channels don't have any indexes yet
            numberOfChannels = 0;
            channels = null;
        }

        #endregion
        #region Public Properties

        /// <summary>
        /// Server associated with this IO Sensor
        /// </summary>
        public Server Server
        {
            get { return server; }
            private set
            {
                // Reference equality is enough here, and assigning the same server raises no
                // change notification.
                if (object.ReferenceEquals(server, value))
                {
                    return;
                }

                server = value;

                OnPropertyChanged(PROPERTY_NAME_SERVER);
            }
        }

        /// <summary>
        /// IO Sensor Channels
        /// </summary>
        public IOSensorChannel[] Channels
        {
            get
            {
                // This locks on the instance, the same monitor InitializeFromUDPNotification holds
                // while resizing and filling the array. The returned array is still the live one,
                // not a copy.
                lock (this)
                {
                    return channels;
                }
            }
            set
            {
                // Reference comparison only, so a different array with equal contents still raises
                // PropertyChanged.
                if (channels == value)
                {
                    return;
                }

                channels = value;

                OnPropertyChanged(PROPERTY_NAME_CHANNELS);
            }
        }

        #endregion
        #region Override methods

        /// <summary>
        /// Initializes the IO Sensor from a UDP notification string
        /// </summary>
        /// <param name="udpNotification">UDP notification</param>
        protected override void InitializeFromUDPNotification(string udpNotification)
        {
            char[] fields = { ',' };
            byte newId = 0;
            short newHealth = 0;
            short newLastBITResult = 0;
            byte newNumberOfChannels = 0;

            // While the device is locked, notifications are ignored completely, so Active, the
            // fields and the channels keep their last values.
            if (Locked)
            {
                return;
            }

            // Set the device to inactive
            Active = false;

            // Split the UDP notification
            string[] description = udpNotification.Split(fields);

            // Check the contents
            if (description == null)
            {
                throw new SDKException(101);
            }
            // Field layout is: 0 is the "$IO" tag, 1 is the id, 2 is health, 3 is the last BIT
            // result, 4 is not read here, and 5 is the channel count. Six fields is the minimum
            // even for a unit with no channels. A wrong tag or a shorter notification throws
            // before any state is touched, except that Active has already been set to false.
            if (description.Length < EXPECTED_FIELDS || description[0] != "$IO")
            {
                throw new SDKException(101);
            }

            // Attempt to parse the device identification
            Byte.TryParse(description[1], NumberStyles.Any, SDK.Culture, out newId);

            // Attempt to parse I/O sensor health
            Int16.TryParse(description[2], NumberStyles.Any, SDK.Culture, out newHealth);

            // Attempt to parse the last BIT result
            Int16.TryParse(description[3], NumberStyles.Any, SDK.Culture, out newLastBITResult);

            // Attempt to parse the number of channels
            Byte.TryParse(description[5], NumberStyles.Any, SDK.Culture, out newNumberOfChannels);

            // Update our information
            bool changed = (Id != newId || Health != newHealth || LastBITResult != newLastBITResult || numberOfChannels != newNumberOfChannels);
            Id = newId;
            Health = newHealth;
            LastBITResult = newLastBITResult;
            numberOfChannels = newNumberOfChannels;

            // Lock for access to channel array
            lock (this)
            {
                // Check if we need to redimensionate the channel array
                RedimensionateChannels();

                // This device does have channels?
                if (Channels != null)
                {
                    // Parse channels states description
                    int channelId = 0;
                    byte enabled = 0;
                    byte type = 0;
                    byte status = 0;
                    for (int i = 0; i < Channels.Length; ++i)
                    {
                        // Channel i takes fields 6+5i to 10+5i (id, enabled, type, status, name),
                        // so the loop stops as soon as the name field of the next entry is
                        // missing. For example, with 2 channels the second entry needs index 15,
                        // so the notification must have at least 16 fields; a shorter one updates
                        // only the first channel and leaves the rest as they were.
                        if (10 + (5 * i) >= description.Length)
                        {
                            break;
                        }

                        // Read channel description
                        Int32.TryParse(description[6 + (5 * i)], NumberStyles.Any, SDK.Culture, out channelId);
                        Byte.TryParse(description[7 + (5 * i)], NumberStyles.Any, SDK.Culture, out enabled);
                        Byte.TryParse(description[8 + (5 * i)], NumberStyles.Any, SDK.Culture, out type);
                        Byte.TryParse(description[9 + (5 * i)], NumberStyles.Any, SDK.Culture, out status);

                        // Check if this channel exists
                        if (channelId >= 0 && channelId < Channels.Length)
                        {
                            // Create a new channel if necessary
                            if (Channels[channelId] == null)
                            {
                                Channels[channelId] = new IOSensorChannel();
                            }

                            // Check if there is a change on a channel's state
                            changed = changed || Channels[channelId].Enabled != (enabled != 0) || Channels[channelId].Type != type ||
                                      Channels[channelId].Status != (status != 0) || Channels[channelId].Name != description[10 + (5 * i)];

                            // Update channel state
                            Channels[channelId].Id = (byte)channelId;
                            Channels[channelId].Enabled = enabled != 0;
                            Channels[channelId].Type = type;
                            Channels[channelId].Status = status != 0;
                            Channels[channelId].Name = description[10 + (5 * i)];
                        }
                    }
                }
            }

            // Notify changed state
            if (changed)
            {
                // DeviceChanged is raised outside the channel lock, so handlers can read Channels
                // without waiting on the parser.
                OnDeviceChanged();
            }

            // Set the device as active
            Active = true;
        }

        #endregion
        #region Public Commands

        /// <summary>
        /// Sends a command to IOSensor, to obtain the latest I/O sensor state
        /// </summary>
        /// <param name="state">State from all the ports and IOs</param>
        public void StateGet(ref short state)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_APERIODIC;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_APERIODIC_STATE_GET;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            rx.AddParameter(state);
            // The reply must carry a short in its first parameter slot. The placeholder added
            // above sets up that slot before the call. Every command uses server.Timeout plus 400
            // ms; for example, a 2000 ms server timeout gives 2400 ms.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);
            // The output is read from the reply before the return code is checked, so it is
            // already updated when the exception below is thrown.
            state = (short)rx.Parameters[0];

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                // Device return codes are shifted into this device's exception range. For example,
                // return code 5 becomes SDKException 605. The cast to short wraps for return codes
                // above 32167.
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Sends a command to IOSensor, to acknowledge both I/O sensor ports and overall system health error states
        /// as represented by the RED LED.
        /// 0x0700 DEBUG_FLT_LED Port Errors
        /// 0x4000 DEBUG_ERR_LED System Errors
        /// </summary>
        /// <param name="input">Mask represents which errors to acknowledge, if a particular mask is set, the corresponding error will be acknowledged.</param>
        public void AcknowledgeSend(short input)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_APERIODIC;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_APERIODIC_ACK_SEND;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(input);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Sends a command to IOSensor, to perform a reset of the specified I/O port
        /// </summary>
        /// <param name="input">Which I/O port to reset</param>
        public void ResetSend(short input)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_APERIODIC;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_APERIODIC_RST_SEND;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(input);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to force the IO sensor state machine into MONITOR state.
        /// This method applies to serial ports configured as SERIAL_SENSOR_TYPE_HIGH_Z only, and when the required condition is met.
        /// Access token required.
        /// </summary>
        /// <param name="input">Port number to trigger action on.</param>
        public void TriggerActionSend(short input)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_APERIODIC;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_APERIODIC_TRIGGER_ACTION_SEND;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(input);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Sends a command to IOSensor, to obtain the state of the specified port
        /// </summary>
        /// <param name="port">I/O sensor port</param>
        /// <param name="state">Port state where each bit contains the state of an I/O</param>
        public void PortStateGet(short port, ref short state)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_APERIODIC;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_APERIODIC_PORT_STATE_GET;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(port);
            rx.AddParameter(state);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);
            state = (short)rx.Parameters[0];

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to set the specified port's digital output bits using the supplied binary mask.
        /// </summary>
        /// <param name="port">I/O sensor port</param>
        /// <param name="state">Port state where each bit specifies which of the port's 8-IOs to assert (1-bit) or clear (0-bit)</param>
        public void PortStateSet(short port, short state)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_CONTROL;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_CONTROL_PORT_STATE_SET;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(port);
            tx.AddParameter(state);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);

            // Parse return code - only if SDK didn't throw exception first
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to assert or clear the specified digital output bit within the specified port.
        /// </summary>
        /// <param name="port">I/O sensor port</param>
        /// <param name="output">I/O # within the port's 8 IOs</param>
        /// <param name="state">If 0x00, clears output. Else (any nonzero value), asserts output.</param>
        public void OutputStateSet(short port, short output, short state)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_CONTROL;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_CONTROL_OUTPUT_STATE_SET;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(port);
            tx.AddParameter(output);
            tx.AddParameter(state);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to retrieve the state of the port's output bit selected.
        /// </summary>
        /// <param name="port">I/O sensor port</param>
        /// <param name="output">I/O # within the port's 8 IOs</param>
        /// <param name="state">0x00 = cleared, non-zero value = asserted.</param>
        public void OutputStateGet(short port, short output, ref short state)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_CONTROL;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_CONTROL_OUTPUT_STATE_GET;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(port);
            tx.AddParameter(output);
            rx.AddParameter(state);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);
            state = (short)rx.Parameters[0];

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to enable or disable the port's overall system health error state using the supplied binary mask.
        /// </summary>
        /// <param name="io">I/O # within the port's 8 IOs</param>
        /// <param name="status">0x0000 = error reporting disabled, 0x8000 = error reporting enabled</param>
        public void AlarmStatusSet(short io, short status)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_CONTROL;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_CONTROL_ALARM_STATUS_SET;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(io);
            tx.AddParameter(status);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to retrieve the specified output bit port's error reporting status.
        /// </summary>
        /// <param name="io">I/O # within the port's 8 IOs</param>
        /// <param name="status">0x0000 = error reporting disabled, 0x8000 = error reporting enabled</param>
        public void AlarmStatusGet(short io, ref short status)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_CONTROL;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_CONTROL_ALARM_STATUS_GET;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(io);
            rx.AddParameter(status);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);
            status = (short)rx.Parameters[0];

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to enable this port to reset the specified digital output bit to its "power on" state or 
        /// disable the port from resetting the output bit until the duration (in milliseconds) has expired.
        /// </summary>
        /// <param name="io">I/O # within the port's 8 IOs</param>
        /// <param name="resetinterval">Interval period in milliseconds (0x0000=reset disabled, else enabled)</param>
        public void OutputResetIntervalSet(short io, short resetinterval)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_CONTROL;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_CONTROL_OUPUT_RESET;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(io);
            tx.AddParameter(resetinterval);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to retrieve the specified output port's reset interval.
        /// </summary>
        /// <param name="io">I/O # within the port's 8 IOs</param>
        /// <param name="resetinterval">Interval period in milliseconds (0x0000=reset disabled, else enabled)</param>
        public void OutputResetIntervalGet(short io, ref short resetinterval)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_CONTROL;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_CONTROL_OUPUT_RESET_GET;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(io);
            rx.AddParameter(resetinterval);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);
            resetinterval = (short)rx.Parameters[0];

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to set the specified output bit to its "power on" state.
        /// </summary>
        /// <param name="io">I/O # within the port's 8 IOs</param>
        public void OutputDefaultsSet(short io)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_CONTROL;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_CONTROL_OUPUT_DEFAULT;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(io);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to set the specified output bit to its last set state
        /// </summary>
        /// <param name="io">I/O # within the port's 8 IOs</param>
        public void OutputDefaultsRestore(short io)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_CONTROL;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_CONTROL_OUPUT_DEFAULT_RESTORE;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(io);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to set the device configuration type for the specified port.
        /// </summary>
        /// <param name="port">I/O sensor port</param>
        /// <param name="configuration">(0) serial string sensor with CTS line control rising edge asserted change, (1) serial string sensor with CTS line control falling edge asserted change, (2) serial string sensor with CTS raw value control, (3) ethernet string sensor (UXDP, TCP),  (4) binary switch - closure contact monitoring, (5) PLS 420 and PLS 840 locate units (special case), (6) proximity detector (special case), (7) Tigre receiver (special case)</param>
        public void PortConfigurationSet(short port, short configuration)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_CONFIG;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_CONFIG_PORT_CONFIG_SET;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(port);
            tx.AddParameter(configuration);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to get the device configuration type for the specified port.
        /// </summary>
        /// <param name="port">I/O sensor port</param>
        /// <param name="configuration">(0) serial string sensor with CTS line control rising edge asserted change, (1) serial string sensor with CTS line control falling edge asserted change, (2) serial string sensor with CTS raw value control, (3) ethernet string sensor (UXDP, TCP),  (4) binary switch - closure contact monitoring, (5) PLS 420 and PLS 840 locate units (special case), (6) proximity detector (special case), (7) Tigre receiver (special case)</param>
        public void PortConfigurationGet(short port, ref short configuration)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_CONFIG;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_CONFIG_PORT_CONFIG_GET;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(port);
            rx.AddParameter(configuration);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);
            configuration = (short)rx.Parameters[0];

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to set the I/O configuration for the specified port's I/O.
        /// </summary>
        /// <param name="port">I/O sensor port</param>
        /// <param name="io">I/O # within the port's 8 IOs</param>
        /// <param name="configuration">Bit (0) 0x01 assert error LED on I/O state change, Bit (1-3) 0xFE Reserved, Bit (4) 0x10 Invert output bit, Bit (5-6) 0x60 I/O type (00) false, (01) input, (10) output, (11) both, Bit 7 0x80 Disable/Enable I/O</param>
        public void IOConfigurationSet(short port, short io, short configuration)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_CONFIG;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_CONFIG_IO_CONFIG_SET;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(port);
            tx.AddParameter(io);
            tx.AddParameter(configuration);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to get the I/O configuration for the specified port's I/O.
        /// </summary>
        /// <param name="port">I/O sensor port</param>
        /// <param name="io">I/O # within the port's 8 IOs</param>
        /// <param name="configuration">Bit (0) 0x01 assert error LED on I/O state change, Bit (1-3) 0xFE Reserved, Bit (4) 0x10 Invert output bit, Bit (5-6) 0x60 I/O type (00) false, (01) input, (10) output, (11) both, Bit 7 0x80 Disable/Enable I/O</param>
        public void IOConfigurationGet(short port, short io, ref short configuration)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_CONFIG;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_CONFIG_IO_CONFIG_GET;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(port);
            tx.AddParameter(io);
            rx.AddParameter(configuration);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);
            configuration = (short)rx.Parameters[0];

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to set the I/O configuration for the specified address.
        /// </summary>
        /// <param name="addresshi">I/O configuration address [MSW]</param>
        /// <param name="addresslo">I/O configuration address [LSW]</param>
        /// <param name="datahi">I/O configuration data [MSW]</param>
        /// <param name="datalo">I/O configuration data [LSW]</param>
        public void IOConfigurationRegisterSet(short addresshi, short addresslo, short datahi, short datalo)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_CONFIG;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_CONFIG_REG_SET;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(addresshi);
            tx.AddParameter(addresslo);
            tx.AddParameter(datahi);
            tx.AddParameter(datalo);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to get the I/O configuration for the specified address.
        /// </summary>
        /// <param name="addresshi">I/O configuration address [MSW]</param>
        /// <param name="addresslo">I/O configuration address [LSW]</param>
        /// <param name="datahi">I/O configuration data [MSW]</param>
        /// <param name="datalo">I/O configuration data [LSW]</param>
        public void IOConfigurationRegisterGet(short addresshi, short addresslo, ref short datahi, ref short datalo)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_CONFIG;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_CONFIG_REG_GET;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(addresshi);
            tx.AddParameter(addresslo);
            rx.AddParameter(datahi);
            rx.AddParameter(datalo);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);
            // The reply carries two shorts, read in the same order the placeholders were added:
            // data MSW first, then LSW.
            datahi = (short)rx.Parameters[0];
            datalo = (short)rx.Parameters[1];

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to set the GPS, Galileo, and GLONASS coordinates for the specified port.
        /// </summary>
        /// <param name="port">I/O sensor port</param>
        /// <param name="id">(0) GPS Location</param>
        /// <param name="latitude">LLA Tuple latitude</param>
        /// <param name="longitude">LLA Tuple longitude</param>
        /// <param name="height">LLA Tuple height</param>
        public void GeolocationSet(short port, short id, double latitude, double longitude, float height)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_MESSAGES;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_MESSAGES_GEOLOCATION_SET;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(port);
            tx.AddParameter(id);
            // Parameter order and types define the wire layout: port, id, two doubles, then a
            // float for height.
            tx.AddParameter(latitude);
            tx.AddParameter(longitude);
            tx.AddParameter(height);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to get the GPS, Galileo, and GLONASS coordinates for the specified port.
        /// </summary>
        /// <param name="port">I/O sensor port</param>
        /// <param name="id">(0) GPS Location</param>
        /// <param name="latitude">LLA Tuple latitude</param>
        /// <param name="longitude">LLA Tuple longitude</param>
        /// <param name="height">LLA Tuple height</param>
        public void GeolocationGet(short port, short id, ref double latitude, ref double longitude, ref float height)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_MESSAGES;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_MESSAGES_GEOLOCATION_GET;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(port);
            tx.AddParameter(id);
            rx.AddParameter(latitude);
            rx.AddParameter(longitude);
            rx.AddParameter(height);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);
            // The reply slots follow the placeholder order: latitude and longitude as double and
            // height as float. Changing a placeholder type changes the cast needed here.
            latitude = (double)rx.Parameters[0];
            longitude = (double)rx.Parameters[1];
            height = (float)rx.Parameters[2];

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to send a port command to the IO sensor.
        /// Length is limited to 15 bytes as per "PARK RADIO INPUT/OUTPUT PROTOCOL - Document Number 792-199181-1"
        /// </summary>
        /// <param name="cmd_timeout">Command Timeout in ms</param>
        /// <param name="rx_expected">Expected response of 0 (0x00) or greater than zero (0x8XXX)</param>
        /// <param name="tx_data">Data to transmit to the serial port</param>
        /// <param name="rx_data">Data response from serial port</param>
        public void RawCommandSend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_MESSAGES;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_MESSAGES_RAW_COMMAND_SEND;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(cmd_timeout);
            tx.AddParameter(rx_expected);
            tx.AddParameter(tx_data);
            rx.AddParameter(rx_data);
            // The reply text replaces the caller's string, and tx_data is sent as given with no
            // length check here.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);
            rx_data = (string)rx.Parameters[0];

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to send a string command to the IO sensor.
        /// </summary>
        /// <param name="cmd_timeout">Command Timeout in ms</param>
        /// <param name="rx_expected">Expected response of 0 (0x00) or greater than zero (0x8XXX)</param>
        /// <param name="tx_data">Data to transmit to the serial port</param>
        /// <param name="rx_data">Data response from serial port</param>
        public void RawCommandASCIISend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_MESSAGES;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_MESSAGES_RAW_COMMAND_ASCII_SEND;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            tx.AddParameter(cmd_timeout);
            tx.AddParameter(rx_expected);
            tx.AddParameter(tx_data);
            rx.AddParameter(rx_data);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);
            rx_data = (string)rx.Parameters[0];

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to obtain the current system health.
        /// </summary>
        /// <param name="health">Health value</param>
        public void HealthGet(ref short health)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_MESSAGES_GEOLOCATION_HEALTH;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_MESSAGES_GEOLOCATION_HEALTH_GET;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            rx.AddParameter(health);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);
            health = (short)rx.Parameters[0];

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to immediately start the IO Sensor BIT test.
        /// </summary>
        public void BITExecute()
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_MESSAGES_BIT;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_MESSAGES_BIT_EXECUTE;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            // No reply parameters are expected; success depends only on the return code.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to immediately stop a currently running BIT test.
        /// </summary>
        public void BITAbort()
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_MESSAGES_BIT;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_MESSAGES_BIT_ABORT;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to obtain the results of the last BIT test executed.
        /// </summary>
        /// <param name="bit_result">BIT Result</param>
        public void BITResult(ref short bit_result)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_MESSAGES_BIT;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_MESSAGES_BIT_RESULT;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            rx.AddParameter(bit_result);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);
            bit_result = (short)rx.Parameters[0];

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to dump the last NMEA $GPGGA string and accompanying status attributes.
        /// </summary>
        /// <param name="lastnmea">Last NMEA string</param>
        public void LastNMEAGet(ref string lastnmea)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_MESSAGES_DEBUG;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_MESSAGES_DEBUG_LASTNMEA;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            rx.AddParameter(lastnmea);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);
            lastnmea = (string)rx.Parameters[0];

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to dump the BIT_LOG for all non-final tests run since the BIT was last executed and the accompanying bit attributes.
        /// </summary>
        /// <param name="bitresult">BIT LOG</param>
        public void LongBITResult(ref string bitresult)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_MESSAGES_DEBUG;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_MESSAGES_DEBUG_BITRESULT;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            rx.AddParameter(bitresult);
            // The long BIT log uses a larger margin than the other commands: server.Timeout plus
            // 3000 ms, for example 5000 ms with a 2000 ms server timeout.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + BIT_RESULT_EXTRA_TIMEOUT);
            bitresult = (string)rx.Parameters[0];

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to obtain the version of the IO Sensor.
        /// </summary>
        /// <param name="rx_data">Device version description</param>
        public void DeviceVersionGet(ref string rx_data)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_MESSAGES_INFO;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_MESSAGES_INFO_VERSION;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            rx.AddParameter(rx_data);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);
            rx_data = (string)rx.Parameters[0];

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to obtain the device information of the IO Sensor.
        /// </summary>
        /// <param name="rx_data">Device information description</param>
        public void DeviceInfoGet(ref string rx_data)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_MESSAGES_INFO;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_MESSAGES_INFO_PART_NUMBER;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            rx.AddParameter(rx_data);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);
            rx_data = (string)rx.Parameters[0];

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to set the I/O network configuration.
        /// </summary>
        /// <param name="settings">Settings</param>
        /// <param name="settingsreturns">Return buffer returning values from last settings invocation.</param>
        public void WebSettingsSet(string settings, ref string settingsreturns)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_MESSAGES_SETTINGS;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_MESSAGES_SETTINGS_SET;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            // The settings string is sent unchanged, and the device's answer comes back in the
            // single string slot of the reply.
            tx.AddParameter(settings);
            rx.AddParameter(settingsreturns);
            // Applying settings uses a margin of server.Timeout plus 1000 ms instead of 400 ms.
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + SETTINGS_EXTRA_TIMEOUT);
            settingsreturns = (string)rx.Parameters[0];

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        /// <summary>
        /// Command to get the I/O network configuration settings.
        /// </summary>
        /// <param name="settings">Settings name:value pairs, notations must either be a string (quoted char), a decimal, or hex representation seperated by named equalities (=) and seperated by field seperator (;).  Must be terminated with a nullchar.</param>
        public void WebSettingsGet(ref string settings)
        {
            Message tx = new Message();
            Message rx = new Message();

            // Sends function message
            tx.Function = (short)FunctionCodes.IOSENSOR_FUNC_MESSAGES_SETTINGS;
            tx.SubFunction = (short)FunctionCodesSpecificToIOSensor.IOSENSOR_FUNC_MESSAGES_SETTINGS_GET;
            tx.DeviceType = (short)DeviceClass.IOSENSOR;
            tx.DeviceId = Id;
            rx.AddParameter(settings);
            SDK.SendCommand(server.TCPSocket, tx, ref rx, server.Timeout + COMMAND_EXTRA_TIMEOUT);
            settings = (String)rx.Parameters[0];

            // Parse return code
            if (rx.ReturnCode != (short)ReturnCode.SUCCESS)
            {
                throw new SDKException((short)(rx.ReturnCode + ERROR_CODE_OFFSET));
            }
        }

        #endregion
        #region Private Methods

        /// <summary>
        /// Redimensionates the internal channels array
        /// </summary>
        private void RedimensionateChannels()
        {
            // The first sizing happens only when a nonzero count has been reported. A count of 0
            // keeps the array null, which the parser and the alarm handler both treat as "no
            // channels".
            if (channels == null)
            {
                // Nothing to do?
                if (numberOfChannels <= 0)
                {
                    return;
                }

                // This is the first allocation; every slot starts null and is created by the
                // parser when its id first appears.
                channels = new IOSensorChannel[numberOfChannels];

                return;
            }

            // Nothing to do?
            if (numberOfChannels == channels.Length)
            {
                return;
            }

            // Existing channel objects, including their LastAlarm, are kept across a resize.
            // Growing adds null slots that the parser fills on demand, and shrinking drops the
            // highest-numbered channels.
            if (numberOfChannels > 0)
            {
                IOSensorChannel[] newChannels;

                // Create new bigger array
                newChannels = new IOSensorChannel[numberOfChannels];

                // Copy elements
                Array.Copy(channels, 0, newChannels, 0, System.Math.Min(newChannels.Length, channels.Length));

                // New array will replace old one
                channels = newChannels;
            }
            else
            {
                // A count of zero releases every channel object, so their last alarms are lost as
                // well.
                channels = null;
            }
        }

        /// <summary>
        /// Method executed when a server receives an Alarm UDP notification
        /// </summary>
        /// <param name="sender">Sender of the event</param>
        /// <param name="e">Optional Event arguments</param>
        private void Server_AlarmUDPNotificationReceived(object sender, AlarmReceivedEventArgs e)
        {
            // Check
            if (e == null || e.Alarm == null || e.Alarm.DeviceType != DeviceClass.IOSENSOR || channels == null ||
                e.Alarm.Index < 0 || e.Alarm.Index >= channels.Length)
            {
                return;
            }
            // A slot can exist but be empty until a status notification has described that
            // channel, so alarms for it are dropped.
            if (channels[e.Alarm.Index] == null)
            {
                return;
            }

            // Only timestamped alarms different from the last one are notified
            bool notify = e.Alarm.Timestamp != string.Empty &&
                          (channels[e.Alarm.Index].LastAlarm == null || channels[e.Alarm.Index].LastAlarm.Timestamp != e.Alarm.Timestamp);

            // Save previous alarm
            e.Previous = channels[e.Alarm.Index].LastAlarm;
            // The alarm is stored even when it is not raised, so the next duplicate check compares
            // against it.
            channels[e.Alarm.Index].LastAlarm = e.Alarm;

            if (!notify)
            {
                return;
            }

            // Notify alarm
            OnAlarmReceived(e);
        }

        /// <summary>
        /// Executes the AlarmReceived event
        /// </summary>
        /// <param name="e">Optional event arguments</param>
        protected virtual void OnAlarmReceived(AlarmReceivedEventArgs e)
        {
            // Event manager
            AlarmReceivedEventHandler eventHandler = AlarmReceived;

            // Notify alarm received
            if (eventHandler == null)
            {
                return;
            }
            eventHandler(this, e);
        }

        #endregion
    }

    /// <summary>
    /// Class defining a clNexus Events, Keys and Analog I/O Sensor
    /// </summary>
    public class IOSensorChannel
    {
        #region Private fields

        /// <summary>
        /// Device Identifier
        /// </summary>
        private byte id;

        /// <summary>
        /// If 1, indicates that device is enabled, else disabled
        /// </summary>
        private bool enabled;

        /// <summary>
        /// Different types - 0: Switch, 1: Key
        /// </summary>
        private short type;

        /// <summary>
        /// If 1, indicates that switch is closed/key is lowered, else open/raised
        /// </summary>
        private bool status;

        /// <summary>
        /// Associated name
        /// </summary>
        private string name;

        /// <summary>
        /// Last alarm received by this I/O Sensor Channel
        /// </summary>
        private Alarm lastAlarm;

        #endregion
        #region Public Properties

        /// <summary>
        /// Last alarm received by this I/O Sensor Channel
        /// </summary>
        public Alarm LastAlarm
        {
            get
            {
                return lastAlarm;
            }
            set
            {
                // This is written by the alarm handler on the server's notification thread and can
                // be read from any thread without synchronisation.
                lastAlarm = value;
            }
        }

        /// <summary>
        /// Device Identifier
        /// </summary>
        public byte Id
        {
            get
            {
                // This is the slot index in the sensor's channel array, taken from the
                // notification's channel id.
                return id;
            }
            set
            {
                id = value;
            }
        }

        /// <summary>
        /// If 1, indicates that device is enabled, else disabled
        /// </summary>
        public bool Enabled
        {
            get
            {
                return enabled;
            }
            // The parser sets this to true for any nonzero enabled field.
            set
            {
                enabled = value;
            }
        }

        /// <summary>
        /// Different types - 0: Switch, 1: Key
        /// </summary>
        public short Type
        {
            get
            {
                return type;
            }
            // The parser stores a parsed byte here, so values are 0 to 255 even though the
            // property is a short.
            set
            {
                type = value;
            }
        }

        /// <summary>
        /// If 1, indicates that switch is closed, else open
        /// </summary>
        public bool Status
        {
            get
            {
                return status;
            }
            // The parser sets this to true for any nonzero status field, not just 1.
            set
            {
                status = value;
            }
        }

        /// <summary>
        /// Associated name
        /// </summary>
        public string Name
        {
            get
            {
                return name;
            }
            // This holds the raw name field from the notification, including an empty string when
            // the field is empty.
            set
            {
                name = value;
            }
        }

        #endregion

    }
}
