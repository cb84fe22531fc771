/*
 * Models one video tracker attached to a Server: it keeps a cached copy of the tracker's reported
 * state and has one method per remote command. InitializeFromUDPNotification refreshes the cache.
 * It splits a comma-separated status line that must start with "$VT" and parses each position into
 * a local. It then compares the locals with the current properties and writes them through the
 * property setters. Each changed value raises PropertyChanged, and a single OnDeviceChanged
 * follows if anything differed. Every command method fills a Message with a Function, a
 * SubFunction, the video tracker device type and this device's Id, then sends it with
 * SDK.SendCommand over the server's TCPSocket. Any reply code other than SDK_NO_ERROR becomes an
 * SDKException, so commands need a server with a usable socket and a meaningful Id.
 */
using System;
using System.Runtime.CompilerServices;

namespace VALVOBEX.Nexus.SDK
{
    /// <summary>
    /// Class implementing the VideoTracker
    /// </summary>
    public class VideoTracker : Device
    {
        #region CONSTANTS
        /// <summary>
        /// The property name used for the Server property
        /// </summary>
        public const string PROPERTY_NAME_SERVER = "Server";
        /// <summary>
        /// The property name used for the Engaged property
        /// </summary>
        public const string PROPERTY_NAME_ENGAGED = "Engaged";
        /// <summary>
        /// The property name used for the TrackingState property
        /// </summary>
        public const string PROPERTY_NAME_TRACKING_STATE = "TrackingState";
        /// <summary>
        /// The property name used for the Status property
        /// </summary>
        public const string PROPERTY_NAME_STATUS = "Status";
        /// <summary>
        /// The property name used for the TrackErrorX property
        /// </summary>
        public const string PROPERTY_NAME_TRACK_ERROR_X = "TrackErrorX";
        /// <summary>
        /// The property name used for the TrackErrorY property
        /// </summary>
        public const string PROPERTY_NAME_TRACK_ERROR_Y = "TrackErrorY";
        /// <summary>
        /// The property name used for the TrackMode property
        /// </summary>
        public const string PROPERTY_NAME_TRACK_MODE = "TrackMode";
        /// <summary>
        /// The property name used for the TargetPolarity property
        /// </summary>
        public const string PROPERTY_NAME_TARGET_POLARITY = "TargetPolarity";
        /// <summary>
        /// The property name used for the GateSizeX property
        /// </summary>
        public const string PROPERTY_NAME_GATE_SIZE_X = "GateSizeX";
        /// <summary>
        /// The property name used for the GateSizeY property
        /// </summary>
        public const string PROPERTY_NAME_GATE_SIZE_Y = "GateSizeY";
        /// <summary>
        /// The property name used for the PTId property
        /// </summary>
        public const string PROPERTY_NAME_PT_ID = "PTId";
        /// <summary>
        /// The property name used for the FirstAnalogInputType property
        /// </summary>
        public const string PROPERTY_NAME_FIRST_ANALOG_INPUT_TYPE = "FirstAnalogInputType";
        /// <summary>
        /// The property name used for the FirstAnalogInputId property
        /// </summary>
        public const string PROPERTY_NAME_FIRST_ANALOG_INPUT_ID = "FirstAnalogInputId";
        /// <summary>
        /// The property name used for the SecondAnalogInputType property
        /// </summary>
        public const string PROPERTY_NAME_SECOND_ANALOG_INPUT_TYPE = "SecondAnalogInputType";
        /// <summary>
        /// The property name used for the SecondAnalogInputId property
        /// </summary>
        public const string PROPERTY_NAME_SECOND_ANALOG_INPUT_ID = "SecondAnalogInputId";
        /// <summary>
        /// The property name used for the Source property
        /// </summary>
        public const string PROPERTY_NAME_SOURCE = "Source";
        /// <summary>
        /// The property name used for the Display property
        /// </summary>
        public const string PROPERTY_NAME_DISPLAY = "Display";
        /// <summary>
        /// The property name used for the AutoThreshold property
        /// </summary>
        public const string PROPERTY_NAME_AUTO_THRESHOLD = "AutoThreshold";
        /// <summary>
        /// The property name used for the WhiteThreshold property
        /// </summary>
        public const string PROPERTY_NAME_WHITE_THRESHOLD = "WhiteThreshold";
        /// <summary>
        /// The property name used for the BlackThreshold property
        /// </summary>
        public const string PROPERTY_NAME_BLACK_THRESHOLD = "BlackThreshold";
        /// <summary>
        /// The property name used for the ElectronicStabilization property
        /// </summary>
        public const string PROPERTY_NAME_ELECTRONIC_STABILIZATION = "ElectronicStabilization";
        /// <summary>
        /// The property name used for the Power property
        /// </summary>
        public const string PROPERTY_NAME_POWER = "Power";
        /// <summary>
        /// The property name used for the TargetSizeX property
        /// </summary>
        public const string PROPERTY_NAME_TARGET_SIZE_X = "TargetSizeX";
        /// <summary>
        /// The property name used for the TargetSizeY property
        /// </summary>
        public const string PROPERTY_NAME_TARGET_SIZE_Y = "TargetSizeY";
        /// <summary>
        /// The property name used for the AcquisitionMode property
        /// </summary>
        public const string PROPERTY_NAME_ACQUISITION_MODE = "AcquisitionMode";
        /// <summary>
        /// The property name used for the GatePositionX property
        /// </summary>
        public const string PROPERTY_NAME_GATE_POSITION_X = "GatePositionX";
        /// <summary>
        /// The property name used for the GatePositionY property
        /// </summary>
        public const string PROPERTY_NAME_GATE_POSITION_Y = "GatePositionY";
        /// <summary>
        /// The property name used for the ThirdAnalogInputType property
        /// </summary>
        public const string PROPERTY_NAME_THIRD_ANALOG_INPUT_TYPE = "ThirdAnalogInputType";
        /// <summary>
        /// The property name used for the ThirdAnalogInputId property
        /// </summary>
        public const string PROPERTY_NAME_THIRD_ANALOG_INPUT_ID = "ThirdAnalogInputId";
        /// <summary>
        /// The property name used for the SecondSource property
        /// </summary>
        public const string PROPERTY_NAME_SECOND_SOURCE = "SecondSource";
        /// <summary>
        /// The property name used for the FrameSizeX property
        /// </summary>
        public const string PROPERTY_NAME_FRAME_SIZE_X = "FrameSizeX";
        /// <summary>
        /// The property name used for the FrameSizeY property
        /// </summary>
        public const string PROPERTY_NAME_FRAME_SIZE_Y = "FrameSizeY";
        #endregion CONSTANTS
        #region PRIVATE VARS
        /// <summary>
        /// The expected number of fields
        /// </summary>
        private const short EXPECTED_FIELDS = 24;
        /// <summary>
        /// unknown value constant
        /// </summary>
        private const short NONE = -1;
        /// <summary>
        /// Cached device state, one field per status-line value. Apart from the constructor's
        /// presets, these fields are written only through their property setters, so a change
        /// always raises PropertyChanged with the matching PROPERTY_NAME_ constant. Assigning one
        /// of the public properties only changes this cache and sends nothing to the device; the
        /// command methods further down are the only path that reaches the hardware.
        /// </summary>
        private short engaged;
        private short trackingState;
        private short status;
        /// <summary>
        /// The two tracking errors are the only floats in the status line. Every other numeric
        /// value is parsed as a 16-bit short, and the device Id as a byte.
        /// </summary>
        private float trackErrorX;
        private float trackErrorY;
        private short trackMode;
        private short targetPolarity;
        /// <summary>
        /// Gate size comes from status tokens 12 and 13. GateCustomSizeGet and AcqGateCustomSizeGet
        /// hand their values to the caller and never write these fields.
        /// </summary>
        private short gateSizeX;
        private short gateSizeY;
        /// <summary>
        /// Filled from token 14 of each status line; it reads 0 until the first accepted line.
        /// </summary>
        private short ptId;
        /// <summary>
        /// The first two analog input type/id pairs come from mandatory tokens 15 to 18. The third
        /// pair comes from optional tokens 31 and 32.
        /// </summary>
        private short firstAnalogInputType;
        private short firstAnalogInputId;
        private short secondAnalogInputType;
        private short secondAnalogInputId;
        /// <summary>
        /// source is read from mandatory token 19 and secondSource from optional token 33.
        /// SourceSet and SourceToOutputSet write neither field.
        /// </summary>
        private short source;
        private short display;
        private short autoThreshold;
        private short whiteThreshold;
        private short blackThreshold;
        /// <summary>
        /// From here on each field maps to an optional trailing token, numbered 24 through 35. A
        /// status line too short to carry a token leaves that field at its previous value, which is
        /// 0 on a new instance except for the target size pair.
        /// </summary>
        private short electronicStabilization;
        private short power;
        /// <summary>
        /// Target size starts at NONE (-1) through the constructor. A reader can tell "never
        /// reported" from a reported 0 until a status line has at least 27 tokens for X, or 28 for
        /// Y.
        /// </summary>
        private short targetSizeX;
        private short targetSizeY;
        private short acquisitionMode;
        private short gatePositionX;
        private short gatePositionY;
        private short thirdAnalogInputType;
        private short thirdAnalogInputId;
        private short secondSource;
        /// <summary>
        /// Frame size is the last pair in the status line, so frameSizeY is only refreshed by a
        /// line of 36 or more tokens.
        /// </summary>
        private short frameSizeX;
        private short frameSizeY;
        /// <summary>
        /// The server associated to the VideoTracker
        /// </summary>
        private Server server;
        #endregion PRIVATE VARS
        #region CONSTRUCTOR
        /// <summary>
        /// The VideoTracker constructor
        /// </summary>
        /// <param name="associatedServer">The server associated to the VideoTracker</param>
        public VideoTracker(Server associatedServer)
        {
            // Stored straight into the field instead of through the Server setter, so constructing
            // raises no PropertyChanged. No null check is made here, and every command method
            // later dereferences this.server for its TCPSocket and Timeout.
            server = associatedServer;
            // All other cached shorts start at the default 0; only this pair is preset. A fresh
            // instance therefore reports -1 for both target size values until the status line
            // carries them.
            targetSizeX = VideoTracker.NONE;
            targetSizeY = VideoTracker.NONE;
        }
        #endregion CONSTRUCTOR
        #region PROPERTIES
        /// <summary>
        /// The Server property
        /// </summary>
        public Server Server
        {
            get
            {
                return this.server;
            }
            // The setter is private, so outside code can read the server but cannot rebind the
            // tracker to another one.
            private set
            {
                // Setting the same server again returns early, so no redundant
                // PROPERTY_NAME_SERVER notification is raised.
                if (this.server == value)
                    return;

                this.server = value;
                this.OnPropertyChanged(PROPERTY_NAME_SERVER);
            }
        }

