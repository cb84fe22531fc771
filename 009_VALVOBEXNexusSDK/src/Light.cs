using System;
using System.Resources;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// Client-side proxy for one light. Commands go to the device over the owning server's TCP
    /// socket, always with DeviceType 44 and this device's Id. The cached properties below are
    /// refreshed only from UDP notifications, never by the command methods.
    /// </summary>
    public class Light : Device
    {
        /// <summary>
        /// The public name of the Server property.
        /// </summary>
        public const String PROPERTY_NAME_SERVER = "Server";
        /// <summary>
        /// The public name of the OnOff property.
        /// </summary>
        public const String PROPERTY_NAME_ON_OFF = "OnOff";
        /// <summary>
        /// The public name of the PowerLevel property.
        /// </summary>
        public const String PROPERTY_NAME_POWER_LEVEL = "PowerLevel";
        /// <summary>
        /// The public name of the Zoom property.
        /// </summary>
        public const String PROPERTY_NAME_ZOOM = "Zoom";
        /// <summary>
        /// The public name of the StrobeRate property.
        /// </summary>
        public const String PROPERTY_NAME_STROBE_RATE = "StrobeRate";
        /// <summary>
        /// The public name of the StrobeIntensity property.
        /// </summary>
        public const String PROPERTY_NAME_STROBE_INTENSITY = "StrobeIntensity";
        /// <summary>
        /// The public name of the Mode property.
        /// </summary>
        public const String PROPERTY_NAME_MODE = "Mode";
        /// <summary>
        /// The public name of the StrobeFrequency property.
        /// </summary>
        public const String PROPERTY_NAME_STROBE_FREQUENCY = "StrobeFrequency";
        /// <summary>
        /// The public name of the ChargeEnabled property.
        /// </summary>
        public const String PROPERTY_NAME_LIGHT_FEEDING_ENABLED = "ChargeEnabled";

        /// <summary>
        /// Minimum number of comma-separated fields a notification must have to be accepted. Lines
        /// with fewer fields raise SDKException 101.
        /// </summary>
        private const short EXPECTED_FIELDS = 12;

        private Server server;
        //LIGHT part
        private short onOff;
        private short powerLevel;
        private short zoom;
        private short strobeRate;
        private short strobeIntensity;
        private short mode;
        private short strobefrequency;
        private short chargeenabled;

        /// <summary>
        /// Constructs a Light object
        /// </summary>
        public Light(Server associatedServer)
        {
            // The server is fixed at construction; the Server setter is private and nothing shown
            // calls it. Every command dereferences it, so a null server only surfaces on the first
            // command.
            server = associatedServer;
        }

        public Server Server
        {
            get
            {
                //internally done to avoid ambiguity
                return server;
            }

            private set
            {
                // Assigning the same server again is a no-op and raises no PropertyChanged.
                if (server == value)
                {
                    return;
                }

                server = value;
                OnPropertyChanged(PROPERTY_NAME_SERVER);
            }
        }


        #region LightProperties

        public short OnOff
        {
            get
            {
                return onOff;
            }

            // Like every property setter in this class, this raises PropertyChanged only on a real
            // change, so repeated notifications carrying the same value stay silent.
            set
            {
                if (onOff == value)
                {
                    return;
                }

                onOff = value;
                OnPropertyChanged(PROPERTY_NAME_ON_OFF);
            }
        }

        public short PowerLevel
        {
            get
            {
                return powerLevel;
            }

            set
            {
                if (powerLevel == value)
                {
                    return;
                }

                powerLevel = value;
                OnPropertyChanged(PROPERTY_NAME_POWER_LEVEL);
            }
        }

        public short Zoom
        {
            get
            {
                return zoom;
            }

            set
            {
                if (zoom == value)
                {
                    return;
                }

                zoom = value;
                OnPropertyChanged(PROPERTY_NAME_ZOOM);
            }
        }

        public short StrobeRate
        {
            get
            {
                return strobeRate;
            }

            set
            {
                if (strobeRate == value)
                {
                    return;
                }

                strobeRate = value;
                OnPropertyChanged(PROPERTY_NAME_STROBE_RATE);
            }
        }

        public short StrobeIntensity
        {
            get
            {
                return strobeIntensity;
            }

            set
            {
                if (strobeIntensity == value)
                {
                    return;
                }

                strobeIntensity = value;
                OnPropertyChanged(PROPERTY_NAME_STROBE_INTENSITY);
            }
        }

        public short Mode
        {
            get
            {
                return mode;
            }

            set
            {
                if (mode == value)
                {
                    return;
                }

                mode = value;
                OnPropertyChanged(PROPERTY_NAME_MODE);
            }
        }

        public short StrobeFrequency
        {
            get
            {
                return strobefrequency;
            }

            set
            {
                if (strobefrequency == value)
                {
                    return;
                }

                strobefrequency = value;
                OnPropertyChanged(PROPERTY_NAME_STROBE_FREQUENCY);
            }
        }

        public short ChargeEnabled
        {
            get
            {
                return chargeenabled;
            }

            set
            {
                if (chargeenabled == value)
                {
                    return;
                }

                chargeenabled = value;
                OnPropertyChanged(PROPERTY_NAME_LIGHT_FEEDING_ENABLED);
            }
        }

        #endregion LightProperties

        /// <summary>
        /// Called from SDK class through Listener class to notify us of changes
        /// </summary>
        /// <param name="udpNotification">udp notification data</param>
        /// <exception cref="SDKException" />
        protected override void InitializeFromUDPNotification(string udpNotification)
        {
            byte id = 0;
            short health = 0;
            short lastBITResult = 0;
            short onOffValue = 0;
            short powerLevelValue = 0;
            short zoomValue = 0;
            short strobeRateValue = 0;
            short strobeIntensityValue = 0;
            short modeValue = 0;
            short strobeFrequencyValue = 0;
            short chargeEnabledValue = 0;

            // A locked device ignores notifications completely: no field is touched, no event is
            // raised and Active keeps whatever value it had.
            if (Locked)
            {
                return;
            }
            // Active stays false while the fields are being replaced, so a reader who checks it
            // can tell the values are mid-update. If any SDKException below is thrown, the method
            // leaves before the final assignment and Active remains false.
            Active = false;

            //$LIGHT,ID,HEALTH,LastBITResult,Sequence,onOff,in_powerLevel,zoomPosition,strobeRate,strobeIntensity,strobeMode,strobeFrequency,ChargeEnabled
            char[] delimiter = new char[] { ',' };
            // The notification is a plain comma-separated line whose first field must be the
            // literal "$LIGHT". Any other header, or a line with too few fields, is rejected with
            // SDKException 101 before any state changes.
            string[] notification = udpNotification.Split(delimiter);

            if (notification == null)
            {
                throw new SDKException(101);
            }
            if (notification.Length < EXPECTED_FIELDS)
            {
                throw new SDKException(101);
            }
            if (notification[0] != "$LIGHT")
            {
                throw new SDKException(101);
            }

            // TryParse results are not checked. A field that fails to parse, such as an empty or
            // non-numeric field, sets its out value to 0, and that 0 is then stored as the new
            // value. For example, "$LIGHT,3,,..." yields Health 0. NumberStyles.Any with
            // SDK.Culture means the culture's thousands and decimal separators and currency
            // symbols are accepted here.
            byte.TryParse(notification[1], System.Globalization.NumberStyles.Any, SDK.Culture, out id);
            short.TryParse(notification[2], System.Globalization.NumberStyles.Any, SDK.Culture, out health);
            short.TryParse(notification[3], System.Globalization.NumberStyles.Any, SDK.Culture, out lastBITResult);
            short.TryParse(notification[5], System.Globalization.NumberStyles.Any, SDK.Culture, out onOffValue);
            short.TryParse(notification[6], System.Globalization.NumberStyles.Any, SDK.Culture, out powerLevelValue);
            short.TryParse(notification[7], System.Globalization.NumberStyles.Any, SDK.Culture, out zoomValue);
            short.TryParse(notification[8], System.Globalization.NumberStyles.Any, SDK.Culture, out strobeRateValue);
            short.TryParse(notification[9], System.Globalization.NumberStyles.Any, SDK.Culture, out strobeIntensityValue);
            short.TryParse(notification[10], System.Globalization.NumberStyles.Any, SDK.Culture, out modeValue);
            short.TryParse(notification[11], System.Globalization.NumberStyles.Any, SDK.Culture, out strobeFrequencyValue);
            // The ChargeEnabled field is optional. It is read only when the line has more than 12
            // fields, so notifications without it leave the stored ChargeEnabled untouched rather
            // than resetting it to 0.
            if (notification.Length > 12)
            {
                short.TryParse(notification[12], System.Globalization.NumberStyles.Any, SDK.Culture, out chargeEnabledValue);
            }

            // The comparison must run before the assignments below. The setters overwrite the
            // fields, so comparing afterwards would always report "unchanged". It compares against
            // the parsed locals, including any 0 that a failed parse produced.
            bool deviceChanged = (Id != id
                || Health != health
                || LastBITResult != lastBITResult
                || OnOff != onOffValue
                || PowerLevel != powerLevelValue
                || Zoom != zoomValue
                || StrobeRate != strobeRateValue
                || StrobeIntensity != strobeIntensityValue
                || Mode != modeValue
                || StrobeFrequency != strobeFrequencyValue);

            // ChargeEnabled counts towards deviceChanged only when the notification actually
            // carried it, which matches the conditional assignment further down.
            if (notification.Length > 12)
            {
                deviceChanged = deviceChanged || (ChargeEnabled != chargeEnabledValue);
            }

            // Each property setter raises its own PropertyChanged only when its value really
            // differs. A notification can therefore raise several per-property events plus one
            // DeviceChanged, or none at all.
            Id = id;
            Health = health;
            LastBITResult = lastBITResult;
            OnOff = onOffValue;
            PowerLevel = powerLevelValue;
            Zoom = zoomValue;
            StrobeRate = strobeRateValue;
            StrobeIntensity = strobeIntensityValue;
            Mode = modeValue;
            StrobeFrequency = strobeFrequencyValue;
            if (notification.Length > 12)
            {
                ChargeEnabled = chargeEnabledValue;
            }

            // DeviceChanged fires at most once per notification, after every field already holds
            // the new values, so handlers see a consistent snapshot.
            if (deviceChanged)
            {
                OnDeviceChanged();
            }
            Active = true;
        }


        /// <summary>
        /// Set the onOff value in the camera
        /// </summary>
        /// <param name="onoff">the on off value (e.g. 0 or 1)</param>
        /// <exception cref="SDKException" />
        public void OnOffSet(short onoff)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send status message
            message.Function = 1;
            message.SubFunction = 1;
            message.DeviceType = 44;
            message.DeviceId = Id;
            message.AddParameter(onoff);

            // The reply wait is server.Timeout plus a fixed margin in the same unit: for example,
            // Timeout 1000 gives 2200. Methods on this device use +400, +1200 or +3000, depending
            // on the command.
            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                // A nonzero device return code is shifted into the 600 range before being raised.
                // For example, return code 5 becomes SDKException 605. The sum is cast to short,
                // so very large codes would wrap.
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Get the onOff value currently in the camera
        /// </summary>
        /// <exception cref="SDKException" />
        public void OnOffGet(ref short onoff)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 1;
            message.SubFunction = 2;
            message.DeviceType = 44;
            message.DeviceId = Id;

            // The reply message is seeded with one parameter of the caller's type before sending,
            // and the answer is read back from Parameters[0] with a cast to short. A reply whose
            // first parameter is not a short makes that cast throw InvalidCastException.
            ret.AddParameter(onoff);
            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);
            // The ref argument is overwritten before the return code is checked, so the caller's
            // variable already holds the reply value even when the SDKException below is thrown.
            onoff = (short)ret.Parameters[0];

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Set the powerLevel value in the camera
        /// </summary>
        /// <param name="level">the power level value (e.g. 1 ~ 100)</param>
        /// <exception cref="SDKException" />
        public void PowerLevelSet(short level)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 1;
            message.SubFunction = 3;
            message.DeviceType = 44;
            message.DeviceId = Id;
            message.AddParameter(level);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Get the power level value currently in the camera
        /// </summary>
        /// <exception cref="SDKException" />
        public void PowerLevelGet(ref short level)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 1;
            message.SubFunction = 4;
            message.DeviceType = 44;
            message.DeviceId = Id;

            ret.AddParameter(level);
            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);
            level = (short)ret.Parameters[0];

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Toggle the onOff value
        /// </summary>
        /// <exception cref="SDKException" />
        public void OnOffToggle()
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send status message
            message.Function = 1;
            message.SubFunction = 5;
            message.DeviceType = 44;
            message.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// PowerLevel Toggle
        /// </summary>
        /// <exception cref="SDKException" />
        public void PowerLevelToggle()
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send status message
            message.Function = 1;
            message.SubFunction = 6;
            message.DeviceType = 44;
            message.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// Set the strobe Mode
        /// </summary>
        /// <param name="mode">the strobe Mode</param>
        /// <exception cref="SDKException" />
        public void ModeSet(short mode)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 1;
            message.SubFunction = 7;
            message.DeviceType = 44;
            message.DeviceId = Id;
            message.AddParameter(mode);

            // Mode commands wait only Timeout + 400, shorter than the +1200 used by the other
            // Function 1 commands.
            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// Get the strobe Mode value currently in the camera
        /// </summary>
        /// <exception cref="SDKException" />
        public void ModeGet(ref short mode)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 1;
            message.SubFunction = 8;
            message.DeviceType = 44;
            message.DeviceId = Id;

            ret.AddParameter(mode);
            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);
            mode = (short)ret.Parameters[0];

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// laser illuminator off / on
        /// </summary>
        /// <param name="onoff">0 = off, 1 = on, 255 = keep current</param>
        /// <exception cref="SDKException" />
        public void LaserIlluminatorSet(short onoff)
        {
            //set up
            Message message = new Message();
            // The parameter is sent as given. Per the documented values, 255 asks the device to
            // keep its current state.
            Message ret = new Message();

            //send command
            message.Function = 1;
            message.SubFunction = 9;
            message.DeviceType = 44;
            message.DeviceId = Id;
            message.AddParameter(onoff);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// get laser illuminator off / on
        /// </summary>
        /// <param name="onoff">0 = off, 1 = on</param>
        /// <exception cref="SDKException" />
        public void LaserIlluminatorGet(ref short onoff)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 1;
            message.SubFunction = 10;
            message.DeviceType = 44;
            message.DeviceId = Id;

            ret.AddParameter(onoff);
            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);
            onoff = (short)ret.Parameters[0];

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// laser illuminator toggle
        /// </summary>
        /// <exception cref="SDKException" />
        public void LaserIlluminatorToggle()
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 1;
            message.SubFunction = 11;
            message.DeviceType = 44;
            message.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// Reset Light
        /// </summary>
        /// <exception cref="SDKException" />
        public void ResetSet()
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 1;
            message.SubFunction = 12;
            message.DeviceType = 44;
            message.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// counter shut-down as watchdog
        /// </summary>
        /// <exception cref="SDKException" />
        public void WatchdogSet()
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 1;
            message.SubFunction = 13;
            message.DeviceType = 44;
            message.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// Mode Toggle
        /// </summary>
        /// <exception cref="SDKException" />
        public void ModeToggle()
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 1;
            message.SubFunction = 14;
            message.DeviceType = 44;
            message.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// Save as current settings to default setting
        /// </summary>
        /// <exception cref="SDKException" />
        public void DefaultsSet()
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 1;
            message.SubFunction = 15;
            message.DeviceType = 44;
            message.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// Set current settings to default setting
        /// </summary>
        /// <exception cref="SDKException" />
        public void DefaultsRestore()
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 1;
            message.SubFunction = 16;
            message.DeviceType = 44;
            message.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// Set the lens zoom
        /// </summary>
        /// <param name="zoom">the zoom setting (0 to 100)</param>
        /// <exception cref="SDKException" />
        public void ZoomPositionSet(short zoom)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 2;
            message.SubFunction = 1;
            message.DeviceType = 44;
            message.DeviceId = Id;
            message.AddParameter(zoom);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// Get the lens zoom setting value currently in the camera
        /// </summary>
        /// <exception cref="SDKException" />
        public void ZoomPositionGet(ref short zoom)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 2;
            message.SubFunction = 2;
            message.DeviceType = 44;
            message.DeviceId = Id;

            ret.AddParameter(zoom);
            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);
            zoom = (short)ret.Parameters[0];

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// zoom increment : increases the focal length of the camera (by some amount)
        /// </summary>
        /// <param name="increment">zoom increment value</param>
        /// <exception cref="SDKException" />
        public void ZoomIncrement(short increment)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 2;
            message.SubFunction = 3;
            message.DeviceType = 44;
            message.DeviceId = Id;
            message.AddParameter(increment);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// zoom rate increment / decrement : rate increments are chosen by increment based on current rate
        /// </summary>
        /// <param name="increment">zoom rate increment value</param>
        /// <exception cref="SDKException" />
        public void ZoomRateIncrement(short increment)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 2;
            message.SubFunction = 4;
            message.DeviceType = 44;
            message.DeviceId = Id;
            message.AddParameter(increment);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// set Zoom as initial position
        /// </summary>
        /// <exception cref="SDKException" />
        public void ZoomInitialPositionSet()
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 2;
            message.SubFunction = 5;
            message.DeviceType = 44;
            message.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// goto Zoom home position
        /// </summary>
        /// <exception cref="SDKException" />
        public void ZoomInitialPositionGoTo()
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 2;
            message.SubFunction = 6;
            message.DeviceType = 44;
            message.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// Set the strobe rate 
        /// </summary>
        /// <param name="rate">the strobe rate value</param>
        /// <exception cref="SDKException" />
        public void StrobeRateSet(short rate)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 3;
            message.SubFunction = 1;
            message.DeviceType = 44;
            message.DeviceId = Id;
            message.AddParameter(rate);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// Get the strobe value currently in the camera
        /// </summary>
        /// <exception cref="SDKException" />
        public void StrobeRateGet(ref short rate)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 3;
            message.SubFunction = 2;
            message.DeviceType = 44;
            message.DeviceId = Id;

            ret.AddParameter(rate);
            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);
            rate = (short)ret.Parameters[0];

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// Set the strobe intensity value in the camera
        /// </summary>
        /// <param name="intensity">the strobe intensity value (1 ~ 800)</param>
        /// <exception cref="SDKException" />
        public void StrobeIntensitySet(short intensity)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 3;
            message.SubFunction = 3;
            message.DeviceType = 44;
            message.DeviceId = Id;
            message.AddParameter(intensity);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// Get the strobe intensity value currently in the camera
        /// </summary>
        /// <exception cref="SDKException" />
        public void StrobeIntensityGet(ref short intensity)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 3;
            message.SubFunction = 4;
            message.DeviceType = 44;
            message.DeviceId = Id;

            ret.AddParameter(intensity);
            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);
            intensity = (short)ret.Parameters[0];

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// Set the strobe frequency value in millisecond
        /// </summary>
        /// <param name="frequency">the strobe frequency value (10 ~ 10,000 = 100 ~ 0.1Hz)</param>
        /// <exception cref="SDKException" />
        public void StrobeFrequencySet(short frequency)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 3;
            message.SubFunction = 5;
            message.DeviceType = 44;
            message.DeviceId = Id;
            message.AddParameter(frequency);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// Get the strobe frequency value currently in the camera
        /// </summary>
        /// <exception cref="SDKException" />
        public void StrobeFrequencyGet(ref short frequency)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 3;
            message.SubFunction = 6;
            message.DeviceType = 44;
            message.DeviceId = Id;

            ret.AddParameter(frequency);
            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);
            frequency = (short)ret.Parameters[0];

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// strobe frequency increment : increases or decreases the strobe frequency of the camera (by 10 millisecond)
        /// </summary>
        /// <param name="increment">strobe frequency increment value</param>
        /// <exception cref="SDKException" />
        public void StrobeFrequencyIncrement(short increment)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 3;
            message.SubFunction = 7;
            message.DeviceType = 44;
            message.DeviceId = Id;
            message.AddParameter(increment);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// strobe duration increment : increases the strobe duration of the camera (by 10 millisecond)
        /// </summary>
        /// <param name="increment">strobe duration increment value</param>
        /// <exception cref="SDKException" />
        public void StrobeDurationIncrement(short increment)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 3;
            message.SubFunction = 8;
            message.DeviceType = 44;
            message.DeviceId = Id;
            message.AddParameter(increment);

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// strobe stop : 현재 동작중인 Strobe 중지.
        /// </summary>
        /// <exception cref="SDKException" />
        public void StrobeStop()
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 3;
            message.SubFunction = 9;
            message.DeviceType = 44;
            message.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// SOS signal start
        /// </summary>
        /// <exception cref="SDKException" />
        public void SOSStart()
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 4;
            message.SubFunction = 1;
            message.DeviceType = 44;
            message.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// SOS signal stop
        /// </summary>
        /// <exception cref="SDKException" />
        public void SOSStop()
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 4;
            message.SubFunction = 2;
            message.DeviceType = 44;
            message.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// Manual Control 입력 Command
        /// </summary>
        /// <param name="rx_data">입력 command;</param>
        /// <exception cref="SDKException" />
        public void RawCommandSend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 19;
            message.SubFunction = 1;
            message.DeviceType = 44;
            message.DeviceId = Id;
            message.AddParameter(cmd_timeout);
            message.AddParameter(rx_expected);
            message.AddParameter(tx_data);

            ret.AddParameter(rx_data);
            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);
            // A reply whose first parameter is not a string makes this cast throw
            // InvalidCastException, and the ref argument is updated before the return code is
            // examined.
            rx_data = (string)ret.Parameters[0];

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// This is the same exchange as RawCommandSend, but with SubFunction 2 instead of 1.
        /// Parameter order and reply handling are identical.
        /// </summary>
        public void RawCommandASCIISend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 19;
            message.SubFunction = 2;
            message.DeviceType = 44;
            message.DeviceId = Id;
            message.AddParameter(cmd_timeout);
            message.AddParameter(rx_expected);
            message.AddParameter(tx_data);

            ret.AddParameter(rx_data);
            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);
            rx_data = (string)ret.Parameters[0];

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// Get the light health
        /// </summary>
        /// <exception cref="SDKException" />
        public void HealthGet(ref short health)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 20;
            message.SubFunction = 1;
            message.DeviceType = 44;
            message.DeviceId = Id;

            ret.AddParameter(health);
            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);
            health = (short)ret.Parameters[0];

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        #region  DISCOVERY COMMANDS
        /// <summary>
        /// Execute the light BIT
        /// </summary>
        /// <exception cref="SDKException" />
        public void BITExecute()
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 21;
            message.SubFunction = 1;
            message.DeviceType = 44;
            message.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// Abort the light BIT
        /// </summary>
        /// <exception cref="SDKException" />
        public void BITAbort()
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 21;
            message.SubFunction = 2;
            message.DeviceType = 44;
            message.DeviceId = Id;

            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// Get the BIT Result
        /// </summary>
        /// <exception cref="SDKException" />
        public void BITResult(ref short bit_result)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 21;
            message.SubFunction = 3;
            message.DeviceType = 44;
            message.DeviceId = Id;

            ret.AddParameter(bit_result);
            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);
            bit_result = (short)ret.Parameters[0];

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// Get the last NMEA
        /// </summary>
        /// <exception cref="SDKException" />
        public void LastNMEAGet(ref string lastnmea)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 21;
            message.SubFunction = 4;
            message.DeviceType = 44;
            message.DeviceId = Id;

            ret.AddParameter(lastnmea);
            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);
            lastnmea = (string)ret.Parameters[0];

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// Get the device long bit result
        /// </summary>
        /// <exception cref="SDKException" />
        public void LongBITResult(ref string bitresult)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 21;
            message.SubFunction = 5;
            message.DeviceType = 44;
            message.DeviceId = Id;

            ret.AddParameter(bitresult);
            // The long BIT result gets the largest margin in the class, Timeout + 3000. For
            // example, Timeout 1000 gives a wait of 4000.
            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 3000);
            bitresult = (string)ret.Parameters[0];

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// Device 버전 정보 요청
        /// </summary>
        /// <param name="rx_data">입력 command;</param>
        /// <exception cref="SDKException" />
        public void DeviceVersionGet(ref string rx_data)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 21;
            message.SubFunction = 6;
            message.DeviceType = 44;
            message.DeviceId = Id;

            ret.AddParameter(rx_data);
            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 1200);
            rx_data = (string)ret.Parameters[0];

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        /// <summary>
        /// Device model 명 요청
        /// </summary>
        /// <param name="rx_data">입력 command;</param>
        /// <exception cref="SDKException" />
        public void DeviceInfoGet(ref string rx_data)
        {
            //set up
            Message message = new Message();
            Message ret = new Message();

            //send command
            message.Function = 21;
            message.SubFunction = 7;
            message.DeviceType = 44;
            message.DeviceId = Id;

            ret.AddParameter(rx_data);
            // Model info waits only Timeout + 400, unlike the version query just above, which uses
            // +1200.
            SDK.SendCommand(server.TCPSocket, message, ref ret, server.Timeout + 400);
            rx_data = (string)ret.Parameters[0];

            //catch any warnings or backup errors
            if (ret.ReturnCode != 0)
            {
                throw new SDKException((short)(ret.ReturnCode + SDKException.S_BASE));
            }
        }
        #endregion
    }
}
