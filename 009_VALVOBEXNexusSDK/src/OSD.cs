using System;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// Class Representing an OSD Device.
    /// </summary>
    public class OSD : Device
    {
        #region Public Constants
        /// <summary>
        /// Name of the 'Server' property.
        /// </summary>
        public const String PROPERTY_NAME_SERVER = "Server";       

        /// <summary>
        /// Name of the 'ShowMenu' property.
        /// </summary>
        public const String PROPERTY_NAME_SHOW_MENU = "ShowMenu";

        /// <summary>
        /// Name of the 'ShowDate' property.
        /// </summary>
        public const String PROPERTY_NAME_SHOW_DATE = "ShowDate";

        /// <summary>
        /// Name of the 'ShowLabel' property.
        /// </summary>
        public const String PROPERTY_NAME_SHOW_LABEL = "ShowLabel";

        /// <summary>
        /// Name of the 'ShowGEO' property.
        /// </summary>
        public const String PROPERTY_NAME_SHOW_GEO = "ShowGEO";

        /// <summary>
        /// Name of the 'GEOFormat' property.
        /// </summary>
        public const String PROPERTY_NAME_GEO_FORMAT = "GEOFormat";

        /// <summary>
        /// Name of the 'ShowAzEl' property.
        /// </summary>
        public const String PROPERTY_NAME_SHOW_AZ_EL = "ShowAzEl";

        /// <summary>
        /// Name of the 'AzElFormat' property.
        /// </summary>
        public const String PROPERTY_NAME_AZ_EL_FORMAT = "AzElFormat";

        /// <summary>
        /// Name of the 'VideoSignal' property.
        /// </summary>
        public const String PROPERTY_NAME_VIDEO_SIGNAL = "VideoSignal";

        /// <summary>
        /// Name of the 'CameraType' property.
        /// </summary>
        public const String PROPERTY_NAME_CAMERA_TYPE = "CameraType";

        /// <summary>
        /// Name of the 'CameraId' property.
        /// </summary>
        public const String PROPERTY_NAME_CAMERA_ID = "CameraId";

        /// <summary>
        /// Name of the 'Theme' property.
        /// </summary>
        public const String PROPERTY_NAME_THEME = "Theme";

        /// <summary>
        /// Name of the 'IconLevel' property.
        /// </summary>
        public const String PROPERTY_NAME_ICON_LEVEL = "IconLevel";

        /// <summary>
        /// Name of the 'TemperatureUnits' property.
        /// </summary>
        public const String PROPERTY_NAME_TEMPERATURE_UNITS = "TemperatureUnits";

        /// <summary>
        /// Name of the 'HelpTextEnabled' property.
        /// </summary>
        public const String PROPERTY_NAME_HELP_TEXT_ENABLED = "HelpTextEnabled";
        #endregion
        #region Private Constants
        // Number of parameters in the UDP notification:
        private const Int16 EXPECTED_FIELDS = 15;
        #endregion
        #region Private Members
        private Int16 showMenu;
        private Int16 showDate;
        private Int16 showLabel;
        private Int16 showGEO;
        private Int16 geoFormat;
        private Int16 showAzEl;
        private Int16 azElFormat;
        private Int16 videoSignal;
        private Int16 cameraType;
        private Int16 cameraId;
        private Int16 theme;
        private Int16 iconLevel;
        private Int16 temperatureUnits;
        private Int16 helpTextEnabled;
        private Server server;
        #endregion
        #region Constructor
        /// <summary>
        /// Create an OSD device object.
        /// </summary>
        public OSD(Server associatedServer)
        {
            // The server supplies the TCP socket and base timeout used by every command below, so
            // it must be non-null before any command method is called.
            this.server = associatedServer;
        }
        #endregion
        #region Public Properties
        /// <summary>
        /// Get the associated server object.
        /// </summary>
        public Server Server
        {
            get
            {
                return server;
            }
            // The setter is private, so the associated server can only be chosen at construction;
            // the equality check avoids a redundant PropertyChanged.
            private set
            {
                if (this.server == value)
                    return;
                this.server = value;
                this.OnPropertyChanged(PROPERTY_NAME_SERVER);
            }
        }

        /// <summary>
        /// Determines if menu is shown or not a value of 1=ON or 0=OFF
        /// </summary>
        public Int16 ShowMenu
        {
            get
            {
                return this.showMenu;
            }
            set
            {
                // Every property setter returns early on an equal value, so PropertyChanged is
                // raised only on a real change. This matters because notifications reassign all
                // fields each time.
                if (this.showMenu == value)
                    return;
                this.showMenu = value;
                this.OnPropertyChanged(PROPERTY_NAME_SHOW_MENU);
            }
        }

        /// <summary>
        /// Determines if date is shown or not. A value of 1=ON or 0=OFF
        /// </summary>
        public Int16 ShowDate
        {
            get
            {
                return this.showDate;
            }
            set
            {
                if (this.showDate == value)
                    return;
                this.showDate = value;
                this.OnPropertyChanged(PROPERTY_NAME_SHOW_DATE);
            }
        }

        /// <summary>
        /// Determines if labels are shown or not. A value of 1=ON or 0=OFF
        /// </summary>
        public Int16 ShowLabel
        {
            get
            {
                return this.showLabel;
            }
            set
            {
                if (this.showLabel == value)
                    return;
                this.showLabel = value;
                this.OnPropertyChanged(PROPERTY_NAME_SHOW_LABEL);
            }
        }

        /// <summary>
        /// Determines if GEO is shown or not. A value of 1=ON or 0=OFF
        /// </summary>
        public Int16 ShowGEO
        {
            get
            {
                return this.showGEO;
            }
            set
            {
                if (this.showGEO == value)
                    return;
                this.showGEO = value;
                this.OnPropertyChanged(PROPERTY_NAME_SHOW_GEO);
            }
        }

        /// <summary>
        /// Gets and set the GEO notation
        /// </summary>
        public Int16 GEOFormat
        {
            get
            {
                return this.geoFormat;
            }
            set
            {
                if (this.geoFormat == value)
                    return;
                this.geoFormat = value;
                this.OnPropertyChanged(PROPERTY_NAME_GEO_FORMAT);
            }
        }

        /// <summary>
        /// Determines if AZ EL is shown or not. A value of 1=ON or 0=OFF
        /// </summary>
        public Int16 ShowAzEl
        {
            get
            {
                return this.showAzEl;
            }
            set
            {
                if (this.showAzEl == value)
                    return;
                this.showAzEl = value;
                this.OnPropertyChanged(PROPERTY_NAME_SHOW_AZ_EL);
            }
        }

        /// <summary>
        /// Gets and set the AZ EL notation
        /// </summary>
        public Int16 AzElFormat
        {
            get
            {
                return this.azElFormat;
            }
            set
            {
                if (this.azElFormat == value)
                    return;
                this.azElFormat = value;
                this.OnPropertyChanged(PROPERTY_NAME_AZ_EL_FORMAT);
            }
        }

        /// <summary>
        /// VideoSignal status. This references the currently selected video signal.
        /// A value of 0=Other, 1=IR, 2=COLOR, 3=LLL, 4=TI, 5=Diagnostic1, 6=Diagnostic2
        /// </summary>
        public Int16 VideoSignal
        {
            get
            {
                return this.videoSignal;
            }
            set
            {
                if (this.videoSignal == value)
                    return;
                // The setters do not range-check; any Int16 received in a notification is stored
                // as is.
                this.videoSignal = value;
                this.OnPropertyChanged(PROPERTY_NAME_VIDEO_SIGNAL);
            }
        }

        /// <summary>
        /// CameraType status. This is the type of camera if known.
        /// A value of 0=Other, 1=IR, 2=COLOR, 3=LLL, 4=TI
        /// </summary>
        public Int16 CameraType
        {
            get
            {
                return this.cameraType;
            }
            set
            {
                if (this.cameraType == value)
                    return;
                this.cameraType = value;
                this.OnPropertyChanged(PROPERTY_NAME_CAMERA_TYPE);
            }
        }

        /// <summary>
        /// CameraId status. This is the Id of the camera if known.
        /// </summary>
        public Int16 CameraId
        {
            get
            {
                return this.cameraId;
            }
            set
            {
                if (this.cameraId == value)
                    return;
                this.cameraId = value;
                this.OnPropertyChanged(PROPERTY_NAME_CAMERA_ID);
            }
        }

        /// <summary>
        /// UI Theme: A value of 0=Auto, 1=UI ICON, 2=STEALTH, 3=ANIMAL, 4=FSH
        /// </summary>
        public Int16 Theme
        {
            get
            {
                return this.theme;
            }
            set
            {
                if (this.theme == value)
                    return;
                this.theme = value;
                this.OnPropertyChanged(PROPERTY_NAME_THEME);
            }
        }

        /// <summary>
        /// Icon Level Indiator: A value of 0=ALL, 1=UI ONLY, 2=CAMERA ONLY, 3=None
        /// </summary>
        public Int16 IconLevel
        {
            get
            {
                return this.iconLevel;
            }
            set
            {
                if (this.iconLevel == value)
                    return;
                this.iconLevel = value;
                this.OnPropertyChanged(PROPERTY_NAME_ICON_LEVEL);
            }
        }

        /// <summary>
        /// Temperature Units: A value of 0=C, 1=F, 2=K
        /// </summary>
        public Int16 TemperatureUnits
        {
            get
            {
                return this.temperatureUnits;
            }
            set
            {
                if (this.temperatureUnits == value)
                    return;
                this.temperatureUnits = value;
                this.OnPropertyChanged(PROPERTY_NAME_TEMPERATURE_UNITS);
            }
        }

        /// <summary>
        /// HelpText On/Off: A value of 0=Off, 1=On
        /// </summary>
        public Int16 HelpTextEnabled
        {
            get
            {
                return this.helpTextEnabled;
            }
            set
            {
                if (this.helpTextEnabled == value)
                    return;
                this.helpTextEnabled = value;
                this.OnPropertyChanged(PROPERTY_NAME_HELP_TEXT_ENABLED);
            }
        }

        #endregion

        #region Protected Methods
        /// <summary>
        /// Initialize the OSD device with values from a udp notification
        /// </summary>
        /// <param name="udpNotification"></param>
        protected override void InitializeFromUDPNotification(String udpNotification)
        {
            //Update the device data with that from the notification
            char[] delimiterChars = { ',' };
            Byte newId = 0;
            Int16 newHealth = 0;
            Int16 newBIT = 0;
            Int16 newShowMenu = 0;
            Int16 newShowDate = 0;
            Int16 newShowLabel = 0;
            Int16 newShowGEO = 0;
            Int16 newGeoFormat = 0;
            Int16 newShowAzEl = 0;
            Int16 newAzElFormat = 0;
            Int16 newVideoSignal = 0;
            Int16 newCameraType = 0;
            Int16 newCameraId = 0;
            Int16 newTheme = 0;
            Int16 newIconLevel = 0;
            Int16 newTemperatureUnits = 0;
            Int16 newHelpTextEnabled = 0;
            //If locked don't update device data.
            if (Locked)
            {
                return;
            }

            Active = false;
            // Active stays false until every field has been parsed and applied, so a notification
            // that throws part way leaves the device marked inactive rather than half-updated but
            // active.
            String[] parts = udpNotification.Split(delimiterChars);
            // Split never returns null, so in practice only the length and header checks below can
            // reject a message.
            if (parts == null)
            {
                throw new SDKException(101);//0×0065
            }
            // Fewer than 15 comma-separated fields (header through CameraId) is rejected with
            // error 101. Fields 15 to 18 are optional, so both shorter and longer notification
            // formats are accepted.
            if (parts.Length < EXPECTED_FIELDS)
            {
                throw new SDKException(101);//0×0065
            }
            // The first field must be exactly "$OSD"; the comparison is case-sensitive and does
            // not trim whitespace.
            if (parts[0] != "$OSD")
            {
                throw new SDKException(101);//0×0065
            }

            //Convert values from udp message to numbers for internal representation
            Byte.TryParse(parts[1], System.Globalization.NumberStyles.Any, SDK.Culture, out newId);
            // TryParse results are ignored, so an empty or malformed field becomes 0 rather than
            // raising an error. parts[4] is never read.
            Int16.TryParse(parts[2], System.Globalization.NumberStyles.Any, SDK.Culture, out newHealth);
            Int16.TryParse(parts[3], System.Globalization.NumberStyles.Any, SDK.Culture, out newBIT);
            Int16.TryParse(parts[5], System.Globalization.NumberStyles.Any, SDK.Culture, out newShowMenu);
            Int16.TryParse(parts[6], System.Globalization.NumberStyles.Any, SDK.Culture, out newShowDate);
            Int16.TryParse(parts[7], System.Globalization.NumberStyles.Any, SDK.Culture, out newShowLabel);
            Int16.TryParse(parts[8], System.Globalization.NumberStyles.Any, SDK.Culture, out newShowGEO);
            Int16.TryParse(parts[9], System.Globalization.NumberStyles.Any, SDK.Culture, out newGeoFormat);
            Int16.TryParse(parts[10], System.Globalization.NumberStyles.Any, SDK.Culture, out newShowAzEl);
            Int16.TryParse(parts[11], System.Globalization.NumberStyles.Any, SDK.Culture, out newAzElFormat);
            Int16.TryParse(parts[12], System.Globalization.NumberStyles.Any, SDK.Culture, out newVideoSignal);
            Int16.TryParse(parts[13], System.Globalization.NumberStyles.Any, SDK.Culture, out newCameraType);
            Int16.TryParse(parts[14], System.Globalization.NumberStyles.Any, SDK.Culture, out newCameraId);
            // Trailing fields are read only if present. When a shorter notification omits them,
            // the new* values stay 0 but are neither compared nor assigned below, so the previous
            // Theme, IconLevel, TemperatureUnits and HelpTextEnabled are kept.
            if (parts.Length >= 16)
            {
                Int16.TryParse(parts[15], System.Globalization.NumberStyles.Any, SDK.Culture, out newTheme);
            }
            if (parts.Length >= 17)
            {
                Int16.TryParse(parts[16], System.Globalization.NumberStyles.Any, SDK.Culture, out newIconLevel);
            }
            if (parts.Length >= 18)
            {
                Int16.TryParse(parts[17], System.Globalization.NumberStyles.Any, SDK.Culture, out newTemperatureUnits);
            }
            if (parts.Length >= 19)
            {
                Int16.TryParse(parts[18], System.Globalization.NumberStyles.Any, SDK.Culture, out newHelpTextEnabled);
            }
            // Determine if this notification will cause Nexus to send a update notification. Must match how
            // Nexus determines if an update notification is needed.
            bool forceUpdate = this.Id != newId || this.Health != newHealth || this.LastBITResult != newBIT || this.ShowMenu != newShowMenu || this.ShowDate != newShowDate || this.ShowLabel != newShowLabel || this.ShowGEO != newShowGEO || this.GEOFormat != newGeoFormat || this.ShowAzEl != newShowAzEl || this.AzElFormat != newAzElFormat || this.VideoSignal != newVideoSignal || this.CameraType != newCameraType || this.CameraId != newCameraId;
            // Each optional field takes part in the change test only when the notification carried
            // it. An absent field is parsed as 0, so comparing it would report a change that did
            // not happen.
            if (parts.Length >= 16)
            {
                forceUpdate = forceUpdate || this.Theme != newTheme;
            }
            if (parts.Length >= 17)
            {
                forceUpdate = forceUpdate || this.IconLevel != newIconLevel;
            }
            if (parts.Length >= 18)
            {
                forceUpdate = forceUpdate || this.TemperatureUnits != newTemperatureUnits;
            }
            if (parts.Length >= 19)
            {
                forceUpdate = forceUpdate || this.HelpTextEnabled != newHelpTextEnabled;
            }

            // Assignment must follow the forceUpdate computation, because the setters overwrite
            // the current values the comparison reads. Each setter also raises its own
            // PropertyChanged only when its value differs.
            this.Id = newId;
            this.Health = newHealth;
            this.LastBITResult = newBIT;
            this.ShowMenu = newShowMenu;
            this.ShowDate = newShowDate;
            this.ShowLabel = newShowLabel;
            this.ShowGEO = newShowGEO;
            this.GEOFormat = newGeoFormat;
            this.ShowAzEl = newShowAzEl;
            this.AzElFormat = newAzElFormat;
            this.VideoSignal = newVideoSignal;
            this.CameraType = newCameraType;
            this.CameraId = newCameraId;
            if (parts.Length >= 16)
            {
                Theme = newTheme;
            }
            if (parts.Length >= 17)
            {
                IconLevel = newIconLevel;
            }
            if (parts.Length >= 18)
            {
                TemperatureUnits = newTemperatureUnits;
            }
            if (parts.Length >= 19)
            {
                HelpTextEnabled = newHelpTextEnabled;
            }

            // OnDeviceChanged fires once per notification, and only when at least one compared
            // field differs. A repeat of identical data raises no device-level event.
            if (forceUpdate == true)
            {
                OnDeviceChanged();
            }
            // Reached only after a message passed validation. Any of the earlier throws leaves
            // Active false.
            this.Active = true;
        }
        #endregion

        #region Public Methods

        /// <summary>
        /// Turns the OSD Menu on.
        /// </summary>
        public void MenuOn()
        {
            //Create command message
            Message getValueCommand = new Message();
            // Command pattern shared by all methods below: DeviceType plus DeviceId pick the
            // target, Function selects the feature group and SubFunction the operation. These
            // numbers must match what the server expects, so renumbering one breaks that command.
            Message receivedResponse = new Message();
            // Set Message Type (OSD), Function (MenuOn, 1) and SubFunction(1)
            getValueCommand.Function = 1; //Menu Function
            getValueCommand.SubFunction = 1; //Menu On Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Turns the OSD Menu off.
        /// </summary>
        public void MenuOff()
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 1; //Menu Function
            getValueCommand.SubFunction = 2; //Menu Off Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Send an up command to the OSD.
        /// </summary>
        public void MenuUp()
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 1; //Menu Function
            getValueCommand.SubFunction = 3; //Menu Up Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Send an down command to the OSD.
        /// </summary>
        public void MenuDown()
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 1; //Menu Function
            getValueCommand.SubFunction = 4; //Menu Down Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sends OSD Select Command
        /// </summary>
        public void MenuSelect()
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 1; //Menu Function
            getValueCommand.SubFunction = 5; //Menu Select Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Returns OSD Menu On / Off state.
        /// </summary>
        /// <param name="onoff">OSD On/Off State</param>
        public void MenuOnOffGet(ref Int16 onoff)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 1; //Menu Function
            getValueCommand.SubFunction = 6; //Menu OnOff Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            //Add onoff parameter
            receivedResponse.AddParameter(onoff);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            onoff = (Int16)receivedResponse.Parameters[0];            

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sends OSD Menu Cancel Command
        /// </summary>
        public void MenuCancel()
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 1; //Menu Function
            getValueCommand.SubFunction = 7; //Menu Cancel Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Send 16 bit value mapped to a function key
        /// 0 Function Key Period
        /// 1 Function Key 1
        /// 2 Function Key 2
        /// 3 Function Key 3
        /// 4 Function Key 4
        /// 5 Function Key Enter
        /// 6 Function Key East (360)
        /// 7 Function Key West (270)
        /// 8 Function Key North (90)
        /// 9 Function Key South (180)
        /// </summary>
        /// <param name="key">16 bit value mapped to function key</param>
        public void FunctionKeySend(Int16 key)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 1; //Menu Function
            getValueCommand.SubFunction = 8; //Menu FunctionKeySend Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            // The key code is sent as a single Int16 parameter; see the summary for the key
            // mapping. Send, Press and Release differ only in SubFunction (8, 9, 10).
            getValueCommand.AddParameter(key);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Press 16 bit value mapped to a function key
        /// 0 Function Key Period
        /// 1 Function Key 1
        /// 2 Function Key 2
        /// 3 Function Key 3
        /// 4 Function Key 4
        /// 5 Function Key Enter
        /// 6 Function Key East (360)
        /// 7 Function Key West (270)
        /// 8 Function Key North (90)
        /// 9 Function Key South (180)
        /// </summary>
        /// <param name="key">16 bit value mapped to function key</param>
        public void FunctionKeyPress(Int16 key)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 1; //Menu Function
            getValueCommand.SubFunction = 9; //Menu FunctionKeyPress Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            // Press (9) and Release (10) are separate commands, so a caller that presses should
            // follow with a matching release.
            getValueCommand.AddParameter(key);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Release 16 bit value mapped to a function key
        /// 0 Function Key Period
        /// 1 Function Key 1
        /// 2 Function Key 2
        /// 3 Function Key 3
        /// 4 Function Key 4
        /// 5 Function Key Enter
        /// 6 Function Key East (360)
        /// 7 Function Key West (270)
        /// 8 Function Key North (90)
        /// 9 Function Key South (180)
        /// </summary>
        /// <param name="key">16 bit value mapped to function key</param>
        public void FunctionKeyRelease(Int16 key)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 1; //Menu Function
            getValueCommand.SubFunction = 10; //Menu FunctionKeyRelease Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(key);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Open Menu to a specified menu item name in the camera menu.
        /// </summary>
        /// <param name="name">Menu Item Name</param>
        public void MenuOnByName(String name)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 1; //Menu Function
            getValueCommand.SubFunction = 11; //Menu Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            // The menu item name is sent as a string parameter; SubFunction 11 opens by name and
            // 12 by numeric id.
            getValueCommand.AddParameter(name);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Open Menu to a specified Menu Id in the camera menu.
        /// </summary>
        /// <param name="menuid">The menu item id in the Camera menu system</param>
        public void MenuOnById(Int16 menuid)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 1; //Menu Function
            getValueCommand.SubFunction = 12; //Menu Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(menuid);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Toggle the OSD menu on and off
        /// </summary>
        public void MenuToggle()
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 1; //Menu Function
            getValueCommand.SubFunction = 13; //Menu Toggle Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Send a left command to the OSD
        /// </summary>
        public void MenuLeft()
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 1; //Menu Function
            getValueCommand.SubFunction = 14; //Menu Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sends a right command to the OSD
        /// </summary>
        public void MenuRight()
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 1; //Menu Function
            getValueCommand.SubFunction = 15; //Menu Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Set OSD PanTilt Enabled Value
        /// </summary>
        /// <param name="enabled">OSD Pan Tilt enabled</param>
        public void MenuPanTiltEnabledSet(Int16 enabled)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 1; //Menu Function
            getValueCommand.SubFunction = 16; //Menu Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            // The value is sent unvalidated; the device decides whether it is acceptable and
            // reports a nonzero return code if not.
            getValueCommand.AddParameter(enabled);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Returns OSD PanTilt Enabled Value
        /// </summary>
        /// <param name="enabled">OSD Pan Tilt enabled</param>
        public void MenuPanTiltEnabledGet(ref Int16 enabled)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 1; //Menu Function
            getValueCommand.SubFunction = 17; //Menu Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(enabled);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            enabled = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sets On or Off the OSD GEO (Geolocation) display.
        /// Values: 0 = Off; 1 = On Values
        /// </summary>
        /// <param name="onoff">GEO display onoff value</param>
        public void GEOOnOffSet(Int16 onoff)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            // Function 2 is the GEO group; Set and Get use consecutive SubFunctions, odd for set
            // and even for get.
            getValueCommand.Function = 2; //GEO Function
            getValueCommand.SubFunction = 1; //GEO OnOffSet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(onoff);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets On or Off the OSD GEO (Geolocation) display.
        /// </summary>
        /// <param name="onoff">GEO display onoff value</param>
        public void GEOOnOffGet(ref Int16 onoff)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 2; //GEO Function
            getValueCommand.SubFunction = 2; //GEO OnOffGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(onoff);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            onoff = (Int16)receivedResponse.Parameters[0];           

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sets the format of the OSD GEO (Geolocation) display.
        /// Values: 0 = UTM; 1 = DMS (De
        /// </summary>
        /// <param name="format">GEO display format value</param>
        public void GEOFormatSet(Int16 format)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 2; //GEO Function
            getValueCommand.SubFunction = 3; //GEO FormatSet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(format);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets the format of the OSD GEO (Geolocation) display.
        /// Values: 0 = UTM; 1 = DMS (De
        /// </summary>
        /// <param name="format">GEO display format value</param>
        public void GEOFormatGet(ref Int16 format)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 2; //GEO Function
            getValueCommand.SubFunction = 4; //GEO FormatGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(format);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            format = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sets On or Off the OSD AzEl.
        /// Values: 0 = Off, 1 = On Values
        /// </summary>
        /// <param name="onoff">OSD AzEl On/Off display value</param>
        public void AzElOnOffSet(Int16 onoff)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            // Function 3 is the AzEl group, laid out like GEO: 1 OnOffSet, 2 OnOffGet, 3
            // FormatSet, 4 FormatGet.
            getValueCommand.Function = 3; //AzEl Function
            getValueCommand.SubFunction = 1; //AzEl OnOffSet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(onoff);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets On or Off the OSD AzEl.
        /// Values: 0 = Off, 1 = On Values
        /// </summary>
        /// <param name="onoff">OSD AzEl On/Off display value</param>
        public void AzElOnOffGet(ref Int16 onoff)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 3; //AzEl Function
            getValueCommand.SubFunction = 2; //AzEl OnOffGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(onoff);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            onoff = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sets AzEl Display Format, 0 = 360, 1 = 180;
        /// </summary>
        /// <param name="onoff">AzEl Format value</param>
        public void AzElFormatSet(Int16 onoff)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 3; //AzEl Function
            getValueCommand.SubFunction = 3; //AzEl FormatSet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(onoff);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets AzEl Display Format, 0 = 360, 1 = 180;
        /// </summary>
        /// <param name="onoff">AzEl Format value</param>
        public void AzElFormatGet(ref Int16 onoff)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 3; //AzEl Function
            getValueCommand.SubFunction = 4; //AzEl FormatGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(onoff);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            onoff = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sets On or Off the OSD Label.
        /// Values: 0 = Off, 1 = On Values
        /// </summary>
        /// <param name="onoff">OSD Label On/Off display value</param>
        public void LabelOnOffSet(Int16 onoff)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            // Function 4 is the Label group. SubFunctions 1 to 4 act on the global label; 5 to 18
            // take a label id as their first parameter.
            getValueCommand.Function = 4; //Label Function
            getValueCommand.SubFunction = 1; //Label OnOffSet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(onoff);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets On or Off the OSD Label.
        /// Values: 0 = Off, 1 = On Values
        /// </summary>
        /// <param name="onoff">OSD Label On/Off display value</param>
        public void LabelOnOffGet(ref Int16 onoff)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 4; //Label Function
            getValueCommand.SubFunction = 2; //Label OnOffGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(onoff);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            onoff = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sets the OSD Label Content.
        /// </summary>
        /// <param name="content">OSD Label Text value</param>
        public void LabelContentSet(String content)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 4; //Label Function
            getValueCommand.SubFunction = 3; //Label ContentSet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(content);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets the OSD Label Content.
        /// </summary>
        /// <param name="content">OSD Label Text value</param>
        public void LabelContentGet(ref String content)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 4; //Label Function
            getValueCommand.SubFunction = 4; //Label ContentGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(content);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            content = (String)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sets OnOff state for a specific Label by Id. To get a Label to show an id,
        /// set the label to On with LabelSetOnOff(1). Then One or More labels and the
        /// LabelSetContent may be used to set the label text and id values.
        /// Valid Values: 0 = Off, 1 = On
        /// </summary>
        /// <param name="id">The label Id</param>
        /// <param name="onoff">OSD Label onoff value</param>
        public void LabelByIdOnOffSet(Int16 id, Int16 onoff)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 4; //Label Function
            getValueCommand.SubFunction = 5; //Label LabelByIdOnOffSet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            // Parameter order on the wire is id first, then value; the server reads them by
            // position.
            getValueCommand.AddParameter(id);
            getValueCommand.AddParameter(onoff);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets OnOff state for a specific Label by Id. To get a Label to show an id,
        /// set the label to On with LabelSetOnOff(1). Then One or More labels and the
        /// LabelSetContent may be used to set the label text and id values.
        /// Valid Values: 0 = Off, 1 = On
        /// </summary>
        /// <param name="id">The label Id</param>
        /// <param name="onoff">OSD Label onoff value</param>
        public void LabelByIdOnOffGet(Int16 id, ref Int16 onoff)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 4; //Label Function
            getValueCommand.SubFunction = 6; //Label LabelByIdOnOffGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            // The id goes in the command while the response slot receives the value, so a by-id
            // get sends one parameter and reads one back.
            getValueCommand.AddParameter(id);
            receivedResponse.AddParameter(onoff);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            onoff = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        ///  Sets the Text Label state for a specific Label by Id. To get a Label to show an id,
        /// set the label to On with LabelSetOnOff(1). Then One or More labels and the
        /// LabelSetContent may be used to set the label text and id values.
        /// </summary>
        /// <param name="id">The label Id</param>
        /// <param name="content">OSD Label Text value</param>
        public void LabelByIdContentSet(Int16 id, String content)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 4; //Label Function
            getValueCommand.SubFunction = 7; //Label LabelByIdContentSet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(id);
            getValueCommand.AddParameter(content);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        ///  Gets the Text Label state for a specific Label by Id. To get a Label to show an id,
        /// set the label to On with LabelSetOnOff(1). Then One or More labels and the
        /// LabelSetContent may be used to set the label text and id values.
        /// </summary>
        /// <param name="id">The label Id</param>
        /// <param name="content">OSD Label Text value</param>
        public void LabelByIdContentGet(Int16 id, ref String content)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 4; //Label Function
            getValueCommand.SubFunction = 8; //Label LabelByIdContentGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(id);
            receivedResponse.AddParameter(content);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            content = (String)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sets the screen coordinates of the label. To get a Label
        /// to show an id, set the label to On with LabelSetOnOff(1). Then One or More
        /// labels and the LabelSetContent may be used to set the label text and id
        /// values.
        /// </summary>
        /// <param name="id">The label Id</param>
        /// <param name="x">screen x-position. A 0 value results in the text being drawn at the left side of the screen. A value equal to the width of the displayed image results in the right-most pixel of the text string being drawn at the left side of the screen. The units for this value depend on the video signal in use.</param>
        /// <param name="y">screen y-position. A 0 value results in the text being drawn at the top of the screen. A value equal to the height of the displayed
        /// image results in the bottom pixel of the text string being drawn at the top of the screen. The units for this value depend on the video signal in use</param>
        public void LabelByIdLocationSet(Int16 id, Int16 x, Int16 y)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 4; //Label Function
            getValueCommand.SubFunction = 9; //Label LabelByIdLocationSet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(id);
            // x and y are sent as Int16 in that order after the id. Their units depend on the
            // video signal, so no range is checked here.
            getValueCommand.AddParameter(x);
            getValueCommand.AddParameter(y);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets the screen coordinates of the label. To get a Label
        /// to show an id, set the label to On with LabelSetOnOff(1). Then One or More
        /// labels and the LabelSetContent may be used to set the label text and id
        /// values.
        /// </summary>
        /// <param name="id">The label Id</param>
        /// <param name="x">screen x-position. A 0 value results in the text being drawn at the left side of the screen. A value equal to the width of the displayed image results in the right-most pixel of the text string being drawn at the left side of the screen. The units for this value depend on the video signal in use.</param>
        /// <param name="y">screen y-position. A 0 value results in the text being drawn at the top of the screen. A value equal to the height of the displayed
        /// image results in the bottom pixel of the text string being drawn at the top of the screen. The units for this value depend on the video signal in use</param>
        public void LabelByIdLocationGet(Int16 id, ref Int16 x, ref Int16 y)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 4; //Label Function
            getValueCommand.SubFunction = 10; //Label LabelByIdLocationGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(id);
            receivedResponse.AddParameter(x);
            receivedResponse.AddParameter(y);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            x = (Int16)receivedResponse.Parameters[0];
            // The response carries x at index 0 and y at index 1, matching the order the slots
            // were added.
            y = (Int16)receivedResponse.Parameters[1];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <param name="id">The label Id</param>
        /// <param name="size">Text Size</param>
        public void LabelByIdSizeSet(Int16 id, Int16 size)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 4; //Label Function
            getValueCommand.SubFunction = 11; //Label LabelByIdSizeSet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(id);
            getValueCommand.AddParameter(size);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <param name="id">The label Id</param>
        /// <param name="size">Text Size</param>
        public void LabelByIdSizeGet(Int16 id, ref Int16 size)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 4; //Label Function
            getValueCommand.SubFunction = 12; //Label LabelByIdSizeGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(id);
            receivedResponse.AddParameter(size);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            size = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sets the color of the text characters. This value is a hexadecimal string.
        /// Values: Black = 0, Red = 1, Green = 2, Yellow = 3, Blue = 4, Purple = 5, Cyan = 6, White = 7
        /// </summary>
        /// <param name="id">The label Id</param>
        /// <param name="color">Text Color</param>
        public void LabelByIdColorSet(Int16 id, String color)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 4; //Label Function
            getValueCommand.SubFunction = 13; //Label LabelByIdColorSet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(id);
            // The color is sent as a string, not a number, so the caller must format it as the
            // device expects.
            getValueCommand.AddParameter(color);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets the color of the text characters. This value is a hexadecimal string.
        /// Values: Black = 0, Red = 1, Green = 2, Yellow = 3, Blue = 4, Purple = 5, Cyan = 6, White = 7
        /// </summary>
        /// <param name="id">The label Id</param>
        /// <param name="color">Text Color</param>
        public void LabelByIdColorGet(Int16 id, ref String color)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 4; //Label Function
            getValueCommand.SubFunction = 14; //Label LabelByIdColorGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(id);
            receivedResponse.AddParameter(color);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            color = (String)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sets the background color that is drawn behind the label. This value is a
        /// hexadecimal string.
        /// </summary>
        /// <param name="id">The label Id</param>
        /// <param name="color">Text Background Color</param>
        public void LabelByIdBackgroundColorSet(Int16 id, String color)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 4; //Label Function
            getValueCommand.SubFunction = 15; //Label LabelByIdBackgroundColorSet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(id);
            getValueCommand.AddParameter(color);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets the background color that is drawn behind the label. This value is a
        /// hexadecimal string.
        /// </summary>
        /// <param name="id">The label Id</param>
        /// <param name="color">Text Background Color</param>
        public void LabelByIdBackgroundColorGet(Int16 id, ref String color)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 4; //Label Function
            getValueCommand.SubFunction = 16; //Label LabelByIdBackgroundColorGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(id);
            receivedResponse.AddParameter(color);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            color = (String)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sets the bold state of the label.
        /// If this flag is set to a value of 0, then the label is drawn in a regular font.
        /// Else, if the value is set to a value of 1, the label is drawn in a bold font.
        /// </summary>
        /// <param name="id">The label Id</param>
        /// <param name="bold">Bold state. 0 = False, 1 = True</param>
        public void LabelByIdBoldSet(Int16 id, Int16 bold)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 4; //Label Function
            getValueCommand.SubFunction = 17; //Label LabelByIdBoldSet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(id);
            getValueCommand.AddParameter(bold);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets the bold state of the label.
        /// If this flag is set to a value of 0, then the label is drawn in a regular font.
        /// Else, if the value is set to a value of 1, the label is drawn in a bold font.
        /// </summary>
        /// <param name="id">The label Id</param>
        /// <param name="bold">Bold state. 0 = False, 1 = True</param>
        public void LabelByIdBoldGet(Int16 id, ref Int16 bold)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 4; //Label Function
            getValueCommand.SubFunction = 18; //Label LabelByIdBoldGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(id);
            receivedResponse.AddParameter(bold);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            bold = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sets OnOff state for Date.
        /// Valid Vaules: 0 = Off, 1 = On
        /// </summary>
        /// <param name="onoff">OSD Date onoff value</param>
        public void DateOnOffSet(Int16 onoff)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            // Function 5 is the Date group: 1 and 2 handle on/off, 3 and 4 handle the UTC or local
            // format.
            getValueCommand.Function = 5; //Date Function
            getValueCommand.SubFunction = 1; //Date DateOnOffSet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(onoff);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets OnOff state for Date.
        /// Valid Vaules: 0 = Off, 1 = On
        /// </summary>
        /// <param name="onoff">OSD Date onoff value</param>
        public void DateOnOffGet(ref Int16 onoff)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 5; //Date Function
            getValueCommand.SubFunction = 2; //Date DateOnOffGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(onoff);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            onoff = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sets OnOff format for Date UTC or Local.
        /// Valid Vaules: 0 = UTC, 1 = Local
        /// </summary>
        /// <param name="format">OSD Date format value</param>
        public void DateFormatSet(Int16 format)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 5; //Date Function
            getValueCommand.SubFunction = 3; //Date DateFormatSet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(format);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets OnOff format for Date UTC or Local.
        /// Valid Vaules: 0 = UTC, 1 = Local
        /// </summary>
        /// <param name="format">OSD Date format value</param>
        public void DateFormatGet(ref Int16 format)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 5; //Date Function
            getValueCommand.SubFunction = 4; //Date DateFormatGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(format);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            format = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sets the laser rangefinder display on/off.
        /// Valid Vaules: 0 = Off, 1 = On
        /// </summary>
        /// <param name="onoff">laser rangefinder display value</param>
        public void LRFOnOffSet(Int16 onoff)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            // Function 6 is the laser rangefinder group. SubFunctions 5 and 6 carry the three auto
            // settings together.
            getValueCommand.Function = 6; //LRF Function
            getValueCommand.SubFunction = 1; //LRF On Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(onoff);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets the laser rangefinder display on/off.
        /// Valid Vaules: 0 = Off, 1 = On
        /// </summary>
        /// <param name="onoff">laser rangefinder display value</param>
        public void LRFOnOffGet(ref Int16 onoff)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 6; //LRF Function
            getValueCommand.SubFunction = 2; //LRF OnOffGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(onoff);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            onoff = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sets the Laser rangefinder display format (ie:range to target notation).
        /// Valid Vaules: 0 = YARDS, 1 = METERS
        /// </summary>
        /// <param name="format">Laser rangefinder display format</param>
        public void LRFFormatSet(Int16 format)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 6; //LRF Function
            getValueCommand.SubFunction = 3; //LRF FormatSet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(format);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets the Laser rangefinder display format (ie:range to target notation).
        /// Valid Vaules: 0 = YARDS, 1 = METERS
        /// </summary>
        /// <param name="format">Laser rangefinder display format</param>
        public void LRFFormatGet(ref Int16 format)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 6; //LRF Function
            getValueCommand.SubFunction = 4; //LRF FormatGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(format);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            format = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void LRFAutoSet(Int16 autoonoff, Int16 mode, Int16 time)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 6; //LRF Function
            getValueCommand.SubFunction = 5; //LRF AutoSet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            // The three auto values are sent in the order autoonoff, mode, time and are read back
            // in the same order by LRFAutoGet.
            getValueCommand.AddParameter(autoonoff);
            getValueCommand.AddParameter(mode);
            getValueCommand.AddParameter(time);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void LRFAutoGet(ref Int16 autoonoff, ref Int16 mode, ref Int16 time)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 6; //LRF Function
            getValueCommand.SubFunction = 6; //LRF AutoGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(autoonoff);
            receivedResponse.AddParameter(mode);
            receivedResponse.AddParameter(time);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            autoonoff = (Int16)receivedResponse.Parameters[0];
            // Indices 1 and 2 depend on the slot order added above; reordering the AddParameter
            // calls would swap mode and time.
            mode = (Int16)receivedResponse.Parameters[1];
            time = (Int16)receivedResponse.Parameters[2];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sets On or Off the Crosshair display OSD over the live video image.
        /// Valid Vaules: 0 = Off, 1 = On
        /// </summary>
        /// <param name="onoff">Crosshair display value</param>
        public void CrosshairOnOffSet(Int16 onoff)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            // Function 7 is the Crosshair group. It also holds the overlay state (5 and 6) and
            // toggle (7).
            getValueCommand.Function = 7; //Crosshair Function
            getValueCommand.SubFunction = 1; //Crosshair OnOffSet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(onoff);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets On or Off the Crosshair display OSD over the live video image.
        /// Valid Vaules: 0 = Off, 1 = On
        /// </summary>
        /// <param name="onoff">Crosshair display value</param>
        public void CrosshairOnOffGet(ref Int16 onoff)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 7; //Crosshair Function
            getValueCommand.SubFunction = 2; //Crosshair OnOffGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(onoff);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            onoff = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sets the crosshair position.
        /// Valid values: Horizontal (ranges from 0 to 3 x Width of Video) or Vertical (ranges from 0 to 3 x Height of Video)
        /// </summary>
        /// <param name="positionx">Horizontal position of crosshair in the image</param>
        /// <param name="positiony">Vertical position of crosshair in the image</param>
        public void CrosshairPositionSet(Int16 positionx, Int16 positiony)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 7; //Crosshair Function
            getValueCommand.SubFunction = 3; //Crosshair PositionSet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            // Position is sent as Int16, so the documented range of up to 3 × the video width or
            // height must fit within 32767.
            getValueCommand.AddParameter(positionx);
            getValueCommand.AddParameter(positiony);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets the crosshair position.
        /// Valid values: Horizontal (ranges from 0 to 3 x Width of Video) or Vertical (ranges from 0 to 3 x Height of Video)
        /// </summary>
        /// <param name="positionx">Horizontal position of crosshair in the image</param>
        /// <param name="positiony">Vertical position of crosshair in the image</param>
        public void CrosshairPositionGet(ref Int16 positionx, ref Int16 positiony)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 7; //Crosshair Function
            getValueCommand.SubFunction = 4; //Crosshair PositionGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(positionx);
            receivedResponse.AddParameter(positiony);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            positionx = (Int16)receivedResponse.Parameters[0];
            positiony = (Int16)receivedResponse.Parameters[1];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sets the crosshair overlay state.
        /// Valid Vaules: 0 = Hide, 1 = Show
        /// </summary>
        /// <param name="state">Crosshair overlay state</param>
        public void OverlaySet(Int16 state)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 7; //Crosshair Function
            getValueCommand.SubFunction = 5; //Crosshair OverlaySet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(state);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets the crosshair overlay state.
        /// Valid Vaules: 0 = Hide, 1 = Show
        /// </summary>
        /// <param name="state">Crosshair overlay state</param>
        public void OverlayGet(ref Int16 state)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 7; //Crosshair Function
            getValueCommand.SubFunction = 6; //Crosshair OverlayGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(state);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            state = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Toggles the Crosshair OSD.
        /// </summary>
        public void CrosshairToggle()
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 7; //Crosshair Function
            getValueCommand.SubFunction = 7; //Crosshair Toggle Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sets the display units for temperatures.
        /// Valid Vaules: 0 = C, 1 = F
        /// </summary>
        /// <param name="units">Temeperature display units</param>
        public void TemperatureUnitsSet(Int16 units)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            // Function 8 carries temperature units (1, 2), help text (3 to 5) and language (6, 7)
            // despite the inline group name.
            getValueCommand.Function = 8; //Temperature Function
            getValueCommand.SubFunction = 1; //Temperature UnitsSet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(units);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets the display units for temperatures.
        /// Valid Vaules: 0 = C, 1 = F
        /// </summary>
        /// <param name="units">Temeperature display units</param>
        public void TemperatureUnitsGet(ref Int16 units)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 8; //Temperature Function
            getValueCommand.SubFunction = 2; //Temperature UnitsGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(units);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            units = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sets if help text is enabled.
        /// Valid Vaules: 0 = Off, 1 = On
        /// </summary>
        /// <param name="enabled">Help text is enabled</param>
        public void HelpTextEnabledSet(Int16 enabled)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            // Help text shares Function 8 with temperature units; only the SubFunction separates
            // them.
            getValueCommand.Function = 8; //Temperature Function
            getValueCommand.SubFunction = 3; //Temperature HelpTextEnabledSet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(enabled);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets if help text is enabled.
        /// Valid Vaules: 0 = Off, 1 = On
        /// </summary>
        /// <param name="enabled">Help text is enabled</param>
        public void HelpTextEnabledGet(ref Int16 enabled)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 8; //Temperature Function
            getValueCommand.SubFunction = 4; //Temperature HelpTextEnabledGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(enabled);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            enabled = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Toggles whether help text is enabled.
        /// </summary>
        public void HelpTextEnabledToggle()
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 8; //Temperature Function
            getValueCommand.SubFunction = 5; //Temperature HelpTextEnabledToggle Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Sets the camera language.
        /// Supported Vaules: ENG (English)
        /// </summary>
        /// <param name="language">Text language</param>
        public void LanguageSet(String language)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 8; //Temperature Function
            // The language is sent as a free-form string; no check is made against supported
            // values.
            getValueCommand.SubFunction = 6; //Language Set Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(language);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Gets the camera language.
        /// Supported Vaules: ENG (English)
        /// </summary>
        /// <param name="language">Text language</param>
        public void LanguageGet(ref String language)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 8; //Temperature Function
            getValueCommand.SubFunction = 7; //Language Get Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(language);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            language = (String)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }
        
        /// <summary>
        /// Reset Display to original factory defaults.
        /// </summary>
        public void Reset()
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            // Function 18 is the display group. SubFunctions 1 to 28 cover reset, clear, icon
            // levels, per-icon enable/set/get/toggle triples, and theme.
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 1; //Reset (New in Nexus 11)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Video Analytics State Set.
        /// </summary>
        /// <param name="vaenabled">1 = VA Enabled</param>
        public void VAEnableSet(Int16 vaenabled)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            // Function 9 is the video analytics group, with one set and one get.
            getValueCommand.Function = 9; //VA Function
            getValueCommand.SubFunction = 1; //VA State Set (New in Nexus 12)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(vaenabled);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Video Analytics State Get.
        /// </summary>
        /// <param name="vaenabled">1 = VA Enabled</param>
        public void VAEnableGet(ref Int16 vaenabled)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 9; //VA Function
            getValueCommand.SubFunction = 2; //VA State Get (New in Nexus 12)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(vaenabled);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            vaenabled = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void ClearDisplay()
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 2; //ClearDisplay (New in Nexus 11)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconsLevelSet(Int16 level)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            // This sets the device's icon level; the IconLevel property only changes when a later
            // notification reports the new value.
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 3; //IconsLevelSet (New in Nexus 11)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(level);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconsLevelGet(ref Int16 level)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 4; //IconsLevelGet (New in Nexus 11)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(level);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            level = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Icon level cycle to next setting.
        /// </summary>
        public void IconsLevelToggle()
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            // The toggle cycles on the device; the new level is known locally only after a
            // notification or IconsLevelGet.
            getValueCommand.SubFunction = 5; //IconsLevelToggle (New in Nexus 11)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconPCEnableSet(Int16 enable)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            // Each icon has an enable triple at consecutive SubFunctions: Set, Get, Toggle (for
            // example 6, 7, 8 here).
            getValueCommand.SubFunction = 6; //IconPCEnableSet (New in Nexus 11)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(enable);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconPCEnableGet(ref Int16 enable)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 7; //IconPCEnableGet (New in Nexus 11)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(enable);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            enable = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconPCEnableToggle()
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 8; //IconPCEnableToggle (New in Nexus 11)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconJCUEnableSet(Int16 enable)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 9; //IconJCUEnableSet (New in Nexus 11)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(enable);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconJCUEnableGet(ref Int16 enable)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 10; //IconJCUEnableGet (New in Nexus 11)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(enable);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            enable = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconJCUEnableToggle()
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 11; //IconJCUEnableToggle (New in Nexus 11)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconAzimuthEnableSet(Int16 enable)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 12; //IconAzimuthEnableSet (New in Nexus 11)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(enable);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconAzimuthEnableGet(ref Int16 enable)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 13; //IconAzimuthEnableGet (New in Nexus 11)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(enable);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            enable = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconAzimuthEnableToggle()
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 14; //IconAzimuthEnableToggle (New in Nexus 11)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconElevationEnableSet(Int16 enable)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 15; //IconElevationEnableSet (New in Nexus 11)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(enable);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconElevationEnableGet(ref Int16 enable)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 16; //IconElevationEnableGet (New in Nexus 11)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(enable);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            enable = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconElevationEnableToggle()
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 17; //IconElevationEnableToggle (New in Nexus 11)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconsStabilizationEnableSet(Int16 enable)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 18; //IconStabilizationEnableSet (New in Nexus 11)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(enable);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconStabilizationEnableGet(ref Int16 enable)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 19; //IconStabilizationEnableGet (New in Nexus 11)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(enable);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            enable = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconStabilizationEnableToggle()
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 20; //IconStabilizationEnableToggle (New in Nexus 11)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void ThemeSet(Int16 theme)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 21; //ThemeSet (New in Nexus 11)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            // ThemeSet does not update the Theme property directly; that is refreshed from
            // notifications.
            getValueCommand.AddParameter(theme);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void ThemeGet(ref Int16 theme)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 22; //ThemeGet (New in Nexus 11)
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(theme);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            theme = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconVALVOBEXEnableSet(Int16 enable)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 23; //IconVALVOBEXEnableSet
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(enable);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconVALVOBEXEnableGet(ref Int16 enable)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 24; //IconVALVOBEXEnableGet
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(enable);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            enable = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconVALVOBEXEnableToggle()
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 25; //IconVALVOBEXEnableToggle
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconCameraEnableSet(Int16 enable)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 26; //IconCameraEnableSet
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(enable);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconCameraEnableGet(ref Int16 enable)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 27; //IconCameraEnableGet
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(enable);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            enable = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void IconCameraEnableToggle()
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 18; //DisplayFunction
            getValueCommand.SubFunction = 28; //IconCameraEnableToggle
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void RawCommandSend(Int16 cmd_timeout, Int16 rx_expected, String tx_data, ref String rx_data)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            // Function 19 sends raw data through the device: SubFunction 1 is the binary form and
            // 2 the ASCII form. Both take the parameters cmd_timeout, rx_expected, tx_data in that
            // order.
            getValueCommand.Function = 19; //RawCommand Function
            getValueCommand.SubFunction = 1; //Get for binary data
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(cmd_timeout);
            getValueCommand.AddParameter(rx_expected);
            getValueCommand.AddParameter(tx_data);
            // rx_data only seeds the response slot; the received data replaces it after the call.
            receivedResponse.AddParameter(rx_data);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            rx_data = (String)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void RawCommandASCIISend(Int16 cmd_timeout, Int16 rx_expected, String tx_data, ref String rx_data)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 19; //RawCommand Function
            getValueCommand.SubFunction = 2; //Get for ASCII
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(cmd_timeout);
            getValueCommand.AddParameter((Int16)rx_expected);
            getValueCommand.AddParameter(tx_data);
            receivedResponse.AddParameter(rx_data);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            rx_data = (String)receivedResponse.Parameters[0];            

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void HealthGet(ref Int16 health)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            // Function 20 queries health on demand, separate from the Health value taken from
            // notifications.
            getValueCommand.Function = 20; //Health Function
            getValueCommand.SubFunction = 1; //Get Health
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(health);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            health = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void BITExecute()
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            // Function 21 groups diagnostics: 1 execute BIT, 2 abort, 3 short result, 4 last NMEA,
            // 5 long result, 6 version, 7 info, 11 and 12 web settings.
            getValueCommand.Function = 21; //BIT Function
            getValueCommand.SubFunction = 1; //Execute BIT
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void BITAbort()
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 21; //BIT Function
            getValueCommand.SubFunction = 2; //Abort Command
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void BITResult(ref Int16 bit_result)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 21; //BIT Function
            // This returns the result of a BIT on request; LastBITResult on the device object is
            // only updated from notifications.
            getValueCommand.SubFunction = 3; //Get for Result
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(bit_result);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            bit_result = (Int16)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void LastNMEAGet(ref String lastnmea)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            // Same Function 21 diagnostics group as the BIT commands.
            getValueCommand.Function = 21;
            getValueCommand.SubFunction = 4; //Get for Last NMEA Retrieval Command Info
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(lastnmea);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            lastnmea = (String)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void LongBITResult(ref String bitresult)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 21; //BIT Function
            getValueCommand.SubFunction = 5; //Get for Long BIT Result
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(bitresult);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 3000);

            //extract parameters
            bitresult = (String)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void DeviceVersionGet(ref string rx_data)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 21;
            getValueCommand.SubFunction = 6; //Get for Version
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(rx_data);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            rx_data = (String)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void DeviceInfoGet(ref string rx_data)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 21;
            getValueCommand.SubFunction = 7; //Get for Info
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(rx_data);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            rx_data = (String)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void WebSettingsSet(string settings, ref string settingsreturns)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 21;
            getValueCommand.SubFunction = 11; // Setting command of Web UI settings
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            getValueCommand.AddParameter(settings);
            receivedResponse.AddParameter(settingsreturns);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 1000);

            //extract parameters
            settingsreturns = (String)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void WebSettingsGet(ref string settings)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 21;
            getValueCommand.SubFunction = 12; // Getting command of OSD device configuration
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(settings);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            settings = (String)receivedResponse.Parameters[0];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Set the expert mode, type, eTX and eRX
        /// </summary>
        /// <param name="onoff">Expert mode 0 = off, 1 = on</param>
        /// <param name="type">Type 0 = raw, 1 = ascii</param>
        /// <param name="etx">Expect 00 to FF</param>
        /// <param name="erx">Expect 00 to FF</param>
        public void ExpertModeSet(Int16 onoff, Int16 type, Int16 etx, Int16 erx)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            // Function 22 is the expert group: 1 set mode, 2 get mode, 3 write data, 4 read data.
            getValueCommand.Function = 22; //EXPERT Function
            getValueCommand.SubFunction = 1; //ExpertModeSet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            // Parameters go in the order onoff, type, etx, erx; ExpertModeGet reads them back at
            // indices 0 to 3 in the same order.
            getValueCommand.AddParameter(onoff);
            getValueCommand.AddParameter(type);
            getValueCommand.AddParameter(etx);
            getValueCommand.AddParameter(erx);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        /// <summary>
        /// Get the expert mode, type, eTX and eRX
        /// </summary>
        /// <param name="onoff">Expert mode 0 = off, 1 = on</param>
        /// <param name="type">Type 0 = raw, 1 = ascii</param>
        /// <param name="etx">Expect 00 to FF</param>
        /// <param name="erx">Expect 00 to FF</param>
        public void ExpertModeGet(ref Int16 onoff, ref Int16 type, ref Int16 etx, ref Int16 erx)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 22; //EXPERT Function
            getValueCommand.SubFunction = 2; //ExpertModeGet Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            receivedResponse.AddParameter(onoff);
            receivedResponse.AddParameter(type);
            receivedResponse.AddParameter(etx);
            receivedResponse.AddParameter(erx);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            onoff = (Int16)receivedResponse.Parameters[0];
            type = (Int16)receivedResponse.Parameters[1];
            etx = (Int16)receivedResponse.Parameters[2];
            erx = (Int16)receivedResponse.Parameters[3];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void ExpertDataWrite(Int16 counttx, Int16 timeoutrx, String datatx, ref Int16 countrx, ref String datarx)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 22; //EXPERT Function
            getValueCommand.SubFunction = 3; //ExpertDataWrite Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            // The write sends count, receive timeout and data. The response returns the received
            // count at index 0 and the data at index 1.
            getValueCommand.AddParameter(counttx);
            getValueCommand.AddParameter(timeoutrx);
            getValueCommand.AddParameter(datatx);
            receivedResponse.AddParameter(countrx);
            receivedResponse.AddParameter(datarx);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            countrx = (Int16)receivedResponse.Parameters[0];
            datarx = (String)receivedResponse.Parameters[1];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }

        public void ExpertDataRead(Int16 timeoutrx, ref Int16 countrx, ref String datarx)
        {
            //Create command message
            Message getValueCommand = new Message();
            Message receivedResponse = new Message();
            getValueCommand.Function = 22; //EXPERT Function
            getValueCommand.SubFunction = 4; //ExpertDataRead Function
            getValueCommand.DeviceType = (Int16)PelcoDeviceType.OSD;
            getValueCommand.DeviceId = this.Id;
            // A read sends only the receive timeout and returns count and data in the same layout
            // as ExpertDataWrite.
            getValueCommand.AddParameter(timeoutrx);
            receivedResponse.AddParameter(countrx);
            receivedResponse.AddParameter(datarx);

            //Send command
            SDK.SendCommand(this.server.TCPSocket, getValueCommand, ref receivedResponse, this.server.Timeout + 400);

            //extract parameters
            countrx = (Int16)receivedResponse.Parameters[0];
            datarx = (String)receivedResponse.Parameters[1];

            // Check Return Code
            if (receivedResponse.ReturnCode != 0)
                throw new SDKException((Int16)(receivedResponse.ReturnCode + SDKException.S_BASE));
        }
        #endregion
    }
}