        /// <summary>
        /// The Engaged property
        /// </summary>
        public short Engaged
        {
            get
            {
                return this.engaged;
            }
            set
            {
                // Every setter in this region follows the same rule: an equal value returns early,
                // so PropertyChanged fires only on a real change. InitializeFromUDPNotification
                // relies on this because it writes every value on each status line, and listeners
                // then hear only about the values that differ. Engaged comes from token 5;
                // EngageAutoTracker and DisengageAutoTracker send commands, while this setter only
                // changes the cache.
                if (this.engaged == value)
                    return;

                this.engaged = value;
                this.OnPropertyChanged(PROPERTY_NAME_ENGAGED);
            }
        }
        /// <summary>
        /// The TrackingState property
        /// </summary>
        public short TrackingState
        {
            get
            {
                return this.trackingState;
            }
            set
            {
                // Filled from token 6. If a status line repeats the cached value, nothing is
                // raised here, although a difference elsewhere in the same line still triggers the
                // single OnDeviceChanged.
                if (this.trackingState == value)
                    return;

                this.trackingState = value;
                this.OnPropertyChanged(PROPERTY_NAME_TRACKING_STATE);
            }
        }
        /// <summary>
        /// The Status property
        /// </summary>
        public short Status
        {
            get
            {
                return this.status;
            }
            set
            {
                // Filled from token 7. A token that fails to parse arrives as 0, so a garbled
                // field flips this to 0 and raises a notification like any real change.
                if (this.status == value)
                    return;

                this.status = value;
                this.OnPropertyChanged(PROPERTY_NAME_STATUS);
            }
        }
        /// <summary>
        /// The TrackErrorX property
        /// </summary>
        public float TrackErrorX
        {
            get
            {
                return this.trackErrorX;
            }
            set
            {
                // Filled from token 8 with an exact float comparison. If a NaN ever reaches this
                // setter, the comparison is false even against a cached NaN, so it is reassigned
                // and PropertyChanged is raised on every status line.
                if (this.trackErrorX == value)
                    return;

                this.trackErrorX = value;
                this.OnPropertyChanged(PROPERTY_NAME_TRACK_ERROR_X);
            }
        }
        /// <summary>
        /// The TrackErrorY property
        /// </summary>
        public float TrackErrorY
        {
            get
            {
                return this.trackErrorY;
            }
            set
            {
                // Filled from token 9. Floats are compared exactly, so a value that differs only
                // in its last bit, such as 0.1f against the next representable float, counts as a
                // change and notifies.
                if (this.trackErrorY == value)
                    return;

                this.trackErrorY = value;
                this.OnPropertyChanged(PROPERTY_NAME_TRACK_ERROR_Y);
            }
        }
        /// <summary>
        /// The TrackMode property
        /// </summary>
        public short TrackMode
        {
            get
            {
                return this.trackMode;
            }
            set
            {
                // Filled from token 10. Assigning it here changes only the cache; ModeSet and
                // ModeToggle are the calls that send a tracking mode command.
                if (this.trackMode == value)
                    return;

                this.trackMode = value;
                this.OnPropertyChanged(PROPERTY_NAME_TRACK_MODE);
            }
        }
        /// <summary>
        /// The TargetPolarity property
        /// </summary>
        public short TargetPolarity
        {
            get
            {
                return this.targetPolarity;
            }
            set
            {
                // Filled from token 11. TrackPolaritySet and AcqPolaritySet send commands but
                // leave this cached value alone until the next status line.
                if (this.targetPolarity == value)
                    return;

                this.targetPolarity = value;
                this.OnPropertyChanged(PROPERTY_NAME_TARGET_POLARITY);
            }
        }
        /// <summary>
        /// The GateSizeX property
        /// </summary>
        public short GateSizeX
        {
            get
            {
                return this.gateSizeX;
            }
            set
            {
                // Filled from token 12, the first of the two gate size tokens.
                if (this.gateSizeX == value)
                    return;

                this.gateSizeX = value;
                this.OnPropertyChanged(PROPERTY_NAME_GATE_SIZE_X);
            }
        }
        /// <summary>
        /// The GateSizeY property
        /// </summary>
        public short GateSizeY
        {
            get
            {
                return this.gateSizeY;
            }
            set
            {
                // Filled from token 13. It is compared and assigned separately from GateSizeX, so
                // a status line changing only Y raises just PROPERTY_NAME_GATE_SIZE_Y.
                if (this.gateSizeY == value)
                    return;

                this.gateSizeY = value;
                this.OnPropertyChanged(PROPERTY_NAME_GATE_SIZE_Y);
            }
        }
        /// <summary>
        /// The PTId property
        /// </summary>
        public short PTId
        {
            get
            {
                return this.ptId;
            }
            set
            {
                // Filled from token 14 of the status line.
                if (this.ptId == value)
                    return;

                this.ptId = value;
                this.OnPropertyChanged(PROPERTY_NAME_PT_ID);
            }
        }
        /// <summary>
        /// The FirstAnalogInputType property
        /// </summary>
        public short FirstAnalogInputType
        {
            get
            {
                return this.firstAnalogInputType;
            }
            set
            {
                // Filled from token 15, the type half of the first analog input pair.
                if (this.firstAnalogInputType == value)
                    return;

                this.firstAnalogInputType = value;
                this.OnPropertyChanged(PROPERTY_NAME_FIRST_ANALOG_INPUT_TYPE);
            }
        }
        /// <summary>
        /// The FirstAnalogInputId property
        /// </summary>
        public short FirstAnalogInputId
        {
            get
            {
                return this.firstAnalogInputId;
            }
            set
            {
                // Filled from token 16, the id half of the first analog input pair.
                if (this.firstAnalogInputId == value)
                    return;

                this.firstAnalogInputId = value;
                this.OnPropertyChanged(PROPERTY_NAME_FIRST_ANALOG_INPUT_ID);
            }
        }
        /// <summary>
        /// The SecondAnalogInputType property
        /// </summary>
        public short SecondAnalogInputType
        {
            get
            {
                return this.secondAnalogInputType;
            }
            set
            {
                // Filled from token 17, the type half of the second analog input pair.
                if (this.secondAnalogInputType == value)
                    return;

                this.secondAnalogInputType = value;
                this.OnPropertyChanged(PROPERTY_NAME_SECOND_ANALOG_INPUT_TYPE);
            }
        }
        /// <summary>
        /// The SecondAnalogInputId property
        /// </summary>
        public short SecondAnalogInputId
        {
            get
            {
                return this.secondAnalogInputId;
            }
            set
            {
                // Filled from token 18, the id half of the second analog input pair.
                if (this.secondAnalogInputId == value)
                    return;

                this.secondAnalogInputId = value;
                this.OnPropertyChanged(PROPERTY_NAME_SECOND_ANALOG_INPUT_ID);
            }
        }
        /// <summary>
        /// The Source property
        /// </summary>
        public short Source
        {
            get
            {
                return this.source;
            }
            set
            {
                // Filled from token 19. Unlike SourceSet, which sends a command, this setter only
                // updates the cached copy and raises PROPERTY_NAME_SOURCE.
                if (this.source == value)
                    return;

                this.source = value;
                this.OnPropertyChanged(PROPERTY_NAME_SOURCE);
            }
        }
        /// <summary>
        /// The Display property
        /// </summary>
        public short Display
        {
            get
            {
                return this.display;
            }
            set
            {
                // Filled from token 20. DisplaySet sends the command; this cache follows only when
                // a later status line reports the new value.
                if (this.display == value)
                    return;

                this.display = value;
                this.OnPropertyChanged(PROPERTY_NAME_DISPLAY);
            }
        }
        /// <summary>
        /// The AutoThreshold property
        /// </summary>
        public short AutoThreshold
        {
            get
            {
                return this.autoThreshold;
            }
            set
            {
                // Filled from token 21, the first of the three threshold tokens.
                if (this.autoThreshold == value)
                    return;

                this.autoThreshold = value;
                this.OnPropertyChanged(PROPERTY_NAME_AUTO_THRESHOLD);
            }
        }
        /// <summary>
        /// The WhiteThreshold property
        /// </summary>
        public short WhiteThreshold
        {
            get
            {
                return this.whiteThreshold;
            }
            set
            {
                // Filled from token 22 of the status line.
                if (this.whiteThreshold == value)
                    return;

                this.whiteThreshold = value;
                this.OnPropertyChanged(PROPERTY_NAME_WHITE_THRESHOLD);
            }
        }
        /// <summary>
        /// The BlackThreshold property
        /// </summary>
        public short BlackThreshold
        {
            get
            {
                return this.blackThreshold;
            }
            set
            {
                // Filled from token 23, the last mandatory token. A status line of exactly 24
                // tokens ends at this value and leaves every property below untouched.
                if (this.blackThreshold == value)
                    return;

                this.blackThreshold = value;
                this.OnPropertyChanged(PROPERTY_NAME_BLACK_THRESHOLD);
            }
        }
        /// <summary>
        /// The ElectronicStabilization property
        /// </summary>
        public short ElectronicStabilization
        {
            get
            {
                return this.electronicStabilization;
            }
            set
            {
                // Filled from optional token 24, which is present only when the split yields 25 or
                // more tokens.
                if (this.electronicStabilization == value)
                    return;

                this.electronicStabilization = value;
                this.OnPropertyChanged(PROPERTY_NAME_ELECTRONIC_STABILIZATION);
            }
        }
        /// <summary>
        /// The Power property
        /// </summary>
        public short Power
        {
            get
            {
                return this.power;
            }
            set
            {
                // Filled from optional token 25. SubsystemPowerGet returns its reply to the caller
                // and does not write this property.
                if (this.power == value)
                    return;

                this.power = value;
                this.OnPropertyChanged(PROPERTY_NAME_POWER);
            }
        }
        /// <summary>
        /// The TargetSizeX property
        /// </summary>
        public short TargetSizeX
        {
            get
            {
                return this.targetSizeX;
            }
            set
            {
                // Filled from optional token 26. It starts at NONE (-1) from the constructor
                // instead of 0, so the first reported value always differs and notifies unless the
                // device itself reports -1.
                if (this.targetSizeX == value)
                    return;

                this.targetSizeX = value;
                this.OnPropertyChanged(PROPERTY_NAME_TARGET_SIZE_X);
            }
        }
        /// <summary>
        /// The TargetSizeY property
        /// </summary>
        public short TargetSizeY
        {
            get
            {
                return this.targetSizeY;
            }
            set
            {
                // Filled from optional token 27; like X, it starts at NONE.
                if (this.targetSizeY == value)
                    return;

                this.targetSizeY = value;
                this.OnPropertyChanged(PROPERTY_NAME_TARGET_SIZE_Y);
            }
        }
        /// <summary>
        /// The AcquisitionMode property
        /// </summary>
        public short AcquisitionMode
        {
            get
            {
                return this.acquisitionMode;
            }
            set
            {
                // Filled from optional token 28, which needs a status line of 29 or more tokens.
                if (this.acquisitionMode == value)
                    return;

                this.acquisitionMode = value;
                this.OnPropertyChanged(PROPERTY_NAME_ACQUISITION_MODE);
            }
        }
        /// <summary>
        /// The GatePositionX property
        /// </summary>
        public short GatePositionX
        {
            get
            {
                return this.gatePositionX;
            }
            set
            {
                // Filled from optional token 29.
                if (this.gatePositionX == value)
                    return;

                this.gatePositionX = value;
                this.OnPropertyChanged(PROPERTY_NAME_GATE_POSITION_X);
            }
        }
        /// <summary>
        /// The GatePositionY property
        /// </summary>
        public short GatePositionY
        {
            get
            {
                return this.gatePositionY;
            }
            set
            {
                // Filled from optional token 30.
                if (this.gatePositionY == value)
                    return;

                this.gatePositionY = value;
                this.OnPropertyChanged(PROPERTY_NAME_GATE_POSITION_Y);
            }
        }
        /// <summary>
        /// The ThirdAnalogInputType property
        /// </summary>
        public short ThirdAnalogInputType
        {
            get
            {
                return this.thirdAnalogInputType;
            }
            set
            {
                // Filled from optional token 31, the type half of the third analog input pair.
                if (this.thirdAnalogInputType == value)
                    return;

                this.thirdAnalogInputType = value;
                this.OnPropertyChanged(PROPERTY_NAME_THIRD_ANALOG_INPUT_TYPE);
            }
        }
        /// <summary>
        /// The ThirdAnalogInputId property
        /// </summary>
        public short ThirdAnalogInputId
        {
            get
            {
                return this.thirdAnalogInputId;
            }
            set
            {
                // The operands are written the other way round from the setters above, but short
                // equality is symmetric, so the behaviour is the same. Filled from optional token
                // 32.
                if (value == this.thirdAnalogInputId)
                    return;

                this.thirdAnalogInputId = value;
                this.OnPropertyChanged(PROPERTY_NAME_THIRD_ANALOG_INPUT_ID);
            }
        }
        /// <summary>
        /// The SecondSource property
        /// </summary>
        public short SecondSource
        {
            get
            {
                return this.secondSource;
            }
            set
            {
                // Filled from optional token 33. It is independent of Source, which comes from
                // token 19.
                if (value == this.secondSource)
                    return;

                this.secondSource = value;
                this.OnPropertyChanged(PROPERTY_NAME_SECOND_SOURCE);
            }
        }
        /// <summary>
        /// The FrameSizeX property
        /// </summary>
        public short FrameSizeX
        {
            get
            {
                return this.frameSizeX;
            }
            set
            {
                // Filled from optional token 34.
                if (value == this.frameSizeX)
                    return;

                this.frameSizeX = value;
                this.OnPropertyChanged(PROPERTY_NAME_FRAME_SIZE_X);
            }
        }
        /// <summary>
        /// The FrameSizeY property
        /// </summary>
        public short FrameSizeY
        {
            get
            {
                return this.frameSizeY;
            }
            set
            {
                // Filled from optional token 35, the last position this parser reads; any tokens
                // after index 35 are ignored.
                if (value == this.frameSizeY)
                    return;

                this.frameSizeY = value;
                this.OnPropertyChanged(PROPERTY_NAME_FRAME_SIZE_Y);
            }
        }
        #endregion PROPERTIES
        /////////////////////////////////////////////////////////////////////////
        #region CALLBACKS
        /// <summary>
        /// The UDP handler
        /// </summary>
        /// <param name="udpNotification">The udp notification to handle</param>
        protected override void InitializeFromUDPNotification(string udpNotification)
        {
            // These locals share their names with the fields, so inside this method a bare name
            // such as engaged means the local. The cache is reached only through this.Property or
            // this.field, which keeps the compare-then-assign steps below working on the right
            // values.
            byte id;
            Int16 health;
            Int16 lastBITResult;
            // The mandatory locals need no initializer because each one is assigned by an
            // unconditional TryParse before use.
            Int16 engaged;
            Int16 trackingState;
            Int16 status;
            float trackErrorX;
            float trackErrorY;
            Int16 trackMode;
            Int16 targetPolarity;
            Int16 gateSizeX;
            Int16 gateSizeY;
            Int16 ptId;
            Int16 firstAnalogInputType;
            Int16 firstAnalogInputId;
            Int16 secondAnalogInputType;
            Int16 secondAnalogInputId;
            Int16 source;
            Int16 display;
            Int16 autoThreshold;
            Int16 whiteThreshold;
            Int16 blackThreshold;
            // The optional locals are preset to NONE because their TryParse calls run only under a
            // length guard, and C# definite assignment needs a value on every path. Each later
            // compare and assignment sits behind the same guard, so this preset never reaches a
            // property.
            Int16 electronicStabilization = VideoTracker.NONE;
            Int16 power = VideoTracker.NONE;
            Int16 targetSizeX = VideoTracker.NONE;
            Int16 targetSizeY = VideoTracker.NONE;
            Int16 acquisitionMode = VideoTracker.NONE;
            Int16 gatePositionX = VideoTracker.NONE;
            Int16 gatePositionY = VideoTracker.NONE;
            Int16 thirdAnalogInputType = VideoTracker.NONE;
            Int16 thirdAnalogInputId = VideoTracker.NONE;
            Int16 secondSource = VideoTracker.NONE;
            Int16 frameSizeX = VideoTracker.NONE;
            Int16 frameSizeY = VideoTracker.NONE;

            // While the base class reports Locked, the status line is dropped: nothing is parsed
            // or updated, and Active keeps its current value.
            if (Locked)
                return;

            // Active is cleared for the whole update and restored only at the end. If the format
            // check below throws, the device stays marked inactive until a later line parses.
            this.Active = false;

            char[] seps = { ',' };
            // The split is on commas only; surrounding white space stays inside the tokens and is
            // accepted later by the NumberStyles.Any parses.
            string[] tokens = udpNotification.Split(seps);
            if (tokens == null)
                throw new SDKException((short)SDKErrorCode.SDK_SRV_DEV_UDP_ERROR);
            // At least EXPECTED_FIELDS (24) tokens are required, so indexes 0 to 23 always exist,
            // and token 0 must equal "$VT" exactly, case included. For example, a 23-token line
            // throws, and so does a line starting with "$vt". Either case raises
            // SDK_SRV_DEV_UDP_ERROR with Active left false.
            if (tokens.Length < EXPECTED_FIELDS || tokens[0] != "$VT")
                throw new SDKException((short)SDKErrorCode.SDK_SRV_DEV_UDP_ERROR);

            // The boolean result of every TryParse here is ignored, and a failed parse yields 0.
            // For example, "256" or "-1" overflows or is out of range for a byte and becomes id 0,
            // which then flows into Id and is used by every command method.
            byte.TryParse(tokens[1], System.Globalization.NumberStyles.Any,
                SDK.Culture, out id);
            // Health and LastBITResult are inherited from Device. They are refreshed here from
            // tokens 2 and 3 through the same compare-and-set path as the values declared in this
            // class.
            Int16.TryParse(tokens[2], System.Globalization.NumberStyles.Any,
                SDK.Culture, out health);
            Int16.TryParse(tokens[3], System.Globalization.NumberStyles.Any,
                SDK.Culture, out lastBITResult);
            // Parsing jumps from index 3 to index 5; index 4 is not read by this method. Engaged
            // is the first value stored by this class.
            Int16.TryParse(tokens[5], System.Globalization.NumberStyles.Any,
                SDK.Culture, out engaged);
            Int16.TryParse(tokens[6], System.Globalization.NumberStyles.Any,
                SDK.Culture, out trackingState);
            Int16.TryParse(tokens[7], System.Globalization.NumberStyles.Any,
                SDK.Culture, out status);
            // NumberStyles.Any with SDK.Culture decides which decimal separator is accepted.
            // Because fields are split on commas, a float can only arrive whole if that culture's
            // decimal separator is not a comma.
            float.TryParse(tokens[8], System.Globalization.NumberStyles.Any,
                SDK.Culture, out trackErrorX);
            float.TryParse(tokens[9], System.Globalization.NumberStyles.Any,
                SDK.Culture, out trackErrorY);
            // NumberStyles.Any tolerates leading and trailing white space and a leading sign, so "
            // 12" parses to 12. A value outside -32768..32767, such as "40000", fails and becomes
            // 0.
            Int16.TryParse(tokens[10], System.Globalization.NumberStyles.Any,
                SDK.Culture, out trackMode);
            Int16.TryParse(tokens[11], System.Globalization.NumberStyles.Any,
                SDK.Culture, out targetPolarity);
            Int16.TryParse(tokens[12], System.Globalization.NumberStyles.Any,
                SDK.Culture, out gateSizeX);
            Int16.TryParse(tokens[13], System.Globalization.NumberStyles.Any,
                SDK.Culture, out gateSizeY);
            Int16.TryParse(tokens[14], System.Globalization.NumberStyles.Any,
                SDK.Culture, out ptId);
            Int16.TryParse(tokens[15], System.Globalization.NumberStyles.Any,
                SDK.Culture, out firstAnalogInputType);
            Int16.TryParse(tokens[16], System.Globalization.NumberStyles.Any,
                SDK.Culture, out firstAnalogInputId);
            Int16.TryParse(tokens[17], System.Globalization.NumberStyles.Any,
                SDK.Culture, out secondAnalogInputType);
            Int16.TryParse(tokens[18], System.Globalization.NumberStyles.Any,
                SDK.Culture, out secondAnalogInputId);
            Int16.TryParse(tokens[19], System.Globalization.NumberStyles.Any,
                SDK.Culture, out source);
            Int16.TryParse(tokens[20], System.Globalization.NumberStyles.Any,
                SDK.Culture, out display);
            Int16.TryParse(tokens[21], System.Globalization.NumberStyles.Any,
                SDK.Culture, out autoThreshold);
            Int16.TryParse(tokens[22], System.Globalization.NumberStyles.Any,
                SDK.Culture, out whiteThreshold);
            // Token 23 is the last index the length check guarantees; every read after this one
            // must be guarded by the token count.
            Int16.TryParse(tokens[23], System.Globalization.NumberStyles.Any,
                SDK.Culture, out blackThreshold);
            // Each optional token is read only when the line is long enough to hold it; index n
            // needs a length of n + 1. For example, a 26-token line fills electronicStabilization
            // and power, and the locals from targetSizeX on keep NONE.
            if (tokens.Length >= 25)
                Int16.TryParse(tokens[24], System.Globalization.NumberStyles.Any,
                               SDK.Culture, out electronicStabilization);
            // A present but unparsable optional token still yields 0, overwriting the NONE preset,
            // so a garbled optional field is stored as 0 and not skipped.
            if (tokens.Length >= 26)
                Int16.TryParse(tokens[25], System.Globalization.NumberStyles.Any,
                               SDK.Culture, out power);
            if (tokens.Length >= 27)
                Int16.TryParse(tokens[26], System.Globalization.NumberStyles.Any,
                               SDK.Culture, out targetSizeX);
            if (tokens.Length >= 28)
                Int16.TryParse(tokens[27], System.Globalization.NumberStyles.Any,
                               SDK.Culture, out targetSizeY);
            if (tokens.Length >= 29)
                Int16.TryParse(tokens[28], System.Globalization.NumberStyles.Any,
                               SDK.Culture, out acquisitionMode);
            if (tokens.Length >= 30)
                Int16.TryParse(tokens[29], System.Globalization.NumberStyles.Any,
                               SDK.Culture, out gatePositionX);
            if (tokens.Length >= 31)
                Int16.TryParse(tokens[30], System.Globalization.NumberStyles.Any,
                               SDK.Culture, out gatePositionY);
            // The third analog input pair spans indexes 31 and 32, so the full pair is read only
            // from lines of 33 or more tokens.
            if (tokens.Length >= 32)
                Int16.TryParse(tokens[31], System.Globalization.NumberStyles.Any,
                               SDK.Culture, out thirdAnalogInputType);
            if (tokens.Length >= 33)
                Int16.TryParse(tokens[32], System.Globalization.NumberStyles.Any,
                               SDK.Culture, out thirdAnalogInputId);
            if (tokens.Length >= 34)
                Int16.TryParse(tokens[33], System.Globalization.NumberStyles.Any,
                               SDK.Culture, out secondSource);
            if (tokens.Length >= 35)
                Int16.TryParse(tokens[34], System.Globalization.NumberStyles.Any,
                               SDK.Culture, out frameSizeX);
            // Index 35 is the last position read; longer lines are accepted and the extra tokens
            // are ignored.
            if (tokens.Length >= 36)
                Int16.TryParse(tokens[35], System.Globalization.NumberStyles.Any,
                               SDK.Culture, out frameSizeY);
            /* check if properties have changed */
            bool hasChangedProperty = this.Id != id ||
					                  this.Health != health ||
					                  this.LastBITResult != lastBITResult ||
					                  this.Engaged != engaged ||
					                  this.TrackingState != trackingState ||
					                  this.Status != status ||
					                  this.TrackErrorX != trackErrorX ||
					                  this.TrackErrorY != trackErrorY ||
					                  this.TrackMode != trackMode ||
					                  this.TargetPolarity != targetPolarity ||
					                  this.GateSizeX != gateSizeX ||
					                  this.GateSizeY != gateSizeY ||
					                  this.PTId != ptId ||
					                  this.FirstAnalogInputType != firstAnalogInputType ||
					                  this.FirstAnalogInputId != firstAnalogInputId ||
					                  this.SecondAnalogInputType != secondAnalogInputType ||
					                  this.SecondAnalogInputId != secondAnalogInputId ||
					                  this.Source != source ||
					                  this.Display != display ||
					                  this.AutoThreshold != autoThreshold ||
					                  this.WhiteThreshold != whiteThreshold ||
					                  this.BlackThreshold != blackThreshold;
            // These guarded checks extend the comparison above with the optional values actually
            // present, so an absent field never counts as a change. They must run before any
            // property is assigned below, otherwise every comparison would see the new values and
            // report no change. Once the flag is true, || short-circuits the remaining
            // comparisons.
            if (tokens.Length >= 25)
                hasChangedProperty = hasChangedProperty || this.ElectronicStabilization != electronicStabilization;
            if (tokens.Length >= 26)
                hasChangedProperty = hasChangedProperty || this.Power != power;
            if (tokens.Length >= 27)
                hasChangedProperty = hasChangedProperty || this.TargetSizeX != targetSizeX;
            if (tokens.Length >= 28)
                hasChangedProperty = hasChangedProperty || this.TargetSizeY != targetSizeY;
            if (tokens.Length >= 29)
                hasChangedProperty = hasChangedProperty || this.AcquisitionMode != acquisitionMode;
            if (tokens.Length >= 30)
                hasChangedProperty = hasChangedProperty || this.GatePositionX != gatePositionX;
            if (tokens.Length >= 31)
                hasChangedProperty = hasChangedProperty || this.GatePositionY != gatePositionY;
            // The comparisons from here read the fields directly instead of the properties. The
            // getters return these same fields, so the result is identical.
            if (tokens.Length >= 32)
                hasChangedProperty = hasChangedProperty || this.thirdAnalogInputType != thirdAnalogInputType;
            if (tokens.Length >= 33)
                hasChangedProperty = hasChangedProperty || this.thirdAnalogInputId != thirdAnalogInputId;
            if (tokens.Length >= 34)
                hasChangedProperty = hasChangedProperty || this.secondSource != secondSource;
            if (tokens.Length >= 35)
                hasChangedProperty = hasChangedProperty || this.frameSizeX != frameSizeX;
            if (tokens.Length >= 36)
                hasChangedProperty = hasChangedProperty || this.frameSizeY != frameSizeY;
            /* set the properties */
            this.Id = id;
            // The assignments start only after the change flag is final. Each setter raises its
            // own PropertyChanged when its value differs, and all of these fire before the single
            // OnDeviceChanged further down.
            this.Health = health;
            this.LastBITResult = lastBITResult;
            // From here on the assignments go through the setters of this class, whose early
            // return keeps unchanged values silent.
            this.Engaged = engaged;
            this.TrackingState = trackingState;
            this.Status = status;
            this.TrackErrorX = trackErrorX;
            this.TrackErrorY = trackErrorY;
            this.TrackMode = trackMode;
            this.TargetPolarity = targetPolarity;
            this.GateSizeX = gateSizeX;
            this.GateSizeY = gateSizeY;
            this.PTId = ptId;
            this.FirstAnalogInputType = firstAnalogInputType;
            this.FirstAnalogInputId = firstAnalogInputId;
            this.SecondAnalogInputType = secondAnalogInputType;
            this.SecondAnalogInputId = secondAnalogInputId;
            this.Source = source;
            this.Display = display;
            this.AutoThreshold = autoThreshold;
            this.WhiteThreshold = whiteThreshold;
            this.BlackThreshold = blackThreshold;
            // Absent optional fields are not assigned, so they keep the value from the last longer
            // status line instead of reverting to NONE. For example, a 36-token line followed by a
            // 24-token line leaves FrameSizeY at the value from the first line.
            if (tokens.Length >= 25)
                this.ElectronicStabilization = electronicStabilization;
            if (tokens.Length >= 26)
                this.Power = power;
            if (tokens.Length >= 27)
                this.TargetSizeX = targetSizeX;
            if (tokens.Length >= 28)
                this.TargetSizeY = targetSizeY;
            if (tokens.Length >= 29)
                this.AcquisitionMode = acquisitionMode;
            if (tokens.Length >= 30)
                this.GatePositionX = gatePositionX;
            if (tokens.Length >= 31)
                this.GatePositionY = gatePositionY;
            if (tokens.Length >= 32)
                this.ThirdAnalogInputType = thirdAnalogInputType;
            if (tokens.Length >= 33)
                this.ThirdAnalogInputId = thirdAnalogInputId;
            if (tokens.Length >= 34)
                this.SecondSource = secondSource;
            if (tokens.Length >= 35)
                this.FrameSizeX = frameSizeX;
            if (tokens.Length >= 36)
                this.FrameSizeY = frameSizeY;
            /* notify application in case the properties have changed */
            if (hasChangedProperty)
                this.OnDeviceChanged();

            // This line is reached only when the format check passed, so Active marks that the
            // last status line was accepted.
            this.Active = true;
        }
        #endregion CALLBACKS
        /////////////////////////////////////////////////////////////////////////
        #region PRIVATE METHODS
        /////////////////////////////////////////////////////////////////////////
        #endregion PRIVATE METHODS
        /////////////////////////////////////////////////////////////////////////
        #region AUTHORIZED METHODS
        /// <summary>Method EngageAutoTracker</summary>
        public void EngageAutoTracker()
        {
            // Every command method in this region follows one template: a fresh command and reply
            // Message per call, so nothing from an earlier reply can carry over into this one.
            Message cmd = new Message();
            Message ret = new Message();


            // Function selects the command group and SubFunction selects the command within it.
            // The methods below use the common, video tracker, image processing, signal
            // processing, tracker error, acquisition, raw data, subsystem, status and BIT groups.
            // Each SubFunction is taken from the enum that matches its Function group, such as
            // SubFunctionCommon with eCMD_COMMON.
            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_ENGAGE_AUTO_TRACKER;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            // Id is the inherited value set from token 1 of the last accepted status line. Before
            // any status line arrives it holds whatever Device starts it at, and that is the id
            // the command is addressed to.
            cmd.DeviceId = this.Id;

            // ret is passed by ref and read right after the call, so SendCommand is expected to
            // fill it before returning. The wait passed is the server's Timeout plus 400; for
            // example, a Timeout of 1000 gives 1400. The subsystem commands add 1500 instead, and
            // LongBITResult adds 3000.
            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            // A reply code other than SDK_NO_ERROR is offset by SDK_DEVICE_ERROR so device
            // failures land in the SDK's device error range. The int sum is narrowed back to
            // short. For example, a reply code of 3 is thrown as SDK_DEVICE_ERROR + 3.
            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method DisengageAutoTracker</summary>
        public void DisengageAutoTracker()
        {
            // Same shape as EngageAutoTracker with only the SubFunction changed. It carries no
            // parameters, and the reply's only use is its return code.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_DISENGAGE_AUTO_TRACKER;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method SourceSet</summary>
        /// <param name="source"></param>
        public void SourceSet(short source)
        {
            // Sends one short with the source selection. The cached Source property is not touched
            // and follows only when a later status line reports token 19.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_SOURCE_SET;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            // Set methods put their arguments on cmd; the reply is used only for its return code.
            cmd.AddParameter(source);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method SourceGet</summary>
        /// <param name="source"></param>
        public void SourceGet(ref short source)
        {
            // Get methods seed ret instead of cmd: the caller's current value is added to ret, so
            // the reply starts with one short parameter, and the command itself carries none.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_SOURCE_GET;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            // The seeded value has the same type as the ref argument, which is the type read back
            // from Parameters[0] after the call.
            ret.AddParameter(source);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            // The value is read back before the return code is checked, so the ref argument is
            // overwritten whether or not the exception below is thrown. The same order holds in
            // every Get method in this file.
            source = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method ElectronicStabSet</summary>
        /// <param name="mode"></param>
        public void ElectronicStabSet(short mode)
        {
            // Sends a single short mode. ElectronicStabToggle uses a separate SubFunction and
            // sends no value at all.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_ELECTRONIC_STAB_SET;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            // The mode goes out as given; no range check is made on this side.
            cmd.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method ElectronicStabGet</summary>
        /// <param name="mode"></param>
        public void ElectronicStabGet(ref short mode)
        {
            // Reads the mode back into the ref argument through one seeded short. The
            // ElectronicStabilization property, filled from optional status token 24, is not
            // updated by this call.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_ELECTRONIC_STAB_GET;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            mode = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method ElectronicStabParamSet</summary>
        /// <param name="param"></param>
        public void ElectronicStabParamSet(short param)
        {
            // Sends one short parameter under the electronic stabilization parameter SubFunction
            // of the common group.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_ELECTRONIC_STAB_PARAM_SET;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(param);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method ElectronicStabParamGet</summary>
        /// <param name="param"></param>
        public void ElectronicStabParamGet(ref short param)
        {
            // Same seeded single-short read as ElectronicStabGet, but with the parameter
            // SubFunction.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_ELECTRONIC_STAB_PARAM_GET;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(param);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            param = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method ElectronicStabParamIncrement</summary>
        /// <param name="param"></param>
        public void ElectronicStabParamIncrement(short param)
        {
            // The increment is sent exactly as passed, including negative values; whatever step or
            // limit applies is decided by the device, not checked here.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_ELECTRONIC_STAB_PARAM_INCREMENT;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(param);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method SourceToOutputSet</summary>
        /// <param name="output"></param>
        /// <param name="source"></param>
        public void SourceToOutputSet(short output, short source)
        {
            // Two shorts are added output first, then source. Swapping the two AddParameter calls
            // would send the source value in the output position.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_SOURCE_TO_OUTPUT_SET;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(output);
            cmd.AddParameter(source);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method SourceToOutputGet</summary>
        /// <param name="output"></param>
        /// <param name="source"></param>
        public void SourceToOutputGet(short output, ref short source)
        {
            // This Get mixes directions: output goes on cmd to say which output is meant, and
            // source is seeded on ret and read back from Parameters[0].
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_SOURCE_TO_OUTPUT_GET;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(output);
            ret.AddParameter(source);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            source = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method SourceToSecondaryOutputToggle</summary>
        public void SourceToSecondaryOutputToggle()
        {
            // A toggle with no parameters. Calling it twice sends two independent commands; no
            // local state records which way it was toggled.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_SOURCE_TO_SECONDARY_OUTPUT_TOGGLE;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method SourceToPrimaryOutputToggle</summary>
        public void SourceToPrimaryOutputToggle()
        {
            // Same as the secondary toggle except for its SubFunction. It also carries no
            // parameters and reads nothing back.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_SOURCE_TO_PRIMARY_OUTPUT_TOGGLE;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method ElectronicStabToggle</summary>
        public void ElectronicStabToggle()
        {
            // Parameterless toggle. The cached ElectronicStabilization changes only when a later
            // status line with at least 25 tokens reports the new value.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_ELECTRONIC_STAB_TOGGLE;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method DescintillationSet</summary>
        /// <param name="descintillation"></param>
        public void DescintillationSet(short descintillation)
        {
            // Sends one short with the descintillation setting in the common group.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_DESCINTILLATION_SET;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(descintillation);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method DescintillationGet</summary>
        /// <param name="descintillation"></param>
        public void DescintillationGet(ref short descintillation)
        {
            // Reads one short back through the ref argument with the seeded-reply pattern.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_DESCINTILLATION_GET;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(descintillation);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            descintillation = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method DescintillationToggle</summary>
        public void DescintillationToggle()
        {
            // Parameterless toggle in the common group, with no reply value.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_DESCINTILLATION_TOGGLE;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method EngageAutoTrackerToggle</summary>
        public void EngageAutoTrackerToggle()
        {
            // Parameterless toggle. Engaged in the cache follows only when the next status line
            // reports token 5.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_ENGAGE_AUTO_TROCKER_TOGGLE;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method EngageAutoTrackerPosition</summary>
        /// <param name="targetposx"></param>
        /// <param name="targetposy"></param>
        public void EngageAutoTrackerPosition(float targetposx, float targetposy)
        {
            // Sends two floats, x before y, under the common group. TargetPosSet, by contrast,
            // sends two shorts under the video tracker group.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_ENGAGE_AUTO_POSITION;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            // The two coordinates are added x before y, so the receiving side gets them in that
            // order.
            cmd.AddParameter(targetposx);
            cmd.AddParameter(targetposy);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method DescintillationParameterSet</summary>
        /// <param name="parameter"></param>
        public void DescintillationParameterSet(short parameter)
        {
            // Sends one short parameter under the descintillation parameter SubFunction.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_DESCINTILLATION_PARAM_SET;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(parameter);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method DescintillationParameterGet</summary>
        /// <param name="parameter"></param>
        public void DescintillationParameterGet(ref short parameter)
        {
            // Reads one short back into the ref argument; the seeded value only fixes the reply's
            // shape.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_DESCINTILLATION_PARAM_GET;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(parameter);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            parameter = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method DescintillationLevelPercentageSet</summary>
        /// <param name="level"></param>
        public void DescintillationLevelPercentageSet(float level)
        {
            // Sends one float. No range check is made here, so a value such as 150f or -5f is sent
            // unchanged and any rejection arrives as an SDKException.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_DESCINTILLATION_LEVEL_PERCENTAGE_SET;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(level);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method DescintillationLevelPercentageGet</summary>
        /// <param name="level"></param>
        public void DescintillationLevelPercentageGet(ref float level)
        {
            // The one Get in this group that reads a float: the seeded ret parameter is a float,
            // and Parameters[0] is cast to float.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_DESCINTILLATION_LEVEL_PERCENTAGE_GET;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(level);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            level = (float)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method DescintillationROISet</summary>
        /// <param name="parameter"></param>
        public void DescintillationROISet(short parameter)
        {
            // Sends one short under the descintillation ROI SubFunction of the common group.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_DESCINTILLATION_ROI_SET;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(parameter);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method DescintillationROIGet</summary>
        /// <param name="parameter"></param>
        public void DescintillationROIGet(ref short parameter)
        {
            // Reads one short back through the ref argument.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_COMMON;
            cmd.SubFunction = (short)SubFunctionCommon.eSUB_COMMAND_VIDEO_TRACKER_DESCINTILLATION_ROI_GET;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(parameter);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            parameter = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method ModeSet</summary>
        /// <param name="mode"></param>
        public void ModeSet(short mode)
        {
            // First command of the video tracker group. It sends one short mode; the cached
            // TrackMode follows only through token 10 of a later status line.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDSetTrackingMode;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method ModeGet</summary>
        /// <param name="mode"></param>
        public void ModeGet(ref short mode)
        {
            // Reads the tracking mode into the ref argument with one seeded short.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDGetTrackingMode;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            mode = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method GateSizeSet</summary>
        /// <param name="gatesize"></param>
        public void GateSizeSet(short gatesize)
        {
            // Sends a single short gate size. GateCustomSizeSet sends separate x and y values
            // instead.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDSetGateSize;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(gatesize);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method GateSizeGet</summary>
        /// <param name="gatesize"></param>
        public void GateSizeGet(ref short gatesize)
        {
            // Reads back one short gate size under the video tracker group.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDGetGateSize;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(gatesize);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            gatesize = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method GateCustomSizeSet</summary>
        /// <param name="gatesizex"></param>
        /// <param name="gatesizey"></param>
        public void GateCustomSizeSet(short gatesizex, short gatesizey)
        {
            // Sends x before y, the same order in which GateCustomSizeGet reads Parameters[0] and
            // Parameters[1].
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDSetGateCustomSize;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(gatesizex);
            cmd.AddParameter(gatesizey);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method GateCustomSizeGet</summary>
        /// <param name="gatesizex"></param>
        /// <param name="gatesizey"></param>
        public void GateCustomSizeGet(ref short gatesizex, ref short gatesizey)
        {
            // Two shorts are seeded on ret, x first, and read back from positions 0 and 1 in that
            // order; both ref arguments are overwritten before the return code check.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDGetGateCustomSize;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(gatesizex);
            ret.AddParameter(gatesizey);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            gatesizex = (short)ret.Parameters[0];
            gatesizey = (short)ret.Parameters[1];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method TrackGateSizeModeSet</summary>
        /// <param name="mode"></param>
        public void TrackGateSizeModeSet(short mode)
        {
            // Sends one short mode for the track gate size SubFunction.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDSetTrackGateSizeMode;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method TrackGateSizeModeGet</summary>
        /// <param name="mode"></param>
        public void TrackGateSizeModeGet(ref short mode)
        {
            // Reads one short mode back into the ref argument.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDGetTrackGateSizeMode;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            mode = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method TrackPolaritySet</summary>
        /// <param name="polarity"></param>
        public void TrackPolaritySet(short polarity)
        {
            // Video tracker group polarity. AcqPolaritySet sends its polarity under the
            // acquisition group with a different SubFunction.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDSetTrackPolarity;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(polarity);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method TrackPolarityGet</summary>
        /// <param name="polarity"></param>
        public void TrackPolarityGet(ref short polarity)
        {
            // Reads the track polarity back with one seeded short.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDGetTrackPolarity;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(polarity);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            polarity = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method TrackCoastModeSet</summary>
        /// <param name="mode"></param>
        public void TrackCoastModeSet(short mode)
        {
            // Sends one short coast mode.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDSetTrackCoastMode;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method TrackCoastModeGet</summary>
        /// <param name="mode"></param>
        public void TrackCoastModeGet(ref short mode)
        {
            // Reads one short coast mode back.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDGetTrackCoastMode;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            mode = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method ModeToggle</summary>
        public void ModeToggle()
        {
            // Parameterless toggle of the tracking mode in the video tracker group.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDToggleTrackingMode;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method TargetSizeSet</summary>
        /// <param name="targetsizex"></param>
        /// <param name="targetsizey"></param>
        public void TargetSizeSet(short targetsizex, short targetsizey)
        {
            // Sends x before y. The cached TargetSizeX and TargetSizeY come only from optional
            // status tokens 26 and 27 and are not changed by this call.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDSetTargetSize;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(targetsizex);
            cmd.AddParameter(targetsizey);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method TargetSizeGet</summary>
        /// <param name="targetsizex"></param>
        /// <param name="targetsizey"></param>
        public void TargetSizeGet(ref short targetsizex, ref short targetsizey)
        {
            // Reads two shorts, x from Parameters[0] and y from Parameters[1], into the ref
            // arguments.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDGetTargetSize;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(targetsizex);
            ret.AddParameter(targetsizey);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            targetsizex = (short)ret.Parameters[0];
            targetsizey = (short)ret.Parameters[1];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method TargetPosSet</summary>
        /// <param name="targetposx"></param>
        /// <param name="targetposy"></param>
        public void TargetPosSet(short targetposx, short targetposy)
        {
            // Sends two shorts, x before y. EngageAutoTrackerPosition sends its coordinates as
            // floats under the common group.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDSetTargetPos;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(targetposx);
            cmd.AddParameter(targetposy);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method TargetPosGet</summary>
        /// <param name="targetposx"></param>
        /// <param name="targetposy"></param>
        public void TargetPosGet(ref short targetposx, ref short targetposy)
        {
            // Reads the target position as two shorts, x then y.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDGetTargetPos;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(targetposx);
            ret.AddParameter(targetposy);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            targetposx = (short)ret.Parameters[0];
            targetposy = (short)ret.Parameters[1];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method TargetSizeIncrementPercentage</summary>
        /// <param name="targetsizex"></param>
        /// <param name="targetsizey"></param>
        public void TargetSizeIncrementPercentage(short targetsizex, short targetsizey)
        {
            // Sends the two increments exactly as given, x before y; no percentage range is
            // checked here.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDIncrementTargetSizePercentage;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(targetsizex);
            cmd.AddParameter(targetsizey);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method TargetPosIncrementPercentage</summary>
        /// <param name="targetposx"></param>
        /// <param name="targetposy"></param>
        public void TargetPosIncrementPercentage(short targetposx, short targetposy)
        {
            // Same two-short shape as TargetSizeIncrementPercentage but with the position
            // SubFunction.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDIncrementTargetPosPercentage;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(targetposx);
            cmd.AddParameter(targetposy);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method TargetAimpointOffsetSet</summary>
        /// <param name="targetoffsetx"></param>
        /// <param name="targetoffsety"></param>
        public void TargetAimpointOffsetSet(short targetoffsetx, short targetoffsety)
        {
            // Sends the aimpoint offset as two shorts, x before y.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDSetTargetAimpointOffset;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(targetoffsetx);
            cmd.AddParameter(targetoffsety);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method TargetAimpointOffsetGet</summary>
        /// <param name="targetoffsetx"></param>
        /// <param name="targetoffsety"></param>
        public void TargetAimpointOffsetGet(ref short targetoffsetx, ref short targetoffsety)
        {
            // Reads the aimpoint offset back as two shorts, x from position 0 and y from position
            // 1.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDGetTargetAimpointOffset;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(targetoffsetx);
            ret.AddParameter(targetoffsety);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            targetoffsetx = (short)ret.Parameters[0];
            targetoffsety = (short)ret.Parameters[1];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method TargetAimpointOffsetIncrementPercentage</summary>
        /// <param name="targetoffsetx"></param>
        /// <param name="targetoffsety"></param>
        public void TargetAimpointOffsetIncrementPercentage(short targetoffsetx, short targetoffsety)
        {
            // Sends two short increments for the aimpoint offset, x before y, without local
            // checks.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDIncrementTargetAimpointOffsetPercentage;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(targetoffsetx);
            cmd.AddParameter(targetoffsety);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method TrkGateCenterSizeSet</summary>
        /// <param name="centerx"></param>
        /// <param name="centery"></param>
        /// <param name="sizex"></param>
        /// <param name="sizey"></param>
        public void TrkGateCenterSizeSet(float centerx, float centery, float sizex, float sizey)
        {
            // Sends four floats in the fixed order centerx, centery, sizex, sizey;
            // TrkGateCenterSizeGet reads them back in the same order.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDSetTrkGateCenterSize;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(centerx);
            cmd.AddParameter(centery);
            cmd.AddParameter(sizex);
            cmd.AddParameter(sizey);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method TrkGateCenterSizeGet</summary>
        /// <param name="centerx"></param>
        /// <param name="centery"></param>
        /// <param name="sizex"></param>
        /// <param name="sizey"></param>
        public void TrkGateCenterSizeGet(ref float centerx, ref float centery, ref float sizex, ref float sizey)
        {
            // Four floats are seeded on ret and read back from positions 0 to 3 in the same order
            // as the Set; all four ref arguments are overwritten before the return code is
            // checked.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDGetTrkGateCenterSize;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(centerx);
            ret.AddParameter(centery);
            ret.AddParameter(sizex);
            ret.AddParameter(sizey);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            centerx = (float)ret.Parameters[0];
            centery = (float)ret.Parameters[1];
            sizex = (float)ret.Parameters[2];
            sizey = (float)ret.Parameters[3];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method TrackCoastTimeoutSet</summary>
        /// <param name="coasttimeout"></param>
        public void TrackCoastTimeoutSet(short coasttimeout)
        {
            // Sends one short coast timeout. It is a device setting and has no effect on the
            // SendCommand wait, which stays at Timeout plus 400.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDSetTrackCoastTimeout;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(coasttimeout);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method TrackCoastTimeoutGet</summary>
        /// <param name="coasttimeout"></param>
        public void TrackCoastTimeoutGet(ref short coasttimeout)
        {
            // Reads the coast timeout back into the ref argument.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_VIDEO_TRACKER;
            cmd.SubFunction = (short)SubFunctionVideoTracker.eSubCMDGetTrackCoastTimeout;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(coasttimeout);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            coasttimeout = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method DisplaySet</summary>
        /// <param name="display"></param>
        public void DisplaySet(short display)
        {
            // First command of the image processing group. The cached Display from status token 20
            // is not changed by this call.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_IMAGE_PROCESSING;
            cmd.SubFunction = (short)SubFunctionImageProcessing.eSubCMDSetDisplay;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(display);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method DisplayGet</summary>
        /// <param name="display"></param>
        public void DisplayGet(ref short display)
        {
            // Reads one short display value back.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_IMAGE_PROCESSING;
            cmd.SubFunction = (short)SubFunctionImageProcessing.eSubCMDGetDisplay;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(display);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            display = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method PictureInPictureSet</summary>
        /// <param name="mode"></param>
        public void PictureInPictureSet(short mode)
        {
            // Sends one short picture-in-picture mode under the image processing group.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_IMAGE_PROCESSING;
            cmd.SubFunction = (short)SubFunctionImageProcessing.eSubCMDSetPictureInPicture;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method PictureInPictureGet</summary>
        /// <param name="mode"></param>
        public void PictureInPictureGet(ref short mode)
        {
            // Reads one short picture-in-picture mode back.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_IMAGE_PROCESSING;
            cmd.SubFunction = (short)SubFunctionImageProcessing.eSubCMDGetPictureInPicture;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            mode = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method PictureInPicturePositionSet</summary>
        /// <param name="position"></param>
        public void PictureInPicturePositionSet(short position)
        {
            // Sends one short position value for the picture-in-picture SubFunction.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_IMAGE_PROCESSING;
            cmd.SubFunction = (short)SubFunctionImageProcessing.eSubCMDSetPictureInPicturePosition;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(position);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method PictureInPicturePositionGet</summary>
        /// <param name="position"></param>
        public void PictureInPicturePositionGet(ref short position)
        {
            // Reads one short position value back.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_IMAGE_PROCESSING;
            cmd.SubFunction = (short)SubFunctionImageProcessing.eSubCMDGetPictureInPicturePosition;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(position);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            position = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method SourceToPictureInPictureSet</summary>
        /// <param name="pipinput"></param>
        public void SourceToPictureInPictureSet(short pipinput)
        {
            // Sends one short input selection for the picture-in-picture source.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_IMAGE_PROCESSING;
            cmd.SubFunction = (short)SubFunctionImageProcessing.eSubCMDSetSourceToPictureInPicture;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(pipinput);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method SourceToPictureInPictureGet</summary>
        /// <param name="pipinput"></param>
        public void SourceToPictureInPictureGet(ref short pipinput)
        {
            // Reads the picture-in-picture input back as one short.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_IMAGE_PROCESSING;
            cmd.SubFunction = (short)SubFunctionImageProcessing.eSubCMDGetSourseToPictureInPicture;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(pipinput);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            pipinput = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method SourceToPictureInPictureToggle</summary>
        public void SourceToPictureInPictureToggle()
        {
            // Parameterless toggle of the picture-in-picture source.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_IMAGE_PROCESSING;
            cmd.SubFunction = (short)SubFunctionImageProcessing.eSubCMDSetSourceToPictureInPictureToggle;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method PictureInPictureToggle</summary>
        public void PictureInPictureToggle()
        {
            // Parameterless toggle of picture-in-picture itself.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_IMAGE_PROCESSING;
            cmd.SubFunction = (short)SubFunctionImageProcessing.eSubCMDSetPictureInPictureToggle;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method CameraToPictureInPictureGet</summary>
        /// <param name="pipcameratype"></param>
        /// <param name="pipcameraid"></param>
        /// <param name="pipcamera"></param>
        public void CameraToPictureInPictureGet(ref short pipcameratype, ref short pipcameraid, ref string pipcamera)
        {
            // Reads three values of mixed types. Seeding order and types must match the reads:
            // short at position 0, short at position 1, string at position 2.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_IMAGE_PROCESSING;
            cmd.SubFunction = (short)SubFunctionImageProcessing.eSubCMDCameraToPictureInPictureGet;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(pipcameratype);
            ret.AddParameter(pipcameraid);
            ret.AddParameter(pipcamera);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            pipcameratype = (short)ret.Parameters[0];
            pipcameraid = (short)ret.Parameters[1];
            // The string is cast from the reply's third parameter; like the other reads, this
            // happens before the return code is checked.
            pipcamera = (string)ret.Parameters[2];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method ROICenterSizeSet</summary>
        /// <param name="centerx"></param>
        /// <param name="centery"></param>
        /// <param name="sizex"></param>
        /// <param name="sizey"></param>
        public void ROICenterSizeSet(float centerx, float centery, float sizex, float sizey)
        {
            // Sends four floats in the order centerx, centery, sizex, sizey under the image
            // processing group.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_IMAGE_PROCESSING;
            cmd.SubFunction = (short)SubFunctionImageProcessing.eSubCMDSetROICenterSize;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(centerx);
            cmd.AddParameter(centery);
            cmd.AddParameter(sizex);
            cmd.AddParameter(sizey);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method ROICenterSizeGet</summary>
        /// <param name="centerx"></param>
        /// <param name="centery"></param>
        /// <param name="sizex"></param>
        /// <param name="sizey"></param>
        public void ROICenterSizeGet(ref float centerx, ref float centery, ref float sizex, ref float sizey)
        {
            // Reads four floats back in the same order the Set sends them.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_IMAGE_PROCESSING;
            cmd.SubFunction = (short)SubFunctionImageProcessing.eSubCMDGetROICenterSize;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(centerx);
            ret.AddParameter(centery);
            ret.AddParameter(sizex);
            ret.AddParameter(sizey);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            centerx = (float)ret.Parameters[0];
            centery = (float)ret.Parameters[1];
            sizex = (float)ret.Parameters[2];
            sizey = (float)ret.Parameters[3];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method AutoThresholdSet</summary>
        /// <param name="autothreshold"></param>
        public void AutoThresholdSet(short autothreshold)
        {
            // First command of the signal processing group. It sends one short; the cached
            // AutoThreshold from token 21 is not updated here.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_SIGNAL_PROCESSING;
            cmd.SubFunction = (short)SubFunctionSignalProcessing.eSubCMDSetAutoThreshold;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(autothreshold);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method AutoThresholdGet</summary>
        /// <param name="autothreshold"></param>
        public void AutoThresholdGet(ref short autothreshold)
        {
            // Reads one short back into the ref argument.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_SIGNAL_PROCESSING;
            cmd.SubFunction = (short)SubFunctionSignalProcessing.eSubCMDGetAutoThreshold;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(autothreshold);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            autothreshold = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method WhiteThresholdSet</summary>
        /// <param name="whitethreshold"></param>
        public void WhiteThresholdSet(short whitethreshold)
        {
            // Sends one short white threshold under the signal processing group.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_SIGNAL_PROCESSING;
            cmd.SubFunction = (short)SubFunctionSignalProcessing.eSubCMDSetWhiteThreshold;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(whitethreshold);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method WhiteThresholdGet</summary>
        /// <param name="whitethreshold"></param>
        public void WhiteThresholdGet(ref short whitethreshold)
        {
            // Reads the white threshold back as one short.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_SIGNAL_PROCESSING;
            cmd.SubFunction = (short)SubFunctionSignalProcessing.eSubCMDGetWhiteThreshold;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(whitethreshold);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            whitethreshold = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method BlackThresholdSet</summary>
        /// <param name="blackthreshold"></param>
        public void BlackThresholdSet(short blackthreshold)
        {
            // Sends one short black threshold under the signal processing group.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_SIGNAL_PROCESSING;
            cmd.SubFunction = (short)SubFunctionSignalProcessing.eSubCMDSetBlackThreshold;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(blackthreshold);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method BlackThresholdGet</summary>
        /// <param name="blackthreshold"></param>
        public void BlackThresholdGet(ref short blackthreshold)
        {
            // Reads the black threshold back as one short.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_SIGNAL_PROCESSING;
            cmd.SubFunction = (short)SubFunctionSignalProcessing.eSubCMDGetBlackThreshold;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(blackthreshold);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            blackthreshold = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method ErrorsSet</summary>
        /// <param name="errorx"></param>
        /// <param name="errory"></param>
        public void ErrorsSet(float errorx, float errory)
        {
            // The only command in the tracker error group. It sends two floats, x before y, and
            // does not touch the cached TrackErrorX or TrackErrorY, which come only from status
            // tokens 8 and 9.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_TRACKER_ERROR;
            cmd.SubFunction = (short)SubFunctionTrackerError.eSubCMDSetErrors;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(errorx);
            cmd.AddParameter(errory);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method AcqAlgorithmSet</summary>
        /// <param name="algorithm"></param>
        public void AcqAlgorithmSet(short algorithm)
        {
            // First command of the acquisition group; it sends one short.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_ACQUISITION;
            cmd.SubFunction = (short)SubFunctionAcquisition.eSubCMDSetAcqAlgorithm;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(algorithm);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method AcqAlgorithmGet</summary>
        /// <param name="algorithm"></param>
        public void AcqAlgorithmGet(ref short algorithm)
        {
            // Reads one short back from the acquisition group.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_ACQUISITION;
            cmd.SubFunction = (short)SubFunctionAcquisition.eSubCMDGetAcqAlgorithm;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(algorithm);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            algorithm = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method AcqGateCustomSizeSet</summary>
        /// <param name="sizex"></param>
        /// <param name="sizey"></param>
        public void AcqGateCustomSizeSet(short sizex, short sizey)
        {
            // Sends two shorts, x before y, for the acquisition gate.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_ACQUISITION;
            cmd.SubFunction = (short)SubFunctionAcquisition.eSubCMDSetAcqGateCustomSize;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(sizex);
            cmd.AddParameter(sizey);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method AcqGateCustomSizeGet</summary>
        /// <param name="sizex"></param>
        /// <param name="sizey"></param>
        public void AcqGateCustomSizeGet(ref short sizex, ref short sizey)
        {
            // Reads two shorts back, x from position 0 and y from position 1.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_ACQUISITION;
            cmd.SubFunction = (short)SubFunctionAcquisition.eSubCMDGetAcqGateCustomSize;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(sizex);
            ret.AddParameter(sizey);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            sizex = (short)ret.Parameters[0];
            sizey = (short)ret.Parameters[1];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method AcqPolaritySet</summary>
        /// <param name="polarity"></param>
        public void AcqPolaritySet(short polarity)
        {
            // Acquisition-group polarity, separate from TrackPolaritySet in the video tracker
            // group.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_ACQUISITION;
            cmd.SubFunction = (short)SubFunctionAcquisition.eSubCMDSetAcqPolarity;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(polarity);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method AcqPolarityGet</summary>
        /// <param name="polarity"></param>
        public void AcqPolarityGet(ref short polarity)
        {
            // Reads the acquisition polarity back as one short.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_ACQUISITION;
            cmd.SubFunction = (short)SubFunctionAcquisition.eSubCMDGetAcqPolarity;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(polarity);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            polarity = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method AcqTargetSelectModeSet</summary>
        /// <param name="mode"></param>
        public void AcqTargetSelectModeSet(short mode)
        {
            // Sends one short mode under the acquisition group.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_ACQUISITION;
            cmd.SubFunction = (short)SubFunctionAcquisition.eSubCMDSetAcqTargetSelectMode;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method AcqTargetSelectModeGet</summary>
        /// <param name="mode"></param>
        public void AcqTargetSelectModeGet(ref short mode)
        {
            // Reads one short mode back under the acquisition group.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_ACQUISITION;
            cmd.SubFunction = (short)SubFunctionAcquisition.eSubCMDGetAcqTargetSelectMode;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            mode = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method AcqTargetSelectionToggle</summary>
        public void AcqTargetSelectionToggle()
        {
            // Parameterless toggle in the acquisition group.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_ACQUISITION;
            cmd.SubFunction = (short)SubFunctionAcquisition.eSubCMDSetAcqTargetSelectionToggle;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method AcqTargetSelectionSet</summary>
        /// <param name="mode"></param>
        public void AcqTargetSelectionSet(short mode)
        {
            // Sends one short under its own SubFunction, separate from the parameterless toggle
            // above.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_ACQUISITION;
            cmd.SubFunction = (short)SubFunctionAcquisition.eSubCMDSetAcqTargetSelectionSet;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(mode);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method AcqGateSizeIncrementPercentage</summary>
        /// <param name="targetsizex"></param>
        /// <param name="targetsizey"></param>
        public void AcqGateSizeIncrementPercentage(short targetsizex, short targetsizey)
        {
            // Sends two short increments, x before y, for the acquisition gate; the parameter
            // names mirror TargetSizeIncrementPercentage.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_ACQUISITION;
            cmd.SubFunction = (short)SubFunctionAcquisition.eSubCMDIncrementAcqGateSizePercentage;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(targetsizex);
            cmd.AddParameter(targetsizey);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method AcqAlgorithmsListGet</summary>
        /// <param name="listrefarray"></param>
        public void AcqAlgorithmsListGet(ref string listrefarray)
        {
            // Reads one string back; the string is returned whole, and any splitting of a list is
            // left to the caller.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_ACQUISITION;
            cmd.SubFunction = (short)SubFunctionAcquisition.eSubCMDGetAcqAlgorithmsList;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(listrefarray);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            listrefarray = (string)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method TrkAlgorithmsListGet</summary>
        /// <param name="listrefarray"></param>
        public void TrkAlgorithmsListGet(ref string listrefarray)
        {
            // Sent under the acquisition Function group even though it reads the tracking list;
            // only the SubFunction distinguishes it from AcqAlgorithmsListGet.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_ACQUISITION;
            cmd.SubFunction = (short)SubFunctionAcquisition.eSubCMDGetTrkAlgorithmsList;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(listrefarray);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            listrefarray = (string)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method AcqGateCenterSizeSet</summary>
        /// <param name="centerx"></param>
        /// <param name="centery"></param>
        /// <param name="sizex"></param>
        /// <param name="sizey"></param>
        public void AcqGateCenterSizeSet(float centerx, float centery, float sizex, float sizey)
        {
            // Sends four floats, center before size and x before y, under the acquisition group.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_ACQUISITION;
            cmd.SubFunction = (short)SubFunctionAcquisition.eSubCMDSetAcqGateCenterSize;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(centerx);
            cmd.AddParameter(centery);
            cmd.AddParameter(sizex);
            cmd.AddParameter(sizey);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method AcqGateCenterSizeGet</summary>
        /// <param name="centerx"></param>
        /// <param name="centery"></param>
        /// <param name="sizex"></param>
        /// <param name="sizey"></param>
        public void AcqGateCenterSizeGet(ref float centerx, ref float centery, ref float sizex, ref float sizey)
        {
            // Reads four floats back in the order centerx, centery, sizex, sizey.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_ACQUISITION;
            cmd.SubFunction = (short)SubFunctionAcquisition.eSubCMDGetAcqGateCenterSize;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(centerx);
            ret.AddParameter(centery);
            ret.AddParameter(sizex);
            ret.AddParameter(sizey);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            centerx = (float)ret.Parameters[0];
            centery = (float)ret.Parameters[1];
            sizex = (float)ret.Parameters[2];
            sizey = (float)ret.Parameters[3];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method RawCommandSend</summary>
        /// <param name="cmd_timeout"></param>
        /// <param name="rx_expected"></param>
        /// <param name="tx_data"></param>
        /// <param name="rx_data"></param>
        public void RawCommandSend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
        {
            // First command of the raw data group. cmd_timeout, rx_expected and tx_data go to the
            // device in that order, and the reply text comes back in rx_data. The SendCommand wait
            // stays at Timeout plus 400 whatever cmd_timeout is.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_RAW_DATA;
            cmd.SubFunction = (short)SubFunctionRawData.eSubCMDSendCommand;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(cmd_timeout);
            cmd.AddParameter(rx_expected);
            cmd.AddParameter(tx_data);
            // rx_data is seeded on the reply as a string so the reply's first parameter is read
            // back as a string after the call.
            ret.AddParameter(rx_data);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            rx_data = (string)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method RawCommandASCIISend</summary>
        /// <param name="cmd_timeout"></param>
        /// <param name="rx_expected"></param>
        /// <param name="tx_data"></param>
        /// <param name="rx_data"></param>
        public void RawCommandASCIISend(short cmd_timeout, short rx_expected, string tx_data, ref string rx_data)
        {
            // Identical to RawCommandSend apart from its SubFunction; the parameter order and the
            // string reply handling are the same.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_RAW_DATA;
            cmd.SubFunction = (short)SubFunctionRawData.eSubCMDASCIISendCommand;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(cmd_timeout);
            cmd.AddParameter(rx_expected);
            cmd.AddParameter(tx_data);
            ret.AddParameter(rx_data);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            rx_data = (string)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method ParametersSet</summary>
        /// <param name="k1"></param>
        /// <param name="k2"></param>
        /// <param name="k3"></param>
        /// <param name="k4"></param>
        /// <param name="k5"></param>
        public void ParametersSet(float k1, float k2, float k3, float k4, float k5)
        {
            // Sends five floats in the order k1 to k5 under the raw data group.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_RAW_DATA;
            cmd.SubFunction = (short)SubFunctionRawData.eSubCMDSetParameters;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(k1);
            cmd.AddParameter(k2);
            cmd.AddParameter(k3);
            cmd.AddParameter(k4);
            cmd.AddParameter(k5);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method ParametersGet</summary>
        /// <param name="k1"></param>
        /// <param name="k2"></param>
        /// <param name="k3"></param>
        /// <param name="k4"></param>
        /// <param name="k5"></param>
        public void ParametersGet(ref float k1, ref float k2, ref float k3, ref float k4, ref float k5)
        {
            // Reads five floats back from positions 0 to 4 in the order k1 to k5.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_RAW_DATA;
            cmd.SubFunction = (short)SubFunctionRawData.eSubCMDGetParameters;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(k1);
            ret.AddParameter(k2);
            ret.AddParameter(k3);
            ret.AddParameter(k4);
            ret.AddParameter(k5);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            k1 = (float)ret.Parameters[0];
            k2 = (float)ret.Parameters[1];
            k3 = (float)ret.Parameters[2];
            k4 = (float)ret.Parameters[3];
            k5 = (float)ret.Parameters[4];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method ParametersSave</summary>
        public void ParametersSave()
        {
            // Parameterless command under the raw data group; only the return code is checked.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_RAW_DATA;
            cmd.SubFunction = (short)SubFunctionRawData.eSubCMDSaveParameters;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method BlockFieldIntegerSet</summary>
        /// <param name="block"></param>
        /// <param name="field"></param>
        /// <param name="value"></param>
        public void BlockFieldIntegerSet(short block, short field, short value)
        {
            // Sends block, field and value as three shorts in that order.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_RAW_DATA;
            cmd.SubFunction = (short)SubFunctionRawData.eSubCMDSetBlockFieldInteger;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(block);
            cmd.AddParameter(field);
            cmd.AddParameter(value);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method BlockFieldIntegerGet</summary>
        /// <param name="block"></param>
        /// <param name="field"></param>
        /// <param name="value"></param>
        public void BlockFieldIntegerGet(short block, short field, ref short value)
        {
            // block and field go on cmd to address the entry; value is seeded on ret and read back
            // from Parameters[0].
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_RAW_DATA;
            cmd.SubFunction = (short)SubFunctionRawData.eSubCMDGetBlockFieldInteger;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(block);
            cmd.AddParameter(field);
            ret.AddParameter(value);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            value = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method BlockFieldFloatSet</summary>
        /// <param name="block"></param>
        /// <param name="field"></param>
        /// <param name="value"></param>
        public void BlockFieldFloatSet(short block, short field, float value)
        {
            // Same shape as BlockFieldIntegerSet, but value is a float.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_RAW_DATA;
            cmd.SubFunction = (short)SubFunctionRawData.eSubCMDSetBlockFieldFloat;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(block);
            cmd.AddParameter(field);
            cmd.AddParameter(value);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method BlockFieldFloatGet</summary>
        /// <param name="block"></param>
        /// <param name="field"></param>
        /// <param name="value"></param>
        public void BlockFieldFloatGet(short block, short field, ref float value)
        {
            // Addresses the entry with two shorts and reads a float back into value.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_RAW_DATA;
            cmd.SubFunction = (short)SubFunctionRawData.eSubCMDGetBlockFieldFloat;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(block);
            cmd.AddParameter(field);
            ret.AddParameter(value);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            value = (float)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method PIDAzimuthElevationParametersSet</summary>
        /// <param name="ap"></param>
        /// <param name="ai"></param>
        /// <param name="ad"></param>
        /// <param name="ep"></param>
        /// <param name="ei"></param>
        /// <param name="ed"></param>
        public void PIDAzimuthElevationParametersSet(float ap, float ai, float ad, float ep, float ei, float ed)
        {
            // Sends six floats in a fixed order: the three a-prefixed values first, then the three
            // e-prefixed values.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_RAW_DATA;
            cmd.SubFunction = (short)SubFunctionRawData.eSubCMDSetPIDAzimuthElevationParams;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(ap);
            cmd.AddParameter(ai);
            cmd.AddParameter(ad);
            cmd.AddParameter(ep);
            cmd.AddParameter(ei);
            cmd.AddParameter(ed);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method PIDAzimuthElevationParametersGet</summary>
        /// <param name="ap"></param>
        /// <param name="ai"></param>
        /// <param name="ad"></param>
        /// <param name="ep"></param>
        /// <param name="ei"></param>
        /// <param name="ed"></param>
        public void PIDAzimuthElevationParametersGet(ref float ap, ref float ai, ref float ad, ref float ep, ref float ei, ref float ed)
        {
            // Reads six floats back from positions 0 to 5, in the same order the Set sends them.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_RAW_DATA;
            cmd.SubFunction = (short)SubFunctionRawData.eSubCMDGetPIDAzimuthElevationParams;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(ap);
            ret.AddParameter(ai);
            ret.AddParameter(ad);
            ret.AddParameter(ep);
            ret.AddParameter(ei);
            ret.AddParameter(ed);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            ap = (float)ret.Parameters[0];
            ai = (float)ret.Parameters[1];
            ad = (float)ret.Parameters[2];
            ep = (float)ret.Parameters[3];
            ei = (float)ret.Parameters[4];
            ed = (float)ret.Parameters[5];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method ControlLoopPresetIdSet</summary>
        /// <param name="preset_id"></param>
        public void ControlLoopPresetIdSet(short preset_id)
        {
            // Sends one short preset id under the raw data group.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_RAW_DATA;
            cmd.SubFunction = (short)SubFunctionRawData.eSubCMDSetControlLoopPreset;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(preset_id);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method ControlLoopPresetIdGet</summary>
        /// <param name="preset_id"></param>
        public void ControlLoopPresetIdGet(ref short preset_id)
        {
            // Reads the preset id back as one short.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_RAW_DATA;
            cmd.SubFunction = (short)SubFunctionRawData.eSubCMDGetControlLoopPreset;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(preset_id);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            preset_id = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method SubsystemOn</summary>
        public void SubsystemOn()
        {
            // First command of the subsystem group, whose calls wait Timeout plus 1500 instead of
            // plus 400. For example, a Timeout of 1000 gives 2500.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_SUBSYSTEM;
            cmd.SubFunction = (short)SubFunctionSubsystem.eSubCMDSubsystemOn;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 1500);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method SubsystemOff</summary>
        public void SubsystemOff()
        {
            // Same as SubsystemOn apart from its SubFunction, with the same longer wait.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_SUBSYSTEM;
            cmd.SubFunction = (short)SubFunctionSubsystem.eSubCMDSubsystemOff;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 1500);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method SubsystemPowerGet</summary>
        /// <param name="power"></param>
        public void SubsystemPowerGet(ref short power)
        {
            // Reads one short with the longer subsystem wait. The cached Power property from
            // optional status token 25 is not updated by this call.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_SUBSYSTEM;
            cmd.SubFunction = (short)SubFunctionSubsystem.eSubCMDSubsystemPowerGet;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(power);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 1500);

            power = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method SubsystemPowerSet</summary>
        /// <param name="power"></param>
        public void SubsystemPowerSet(short power)
        {
            // Sends one short under the subsystem group with the plus 1500 wait.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_SUBSYSTEM;
            cmd.SubFunction = (short)SubFunctionSubsystem.eSubCMDSubsystemPowerSet;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            cmd.AddParameter(power);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 1500);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method SubsystemOnOffToggle</summary>
        public void SubsystemOnOffToggle()
        {
            // Parameterless subsystem toggle with the plus 1500 wait.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_SUBSYSTEM;
            cmd.SubFunction = (short)SubFunctionSubsystem.eSubCMDSubsystemOnOffToggle;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 1500);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method HealthGet</summary>
        /// <param name="health"></param>
        public void HealthGet(ref short health)
        {
            // The one command in the status group. The value comes back in the ref argument only;
            // the inherited Health property is refreshed solely from status token 2.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_STATUS;
            cmd.SubFunction = (short)SubFunctionStatus.eSubCMDGetHealth;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(health);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            health = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method BITExecute</summary>
        public void BITExecute()
        {
            // First command of the BIT group. It sends no parameters and reads nothing back apart
            // from the return code.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_BIT;
            cmd.SubFunction = (short)SubFunctionBIT.eSubCMDExecute;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method BITAbort</summary>
        public void BITAbort()
        {
            // Parameterless BIT command; only the return code is checked.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_BIT;
            cmd.SubFunction = (short)SubFunctionBIT.eSubCMDAbort;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method BITResult</summary>
        /// <param name="bit_result"></param>
        public void BITResult(ref short bit_result)
        {
            // Reads one short result. The inherited LastBITResult, filled from status token 3, is
            // not changed here.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_BIT;
            cmd.SubFunction = (short)SubFunctionBIT.eSubCMDGetShortBITResult;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(bit_result);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            bit_result = (short)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method LastNMEAGet</summary>
        /// <param name="lastnmea"></param>
        public void LastNMEAGet(ref string lastnmea)
        {
            // Reads one string back into the ref argument under the BIT group.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_BIT;
            cmd.SubFunction = (short)SubFunctionBIT.eSubCMDGetLastNMEAText;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(lastnmea);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            lastnmea = (string)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method LongBITResult</summary>
        /// <param name="bitresult"></param>
        public void LongBITResult(ref string bitresult)
        {
            // This call waits Timeout plus 3000, the longest wait in this class. For example, a
            // Timeout of 1000 gives 4000.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_BIT;
            cmd.SubFunction = (short)SubFunctionBIT.eSubCMDGetLongBITResult;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(bitresult);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 3000);

            bitresult = (string)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method DeviceVersionGet</summary>
        /// <param name="rx_data"></param>
        public void DeviceVersionGet(ref string rx_data)
        {
            // Reads one string back under the BIT group with the default plus 400 wait.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_BIT;
            cmd.SubFunction = (short)SubFunctionBIT.eSubCMDDeviceVersionGet;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(rx_data);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            rx_data = (string)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        /// <summary>Method DeviceInfoGet</summary>
        /// <param name="rx_data"></param>
        public void DeviceInfoGet(ref string rx_data)
        {
            // Same shape as DeviceVersionGet with its own SubFunction; the reply string lands in
            // rx_data.
            Message cmd = new Message();
            Message ret = new Message();


            cmd.Function = (short)Function.eCMD_BIT;
            cmd.SubFunction = (short)SubFunctionBIT.eSubCMDDeviceInfoGet;
            cmd.DeviceType = (short)SDKDeviceType.SDK_DEVICE_VIDEO_TRACKER;
            cmd.DeviceId = this.Id;
            ret.AddParameter(rx_data);

            SDK.SendCommand(this.server.TCPSocket, cmd, ref ret, this.server.Timeout + 400);

            rx_data = (string)ret.Parameters[0];

            if (ret.ReturnCode != (short)SDKErrorCode.SDK_NO_ERROR)
                throw new SDKException((short)(ret.ReturnCode + (short)SDKErrorCode.SDK_DEVICE_ERROR));
        }
        #endregion AUTHORIZED METHODS
    }
}
