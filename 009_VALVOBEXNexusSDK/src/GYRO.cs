using System;
using System.Globalization;


namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// GYRO device handle object
    /// </summary>
    public class GYRO : Device
    {
        // device property names
        /// <summary>
        /// Property name for Server property
        /// </summary>
        public const string PROPERTY_NAME_SERVER = "Server";

        /// <summary>
        /// Property name for Orientation property
        /// </summary>
        public const string PROPERTY_NAME_ORIENTATION = "Orientation";

        // Number of comma separated fields expected in a UDP notification for this type.
        private const short EXPECTED_FIELDS = 2;

        // device properties
        private float orientation;

        /// <summary>
        /// Owning server; every command below sends over its TCP socket and uses its timeout as the
        /// base wait.
        /// </summary>
        private Server server;

        /// <summary>
        /// Creates a new GYRO device
        /// </summary>
        /// <param name="associatedServer">Server to which this GYRO device belongs</param>
        public GYRO(Server associatedServer)
        {
            this.server = associatedServer;
        }

        /// <summary>
        /// Returns the Server to which this GYRO device belongs.
        /// </summary>
        public Server Server
        {
            get { return this.server; }
            // The setter is private, so the server is fixed by the constructor and this setter
            // only raises PropertyChanged when the value actually differs.
            private set
            {
                if (this.server != value)
                {
                    this.server = value;
                    OnPropertyChanged(PROPERTY_NAME_SERVER);
                }
            }
        }

        /// <summary>
        /// Returns the GYRO's orientation in degrees.
        /// </summary>
        public float Orientation
        {
            get { return this.orientation; }
            set
            {
                // Change notification fires only on a different value, so repeated notifications
                // with the same heading raise no PropertyChanged.
                if (this.orientation != value)
                {
                    this.orientation = value;
                    OnPropertyChanged(PROPERTY_NAME_ORIENTATION);
                }
            }
        }

        /// <summary>
        /// Initialize service status.
        /// </summary>
        /// <param name="udpNotification">$HCHDM,x.x,M,*hh - orientation in degrees</param>
        protected override void InitializeFromUDPNotification(string udpNotification)
        {
            // Parses a heading notification such as "$HCHDM,123.4,M,*hh", which splits on commas
            // into "$HCHDM", "123.4", "M" and "*hh"; only the first two fields are used.
            char[] delimiters = new char[1];
            float newOrientation = 0;

            // While locked, incoming notifications are ignored and the current state is kept as
            // is.
            if (this.Locked)
                return;

            // Active stays false if any check below throws, so a malformed notification leaves the
            // device marked inactive until a good one arrives.
            Active = false;

            delimiters[0] = ',';
            string[] substrings = udpNotification.Split(delimiters);

            if (substrings == null)
                throw new SDKException(101);

            // At least a sentence tag and a heading field are required, and the tag must be
            // exactly "$HCHDM"; anything else is reported as error 101.
            if (substrings.Length >= 2)
            {
                if (substrings[0] != "$HCHDM")
                    throw new SDKException(101);
            }
            else
                throw new SDKException(101);

            // Parsed with SDK.Culture so the decimal separator matches the sender. When the text
            // does not parse, the notification is reported as error 101.
            if (!float.TryParse(substrings[1], NumberStyles.Any, SDK.Culture, out newOrientation))
                throw new SDKException(101);

            // Captured before the property is assigned, because assigning it makes the comparison
            // always equal afterwards.
            bool checkChanged = (Orientation != newOrientation);
            this.Health = 0;

            // Notifications do not contain health information for this device type.
            // Assume that if this device sent a notification then it is healthy.

            this.Orientation = newOrientation;

            // Device-level change event is raised only when the heading moved, in addition to the
            // PropertyChanged raised by the setter.
            if (checkChanged)
                OnDeviceChanged();

            // Marked active only after the whole notification was accepted.
            Active = true;
        }

        /// <summary>
        /// This command performs device calibration.
        /// </summary>
        public void CalibrationStart()
        {
            // Command pattern shared by every method here: Function and SubFunction select the
            // command, DeviceType 11 addresses this device class, and DeviceId selects the unit.
            // The wait is the server timeout plus 400 ms. A nonzero return code is offset by 600
            // before throwing; for example, a code of 5 becomes SDKException 605.
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
            pMessage.Function = 1;
            pMessage.SubFunction = 1;
            pMessage.DeviceType = 11;
            pMessage.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 400);

            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command stops device calibration.
        /// </summary>
        public void CalibrationStop()
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();

            pMessage.Function = 1;
            pMessage.SubFunction = 2;
            pMessage.DeviceType = 11;
            pMessage.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 400);

            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command returns a noise metric value (score), which factors in gyro drift, gyro noise, noise in the x,y,z data from accelerometer and magnetometer. A high noise score will reduce heading accuracy. 
        /// </summary>
        /// <param name="noisescore">
        /// A high score results in low heading accuracy.
        /// Jitter Threshold: NoiseScore > 0.01f
        /// </param>
        public void CalibrationNoiseScoreGet(ref float noisescore)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 1;
            pMessage.SubFunction = 3;
            pMessage.DeviceType = 11;
            pMessage.DeviceId = this.Id;

            // The placeholder seeds the reply with one float slot, which is then read back from
            // index 0. The ref argument is overwritten before the return code is checked, so it
            // changes even when an exception follows.
            pReturnValuesMessage.AddParameter(noisescore);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 400);

            noisescore = (float)pReturnValuesMessage.Parameters[0];
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command sends and receives a raw command packet to or from a serial port on the device.
        /// </summary>
        /// <param name="cmd_timeout">
        /// Timeout in milliseconds for this command
        /// </param>
        /// <param name="rx_expected">
        /// Number of characters expected in the response from tx_data for this command
        /// </param>
        /// <param name="tx_data">
        /// Raw command data
        /// </param>
        /// <param name="rx_data">
        /// Raw response data
        /// </param>
        public void RawCommandSend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 19;
            pMessage.SubFunction = 1;
            pMessage.DeviceType = 11;
            pMessage.DeviceId = this.Id;

            // Parameters are sent positionally, so the order timeout, expected length, data must
            // be kept.
            pMessage.AddParameter(cmd_timeout);
            pMessage.AddParameter(rx_expected);
            pMessage.AddParameter(tx_data);

            // A single string slot is expected in the reply; its content replaces rx_data.
            pReturnValuesMessage.AddParameter(rx_data);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 400);

            rx_data = (string)pReturnValuesMessage.Parameters[0];
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Send ASCII command string to device
        /// </summary>
        /// <param name="cmd_timeout">
        /// timeout in milliseconds for this command
        /// </param>
        /// <param name="rx_expected">
        /// num characters expected in the response
        /// </param>
        /// <param name="tx_data">
        /// Raw command data
        /// </param>
        /// <param name="rx_data">
        /// Raw response data
        /// </param>
        public void RawCommandASCIISend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            // Same layout as RawCommandSend; only SubFunction 2 distinguishes the ASCII variant.
            pMessage.Function = 19;
            pMessage.SubFunction = 2;
            pMessage.DeviceType = 11;
            pMessage.DeviceId = this.Id;

            pMessage.AddParameter(cmd_timeout);
            pMessage.AddParameter(rx_expected);
            pMessage.AddParameter(tx_data);

            pReturnValuesMessage.AddParameter(rx_data);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 400);

            rx_data = (string)pReturnValuesMessage.Parameters[0];
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Overall health is calculated as a 16 bit bitmask. 0 = healthy, nonzero = 1 of several unhealthy conditions
        /// </summary>
        /// <param name="health">
        /// Overall health
        /// </param>
        public void HealthGet(ref short health)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 20;
            pMessage.SubFunction = 1;
            pMessage.DeviceType = 11;
            pMessage.DeviceId = this.Id;

            // A short slot is expected in the reply; a value of 0 means healthy, and any set bit
            // flags a condition.
            pReturnValuesMessage.AddParameter(health);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 400);

            health = (short)pReturnValuesMessage.Parameters[0];
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command requests the gyro to perform a Built-In Test, and get the result. The test takes approximately  300ms
        /// </summary>
        public void BITExecute()
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            // Only starts the test; the outcome is read separately with BITResult once the test
            // has had time to finish.
            pMessage.Function = 21;
            pMessage.SubFunction = 1;
            pMessage.DeviceType = 11;
            pMessage.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 400);
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command requests the gyro to abort executing a Built-In Test.
        /// </summary>
        public void BITAbort()
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 21;
            pMessage.SubFunction = 2;
            pMessage.DeviceType = 11;
            pMessage.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 400);
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command returns a 16 bit array of Built-In Test status results. Bit 0 = Power Supply; Bit 1 = CPU; Bit 2 = Flash Memory; Bit 3 = Gyro Sensor; Bit 4 = Accelerometer Sensor; Bit 5 = Magnetometer Sensor; Bit 6 = Temperature Sensor; Others – Not used
        /// </summary>
        /// <param name="bit_result">
        /// BIT result status
        /// </param>
        public void BITResult(ref short bit_result)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 21;
            pMessage.SubFunction = 3;
            pMessage.DeviceType = 11;
            pMessage.DeviceId = this.Id;

            // The returned short is a bitmask; bits 0 to 6 map to the subsystems listed in the
            // summary.
            pReturnValuesMessage.AddParameter(bit_result);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 400);

            bit_result = (short)pReturnValuesMessage.Parameters[0];
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Returns the last available NMEA sentence from the device as an ASCII string.
        /// </summary>
        /// <param name="lastnmea">
        /// NMEA sentence data
        /// </param>
        public void LastNMEAGet(ref string lastnmea)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 21;
            pMessage.SubFunction = 4;
            pMessage.DeviceType = 11;
            pMessage.DeviceId = this.Id;

            pReturnValuesMessage.AddParameter(lastnmea);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 400);

            lastnmea = (string)pReturnValuesMessage.Parameters[0];
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// This command receives over 44 Bytes of Long BIT data used for fault diagnosis.
        /// </summary>
        /// <param name="bitresult">
        /// A string of 44 bytes blocked by stars followed by a CRC in hex.
        /// </param>
        public void LongBITResult(ref string bitresult)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 21;
            pMessage.SubFunction = 5;
            pMessage.DeviceType = 11;
            pMessage.DeviceId = this.Id;

            pReturnValuesMessage.AddParameter(bitresult);
        
            // This wait is longer than the others (server timeout plus 3000 ms instead of 400 ms)
            // because the long BIT reply is larger and slower to gather.
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 3000);

            bitresult = (string)pReturnValuesMessage.Parameters[0];
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Device version information
        /// </summary>
        /// <param name="rx_data">
        /// Text string of the returned information
        /// </param>
        public void DeviceVersionGet(ref string rx_data)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 21;
            pMessage.SubFunction = 6;
            pMessage.DeviceType = 11;
            pMessage.DeviceId = this.Id;

            pReturnValuesMessage.AddParameter(rx_data);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 400);

            rx_data = (string)pReturnValuesMessage.Parameters[0];
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Device information
        /// </summary>
        /// <param name="rx_data">
        /// Raw device information like serial number and other versions
        /// </param>
        public void DeviceInfoGet(ref string rx_data)
        {
            Message pMessage = new Message();
            Message pReturnValuesMessage = new Message();
        
            pMessage.Function = 21;
            pMessage.SubFunction = 7;
            pMessage.DeviceType = 11;
            pMessage.DeviceId = this.Id;

            pReturnValuesMessage.AddParameter(rx_data);
        
            SDK.SendCommand(this.server.TCPSocket, pMessage, ref pReturnValuesMessage, this.server.Timeout + 400);

            rx_data = (string)pReturnValuesMessage.Parameters[0];
        
            if (pReturnValuesMessage.ReturnCode != 0)
                throw new SDKException((short)(pReturnValuesMessage.ReturnCode + SDKException.S_BASE));
        }
    }
}
