namespace VALVOBEX.Nexus.SDK
{
    using System;

    /// <summary>
    /// A DLTV is a high definition vision device. A high definition video Camera provides real time video of its view and exposes auxiliary
    /// functions such as Zoom and Focus that can be controlled via the Server.
    /// </summary>
    public partial class DLTV : Camera
    {
        /// <summary>
        /// The name of the server property. Value = "Server".
        /// </summary>
        public const string PROPERTY_NAME_SERVER = "Server";

        /// <summary>
        /// The name of the zoom property. Value = "Zoom".
        /// </summary>
        public const string PROPERTY_NAME_ZOOM = "Zoom";

        /// <summary>
        /// The name of the zoom percentage property. Value = "ZoomPercentage".
        /// </summary>
        public const string PROPERTY_NAME_ZOOM_PERCENTAGE = "ZoomPercentage";

        /// <summary>
        /// The name of the focus percentage property. Value = "FocusPercentage".
        /// </summary>
        public const string PROPERTY_NAME_FOCUS_PERCENTAGE = "FocusPercentage";

        /// <summary>
        /// The name of the AGC property. Value = "AGC".
        /// </summary>
        public const string PROPERTY_NAME_AGC = "AGC";

        /// <summary>
        /// The name of the auto iris property. Value = "AutoIris".
        /// </summary>
        public const string PROPERTY_NAME_AUTO_IRIS = "AutoIris";

        /// <summary>
        /// The name of the iris percentage property. Value = "IrisPercentage".
        /// </summary>
        public const string PROPERTY_NAME_IRIS_PERCENTAGE = "IrisPercentage";

        /// <summary>
        /// The name of the filter index property. Value = "FilterIndex".
        /// </summary>
        public const string PROPERTY_NAME_FILTER_INDEX = "FilterIndex";

        /// <summary>
        /// The name of the wiper property. Value = "Wiper".
        /// </summary>
        public const string PROPERTY_NAME_WIPER = "Wiper";

        /// <summary>
        /// The name of the extender property. Value = "Extender".
        /// </summary>
        public const string PROPERTY_NAME_EXTENDER = "Extender";

        /// <summary>
        /// The name of the auto focus property. Value = "AutoFocus".
        /// </summary>
        public const string PROPERTY_NAME_AUTO_FOCUS = "AutoFocus";

        /// <summary>
        /// The name of the digital zoom property. Value = "DigitalZoom".
        /// </summary>
        public const string PROPERTY_NAME_DIGITAL_ZOOM = "DigitalZoom";

        /// <summary>
        /// The name of the enhancer property. Value = "Enhancer".
        /// </summary>
        public const string PROPERTY_NAME_ENHANCER = "Enhancer";

        /// <summary>
        /// The name of the slave property. Value = "Slave".
        /// </summary>
        public const string PROPERTY_NAME_SLAVE = "Slave";

        /// <summary>
        /// The name of the active source property. Value = "ActiveSource".
        /// </summary>
        public const string PROPERTY_NAME_ACTIVE_SOURCE = "ActiveSource";

        /// <summary>
        /// The name of the frame width property. Value = "FrameWidth".
        /// </summary>
        public const string PROPERTY_NAME_FRAME_WIDTH = "FrameWidth";

        /// <summary>
        /// The name of the frame height property. Value = "FrameHeight".
        /// </summary>
        public const string PROPERTY_NAME_FRAME_HEIGHT = "FrameHeight";

        /// <summary>
        /// The name of the power property. Value = "Power".
        /// </summary>
        public const string PROPERTY_NAME_POWER = "Power";

        /// <summary>
        /// The name of the gain percentage property. Value = "GainPercentage".
        /// </summary>
        public const string PROPERTY_NAME_GAIN_PERCENTAGE = "GainPercentage";

        /// <summary>
        /// The name of the range property. Value = "Range".
        /// </summary>
        public const string PROPERTY_NAME_RANGE = "Range";

        /// <summary>
        /// The name of the freeze property. Value = "Freeze".
        /// </summary>
        public const string PROPERTY_NAME_FREEZE = "Freeze";

        /// <summary>
        /// The name of the orientation property. Value = "Orientation".
        /// </summary>
        public const string PROPERTY_NAME_ORIENTATION = "Orientation";

        /// <summary>
        /// The name of the get masked property. Value = "GetMasked".
        /// </summary>
        public const string PROPERTY_NAME_GET_MASKED = "GetMasked";

        /// <summary>
        /// The name of the integration time property. Value = "IntegrationTime".
        /// </summary>
        public const string PROPERTY_NAME_INTEGRATION_TIME = "IntegrationTime";

        /// <summary>
        /// The name of the frame integration property. Value = "FrameIntegration".
        /// </summary>
        public const string PROPERTY_NAME_FRAME_INTEGRATION = "FrameIntegration";

        /// <summary>
        /// The name of the integration time percentage property. Value = "IntegrationTimePercentage".
        /// </summary>
        public const string PROPERTY_NAME_INTEGRATION_TIME_PERCENTAGE = "IntegrationTimePercentage";

        /// <summary>
        /// The name of the frame integration percentage property. Value = "FrameIntegrationPercentage".
        /// </summary>
        public const string PROPERTY_NAME_FRAME_INTEGRATION_PERCENTAGE = "FrameIntegrationPercentage";

        /// <summary>
        /// The name of the electronic stabilization property. Value = "ElectronicStabilization".
        /// </summary>
        public const string PROPERTY_NAME_ELECTRONIC_STABILIZATION = "ElectronicStabilization";

        /// <summary>
        /// The name of the descintillation property. Value = "Descintillation".
        /// </summary>
        public const string PROPERTY_NAME_DESCINTILLATION = "Descintillation";

        /// <summary>
        /// The name of the descintillation percentage property. Value = "DescintillationPercentage".
        /// </summary>
        public const string PROPERTY_NAME_DESCINTILLATION_PERCENTAGE = "DescintillationPercentage";

        /// <summary>
        /// The name of the digital zoom percentage property. Value = "DigitalZoomPercentage".
        /// </summary>
        public const string PROPERTY_NAME_DIGITAL_ZOOM_PERCENTAGE = "DigitalZoomPercentage";

        /// <summary>
        /// The number of fields we expect in the UDP message.
        /// </summary>
        private const short EXPECTED_FIELDS = 24;

        /// <summary>
        /// The Server object that owns this Device.
        /// </summary>
        private Server server;

        /// <summary>
        /// The cached zoom property.
        /// </summary>
        private float zoom;

        /// <summary>
        /// The cached zoom percentage property.
        /// </summary>
        private float zoomPercentage;

        /// <summary>
        /// The cached focus percentage property.
        /// </summary>
        private float focusPercentage;

        /// <summary>
        /// The cached AGC property.
        /// </summary>
        private short agc;

        /// <summary>
        /// The cached auto iris property.
        /// </summary>
        private short autoIris;

        /// <summary>
        /// The cached iris percentage property.
        /// </summary>
        private float irisPercentage;

        /// <summary>
        /// The cached filter index property.
        /// </summary>
        private short filterIndex;

        /// <summary>
        /// The cached wiper property.
        /// </summary>
        private short wiper;

        /// <summary>
        /// The cached extender property.
        /// </summary>
        private short extender;

        /// <summary>
        /// The cached auto focus property.
        /// </summary>
        private short autoFocus;

        /// <summary>
        /// The cached digital zoom property.
        /// </summary>
        private short digitalZoom;

        /// <summary>
        /// The cached enhancer property.
        /// </summary>
        private short enhancer;

        /// <summary>
        /// The cached slave property.
        /// </summary>
        private short slave;

        /// <summary>
        /// The cached active source property.
        /// </summary>
        private short activeSource;

        /// <summary>
        /// The cached frame width property.
        /// </summary>
        private short frameWidth;

        /// <summary>
        /// The cached frame height property.
        /// </summary>
        private short frameHeight;

        /// <summary>
        /// The cached power property.
        /// </summary>
        private short power;

        /// <summary>
        /// The cached gain percentage property.
        /// </summary>
        private float gainPercentage;

        /// <summary>
        /// The cached range property.
        /// </summary>
        private Int16 range;

        /// <summary>
        /// The cached freeze property.
        /// </summary>
        private short freeze;

        /// <summary>
        /// The cached orientation property.
        /// </summary>
        private short orientation;

        /// <summary>
        /// The cached get masked property.
        /// </summary>
        private short getMasked;

        /// <summary>
        /// The cached integration time property.
        /// </summary>
        private float integrationTime;

        /// <summary>
        /// The cached frame integration property.
        /// </summary>
        private float frameIntegration;

        /// <summary>
        /// The cached integration time percentage property.
        /// </summary>
        private float integrationTimePercentage;

        /// <summary>
        /// The cached frame integration percentage property.
        /// </summary>
        private float frameIntegrationPercentage;

        /// <summary>
        /// The cached electronic stabilization property.
        /// </summary>
        private short electronicStabilization;

        /// <summary>
        /// The cached descintillation property.
        /// </summary>
        private short descintillation;

        /// <summary>
        /// The cached descintillation percentage property.
        /// </summary>
        private float descintillationPercentage;

        /// <summary>
        /// The cached digital zoom percentage property.
        /// </summary>
        private float digitalZoomPercentage;

        /// <summary>
        /// Initializes a new instance of the <see cref="DLTV"/> class.
        /// </summary>
        /// <param name="associatedServer">The associated Server object.</param>
        public DLTV(Server associatedServer)
        {
            // The server is stored directly without a null check, and every command method below
            // dereferences it to reach its socket and timeout.
            this.server = associatedServer;
        }

        /// <summary>
        /// Gets the associated Server instance.
        /// </summary>
        /// <value>The Server.</value>
        public Server Server
        {
            get
            {
                return this.server;
            }

            private set
            {
                // The values are compared as object references, so assigning the same Server
                // instance again raises no change notification.
                if ((object)this.server == (object)value)
                {
                    return;
                }

                this.server = value;
                this.OnPropertyChanged(DLTV.PROPERTY_NAME_SERVER);
            }
        }

        /// <summary>
        /// Gets or sets the current zoom raw value.
        /// </summary>
        /// <value>positive float.</value>
        public float Zoom
        {
            get
            {
                return this.zoom;
            }

            set
            {
                // Each setter raises its property-changed event only when the value actually
                // differs, so assigning the current value is a silent no-op. For float properties,
                // assigning NaN always counts as a change, because NaN never equals itself.
                if (this.zoom == value)
                {
                    return;
                }

                this.zoom = value;
                this.OnPropertyChanged(PROPERTY_NAME_ZOOM);
            }
        }

        /// <summary>
        /// Gets or sets the current zoom modulo value.
        /// </summary>
        /// <value>0.0 - 100.0.</value>
        public float ZoomPercentage
        {
            get
            {
                return this.zoomPercentage;
            }

            set
            {
                if (this.zoomPercentage == value)
                {
                    return;
                }

                this.zoomPercentage = value;
                this.OnPropertyChanged(PROPERTY_NAME_ZOOM_PERCENTAGE);
            }
        }

        /// <summary>
        /// Gets or sets the current focus modulo value.
        /// </summary>
        /// <value>0.0 - 100.0.</value>
        public float FocusPercentage
        {
            get
            {
                return this.focusPercentage;
            }

            set
            {
                if (this.focusPercentage == value)
                {
                    return;
                }

                this.focusPercentage = value;
                this.OnPropertyChanged(PROPERTY_NAME_FOCUS_PERCENTAGE);
            }
        }

        /// <summary>
        /// Gets or sets the current AGC value.
        /// </summary>
        /// <value>0 or 1.</value>
        public short AGC
        {
            get
            {
                return this.agc;
            }

            set
            {
                if (this.agc == value)
                {
                    return;
                }

                this.agc = value;
                this.OnPropertyChanged(PROPERTY_NAME_AGC);
            }
        }

        /// <summary>
        /// Gets or sets the current auto iris value.
        /// </summary>
        /// <value>0 or 1.</value>
        public short AutoIris
        {
            get
            {
                return this.autoIris;
            }

            set
            {
                if (this.autoIris == value)
                {
                    return;
                }

                this.autoIris = value;
                this.OnPropertyChanged(PROPERTY_NAME_AUTO_IRIS);
            }
        }

        /// <summary>
        /// Gets or sets the current iris modulo value.
        /// </summary>
        /// <value>0.0 - 100.0.</value>
        public float IrisPercentage
        {
            get
            {
                return this.irisPercentage;
            }

            set
            {
                if (this.irisPercentage == value)
                {
                    return;
                }

                this.irisPercentage = value;
                this.OnPropertyChanged(PROPERTY_NAME_IRIS_PERCENTAGE);
            }
        }

        /// <summary>
        /// Gets or sets the current filter index value.
        /// </summary>
        /// <value>0 - 3.</value>
        public short FilterIndex
        {
            get
            {
                return this.filterIndex;
            }

            set
            {
                if (this.filterIndex == value)
                {
                    return;
                }

                this.filterIndex = value;
                this.OnPropertyChanged(PROPERTY_NAME_FILTER_INDEX);
            }
        }

        /// <summary>
        /// Gets or sets the current wiper value.
        /// </summary>
        /// <value>0 or 1.</value>
        public short Wiper
        {
            get
            {
                return this.wiper;
            }

            set
            {
                if (this.wiper == value)
                {
                    return;
                }

                this.wiper = value;
                this.OnPropertyChanged(PROPERTY_NAME_WIPER);
            }
        }

        /// <summary>
        /// Gets or sets the current extender value.
        /// </summary>
        /// <value>0 or 1.</value>
        public short Extender
        {
            get
            {
                return this.extender;
            }

            set
            {
                if (this.extender == value)
                {
                    return;
                }

                this.extender = value;
                this.OnPropertyChanged(PROPERTY_NAME_EXTENDER);
            }
        }

        /// <summary>
        /// Gets or sets the current auto focus value.
        /// </summary>
        /// <value>0 or 1.</value>
        public short AutoFocus
        {
            get
            {
                return this.autoFocus;
            }

            set
            {
                if (this.autoFocus == value)
                {
                    return;
                }

                this.autoFocus = value;
                this.OnPropertyChanged(PROPERTY_NAME_AUTO_FOCUS);
            }
        }

        /// <summary>
        /// Gets or sets the current digital zoom value.
        /// </summary>
        /// <value>0 - 1.</value>
        public short DigitalZoom
        {
            get
            {
                return this.digitalZoom;
            }

            set
            {
                if (this.digitalZoom == value)
                {
                    return;
                }

                this.digitalZoom = value;
                this.OnPropertyChanged(PROPERTY_NAME_DIGITAL_ZOOM);
            }
        }

        /// <summary>
        /// Gets or sets the current enhancer value.
        /// </summary>
        /// <value>Positive Int16.</value>
        public short Enhancer
        {
            get
            {
                return this.enhancer;
            }

            set
            {
                if (this.enhancer == value)
                {
                    return;
                }

                this.enhancer = value;
                this.OnPropertyChanged(PROPERTY_NAME_ENHANCER);
            }
        }

        /// <summary>
        /// Gets or sets the current slave value.
        /// </summary>
        /// <value>0 or 1.</value>
        public short Slave
        {
            get
            {
                return this.slave;
            }

            set
            {
                if (this.slave == value)
                {
                    return;
                }

                this.slave = value;
                this.OnPropertyChanged(PROPERTY_NAME_SLAVE);
            }
        }

        /// <summary>
        /// Gets or sets the current active source value.
        /// </summary>
        /// <value>0 or 1.</value>
        public short ActiveSource
        {
            get
            {
                return this.activeSource;
            }

            set
            {
                if (this.activeSource == value)
                {
                    return;
                }

                this.activeSource = value;
                this.OnPropertyChanged(PROPERTY_NAME_ACTIVE_SOURCE);
            }
        }

        /// <summary>
        /// Gets or sets the current frame width value.
        /// </summary>
        /// <value>Positive Int16.</value>
        public short FrameWidth
        {
            get
            {
                return this.frameWidth;
            }

            set
            {
                if (this.frameWidth == value)
                {
                    return;
                }

                this.frameWidth = value;
                this.OnPropertyChanged(PROPERTY_NAME_FRAME_WIDTH);
            }
        }

        /// <summary>
        /// Gets or sets the current frame height value.
        /// </summary>
        /// <value>Positive Int16.</value>
        public short FrameHeight
        {
            get
            {
                return this.frameHeight;
            }

            set
            {
                if (this.frameHeight == value)
                {
                    return;
                }

                this.frameHeight = value;
                this.OnPropertyChanged(PROPERTY_NAME_FRAME_HEIGHT);
            }
        }

        /// <summary>
        /// Gets or sets the current power value.
        /// </summary>
        /// <value>0 or 1.</value>
        public short Power
        {
            get
            {
                return this.power;
            }

            set
            {
                if (this.power == value)
                {
                    return;
                }

                this.power = value;
                this.OnPropertyChanged(PROPERTY_NAME_POWER);
            }
        }

        /// <summary>
        /// Gets or sets the current gain modulo value.
        /// </summary>
        /// <value>0.0 - 100.0.</value>
        public float GainPercentage
        {
            get
            {
                return this.gainPercentage;
            }

            set
            {
                if (this.gainPercentage == value)
                {
                    return;
                }

                this.gainPercentage = value;
                this.OnPropertyChanged(PROPERTY_NAME_GAIN_PERCENTAGE);
            }
        }

        /// <summary>
        /// Gets or sets the Range value.
        /// </summary>
        /// <value>positive Int16.</value>
        public Int16 Range
        {
            get
            {
                return this.range;
            }

            set
            {
                if (this.range == value)
                {
                    return;
                }

                this.range = value;
                this.OnPropertyChanged(PROPERTY_NAME_RANGE);
            }
        }

        /// <summary>
        /// Gets or sets the current freeze value.
        /// </summary>
        /// <value>0 or 1.</value>
        public short Freeze
        {
            get
            {
                return this.freeze;
            }

            set
            {
                if (this.freeze == value)
                {
                    return;
                }

                this.freeze = value;
                this.OnPropertyChanged(PROPERTY_NAME_FREEZE);
            }
        }

        /// <summary>
        /// Gets or sets the current orientation value.
        /// </summary>
        /// <value>0 or 1.</value>
        public short Orientation
        {
            get
            {
                return this.orientation;
            }

            set
            {
                if (this.orientation == value)
                {
                    return;
                }

                this.orientation = value;
                this.OnPropertyChanged(PROPERTY_NAME_ORIENTATION);
            }
        }

        /// <summary>
        /// Gets or sets the current get masked value.
        /// </summary>
        /// <value>0 or 1.</value>
        public short GetMasked
        {
            get
            {
                return this.getMasked;
            }

            set
            {
                if (this.getMasked == value)
                {
                    return;
                }

                this.getMasked = value;
                this.OnPropertyChanged(PROPERTY_NAME_GET_MASKED);
            }
        }

        /// <summary>
        /// Gets or sets the current integration time value.
        /// </summary>
        /// <value>positive float.</value>
        public float IntegrationTime
        {
            get
            {
                return this.integrationTime;
            }

            set
            {
                if (this.integrationTime == value)
                {
                    return;
                }

                this.integrationTime = value;
                this.OnPropertyChanged(PROPERTY_NAME_INTEGRATION_TIME);
            }
        }

        /// <summary>
        /// Gets or sets the current frame integration value.
        /// </summary>
        /// <value>positive float.</value>
        public float FrameIntegration
        {
            get
            {
                return this.frameIntegration;
            }

            set
            {
                if (this.frameIntegration == value)
                {
                    return;
                }

                this.frameIntegration = value;
                this.OnPropertyChanged(PROPERTY_NAME_FRAME_INTEGRATION);
            }
        }

        /// <summary>
        /// Gets or sets the current integration time modulo value.
        /// </summary>
        /// <value>0.0 - 100.0.</value>
        public float IntegrationTimePercentage
        {
            get
            {
                return this.integrationTimePercentage;
            }

            set
            {
                if (this.integrationTimePercentage == value)
                {
                    return;
                }

                this.integrationTimePercentage = value;
                this.OnPropertyChanged(PROPERTY_NAME_INTEGRATION_TIME_PERCENTAGE);
            }
        }

        /// <summary>
        /// Gets or sets the current frame integration modulo value.
        /// </summary>
        /// <value>0.0 - 100.0.</value>
        public float FrameIntegrationPercentage
        {
            get
            {
                return this.frameIntegrationPercentage;
            }

            set
            {
                if (this.frameIntegrationPercentage == value)
                {
                    return;
                }

                this.frameIntegrationPercentage = value;
                this.OnPropertyChanged(PROPERTY_NAME_FRAME_INTEGRATION_PERCENTAGE);
            }
        }

        /// <summary>
        /// Gets or sets the current electronic stabilization value.
        /// </summary>
        /// <value>0 or 1.</value>
        public short ElectronicStabilization
        {
            get
            {
                return this.electronicStabilization;
            }

            set
            {
                if (this.electronicStabilization == value)
                {
                    return;
                }

                this.electronicStabilization = value;
                this.OnPropertyChanged(PROPERTY_NAME_ELECTRONIC_STABILIZATION);
            }
        }

        /// <summary>
        /// Gets or sets the current descintillation value.
        /// </summary>
        /// <value>0 or 1.</value>
        public short Descintillation
        {
            get
            {
                return this.descintillation;
            }

            set
            {
                if (this.descintillation == value)
                {
                    return;
                }

                this.descintillation = value;
                this.OnPropertyChanged(PROPERTY_NAME_DESCINTILLATION);
            }
        }

        /// <summary>
        /// Gets or sets the current descintillation modulo value.
        /// </summary>
        /// <value>0.0 - 100.0.</value>
        public float DescintillationPercentage
        {
            get
            {
                return this.descintillationPercentage;
            }

            set
            {
                if (this.descintillationPercentage == value)
                {
                    return;
                }

                this.descintillationPercentage = value;
                this.OnPropertyChanged(PROPERTY_NAME_DESCINTILLATION_PERCENTAGE);
            }
        }

        /// <summary>
        /// Gets or sets the current digital zoom modulo value.
        /// </summary>
        /// <value>0.0 - 100.0.</value>
        public float DigitalZoomPercentage
        {
            get
            {
                return this.digitalZoomPercentage;
            }

            set
            {
                if (this.digitalZoomPercentage == value)
                {
                    return;
                }

                this.digitalZoomPercentage = value;
                this.OnPropertyChanged(PROPERTY_NAME_DIGITAL_ZOOM_PERCENTAGE);
            }
        }

        /// <summary>
        /// Populates the Device's fields from a UDP notification.
        /// The UDP notification should be passed from the Server.
        /// This method updates all the Device's public properties according to the parameters.
        /// </summary>
        /// <param name="udpNotification">The raw UDP data.</param>
        protected override void InitializeFromUDPNotification(string udpNotification)
        {
            // Have we acquired a lock in this instance?
            if (this.Locked)
            {
                // While this instance holds a lock, incoming status messages are ignored entirely,
                // so the cached properties keep their values and no change events are raised until
                // the lock is released.
                return;
            }

            // The device is marked inactive for the whole parse and is only set back to active at
            // the very end. If any exception is thrown below, the device stays inactive, which
            // gives readers a way to tell that the last status message was rejected.
            this.Active = false;

            char[] DELIMITER = new char[] { ',' };
            // The status message is split on plain commas with no quoting rules, so a field that
            // itself contains a comma would shift every later field by one position.
            string[] fields = udpNotification.Split(DELIMITER);

            if (fields == null)
            {
                // This check never fires, because String.Split always returns an array. Even an
                // empty message yields a single empty field, and that case is rejected by the
                // length check instead.
                throw new SDKException(101);
            }

            // A message needs at least 24 fields (indices 0 to 23), and its first field must be
            // exactly "$DLTV" with a case-sensitive match. Anything else is rejected with error
            // 101 before any property is touched.
            if ((fields.Length < EXPECTED_FIELDS) || (fields[0] != "$DLTV"))
            {
                throw new SDKException(101);
            }

            // Every new value starts at zero, so a field that fails to parse leaves its property
            // at 0 rather than keeping the previous value.
            byte newId = 0;
            Int16 newHealth = 0;
            Int16 newLastBITResult = 0;
            float newZoom = 0.0F;
            float newZoomPercentage = 0.0F;
            float newFocusPercentage = 0.0F;
            short newAGC = 0;
            short newIris = 0;
            float newIrisPercentage = 0.0F;
            short newFilterIndex = 0;
            short newWiper = 0;
            short newExtender = 0;
            short newAutoFocus = 0;
            short newDigitalZoom = 0;
            short newEnhancer = 0;
            short newSlave = 0;
            short newActiveSource = 0;
            short newFrameWidth = 0;
            short newFrameHeight = 0;
            short newPower = 0;
            float newGainPercentage = 0.0f;
            Int16 newRange = 0;
            short newFreeze = 0;
            short newOrientation = 0;
            short newGetMasked = 0;
            float newIntegrationTime = 0.0f;
            float newFrameIntegration = 0.0f;
            float newIntegrationTimePercentage = 0.0f;
            float newFrameIntegrationPercentage = 0.0f;
            short newElectronicStabilization = 0;
            short newDescintillation = 0;
            float newDescintillationPercentage = 0.0f;
            float newDigitalZoomPercentage = 0.0f;

            // Each TryParse result is ignored. An unparsable or out-of-range field, such as
            // "70000" for a short, silently becomes 0 instead of causing the message to be
            // rejected.
            byte.TryParse(fields[1], System.Globalization.NumberStyles.Any, SDK.Culture, out newId);
            Int16.TryParse(fields[2], System.Globalization.NumberStyles.Any, SDK.Culture, out newHealth);
            Int16.TryParse(fields[3], System.Globalization.NumberStyles.Any, SDK.Culture, out newLastBITResult);
            // Field 4 is never read; the parsing skips from index 3 straight to index 5. Any value
            // the server puts in that position has no effect on this object.
            float.TryParse(fields[5], System.Globalization.NumberStyles.Any, SDK.Culture, out newZoom);
            float.TryParse(fields[6], System.Globalization.NumberStyles.Any, SDK.Culture, out newZoomPercentage);
            float.TryParse(fields[7], System.Globalization.NumberStyles.Any, SDK.Culture, out newFocusPercentage);
            short.TryParse(fields[8], System.Globalization.NumberStyles.Any, SDK.Culture, out newAGC);
            short.TryParse(fields[9], System.Globalization.NumberStyles.Any, SDK.Culture, out newIris);
            float.TryParse(fields[10], System.Globalization.NumberStyles.Any, SDK.Culture, out newIrisPercentage);
            short.TryParse(fields[11], System.Globalization.NumberStyles.Any, SDK.Culture, out newFilterIndex);
            short.TryParse(fields[12], System.Globalization.NumberStyles.Any, SDK.Culture, out newWiper);
            short.TryParse(fields[13], System.Globalization.NumberStyles.Any, SDK.Culture, out newExtender);
            short.TryParse(fields[14], System.Globalization.NumberStyles.Any, SDK.Culture, out newAutoFocus);
            short.TryParse(fields[15], System.Globalization.NumberStyles.Any, SDK.Culture, out newDigitalZoom);
            short.TryParse(fields[16], System.Globalization.NumberStyles.Any, SDK.Culture, out newEnhancer);
            short.TryParse(fields[17], System.Globalization.NumberStyles.Any, SDK.Culture, out newSlave);
            short.TryParse(fields[18], System.Globalization.NumberStyles.Any, SDK.Culture, out newActiveSource);
            short.TryParse(fields[19], System.Globalization.NumberStyles.Any, SDK.Culture, out newFrameWidth);
            short.TryParse(fields[20], System.Globalization.NumberStyles.Any, SDK.Culture, out newFrameHeight);
            short.TryParse(fields[21], System.Globalization.NumberStyles.Any, SDK.Culture, out newPower);
            float.TryParse(fields[22], System.Globalization.NumberStyles.Any, SDK.Culture, out newGainPercentage);
            Int16.TryParse(fields[23], System.Globalization.NumberStyles.Any, SDK.Culture, out newRange);

            // Fields from index 24 onwards are optional, and each one is read only when the
            // message is long enough to contain it. For example, a 26-field message updates Freeze
            // and Orientation but leaves GetMasked and everything after it untouched.
            if (fields.Length >= 25)
            {
                short.TryParse(fields[24], System.Globalization.NumberStyles.Any, SDK.Culture, out newFreeze);
            }

            if (fields.Length >= 26)
            {
                short.TryParse(fields[25], System.Globalization.NumberStyles.Any, SDK.Culture, out newOrientation);
            }

            if (fields.Length >= 27)
            {
                short.TryParse(fields[26], System.Globalization.NumberStyles.Any, SDK.Culture, out newGetMasked);
            }

            if (fields.Length >= 28)
            {
                float.TryParse(fields[27], System.Globalization.NumberStyles.Any, SDK.Culture, out newIntegrationTime);
            }

            if (fields.Length >= 29)
            {
                float.TryParse(fields[28], System.Globalization.NumberStyles.Any, SDK.Culture, out newFrameIntegration);
            }

            if (fields.Length >= 30)
            {
                float.TryParse(fields[29], System.Globalization.NumberStyles.Any, SDK.Culture, out newIntegrationTimePercentage);
            }

            if (fields.Length >= 31)
            {
                float.TryParse(fields[30], System.Globalization.NumberStyles.Any, SDK.Culture, out newFrameIntegrationPercentage);
            }

            if (fields.Length >= 32)
            {
                short.TryParse(fields[31], System.Globalization.NumberStyles.Any, SDK.Culture, out newElectronicStabilization);
            }

            if (fields.Length >= 33)
            {
                short.TryParse(fields[32], System.Globalization.NumberStyles.Any, SDK.Culture, out newDescintillation);
            }

            if (fields.Length >= 34)
            {
                float.TryParse(fields[33], System.Globalization.NumberStyles.Any, SDK.Culture, out newDescintillationPercentage);
            }

            if (fields.Length >= 35)
            {
                float.TryParse(fields[34], System.Globalization.NumberStyles.Any, SDK.Culture, out newDigitalZoomPercentage);
            }

            // Have the property values changed?
            bool changed = (this.Id != newId) || (this.Health != newHealth) || (this.LastBITResult != newLastBITResult) || (this.Zoom
                != newZoom) || (this.ZoomPercentage != newZoomPercentage) || (this.FocusPercentage != newFocusPercentage) || (this.AGC
                != newAGC) || (this.AutoIris != newIris) || (this.IrisPercentage != newIrisPercentage) || (this.FilterIndex != newFilterIndex)
                || (this.Wiper != newWiper) || (this.Extender != newExtender) || (this.AutoFocus != newAutoFocus) || (this.DigitalZoom
                != newDigitalZoom) || (this.Enhancer != newEnhancer) || (this.Slave != newSlave) || (this.ActiveSource != newActiveSource)
                || (this.FrameWidth != newFrameWidth) || (this.FrameHeight != newFrameHeight) || (this.Power != newPower) || (this.GainPercentage
                != newGainPercentage) || (this.Range != newRange) || ((fields.Length >= 25) && (this.Freeze != newFreeze)) || ((fields.Length
                >= 26) && (this.Orientation != newOrientation)) || ((fields.Length >= 27) && (this.GetMasked != newGetMasked)) || ((fields.Length
                >= 28) && (this.IntegrationTime != newIntegrationTime)) || ((fields.Length >= 29) && (this.FrameIntegration != newFrameIntegration))
                || ((fields.Length >= 30) && (this.IntegrationTimePercentage != newIntegrationTimePercentage)) || ((fields.Length >= 31) && (this.
                FrameIntegrationPercentage != newFrameIntegrationPercentage)) || ((fields.Length >= 32) && (this.ElectronicStabilization
                != newElectronicStabilization)) || ((fields.Length >= 33) && (this.Descintillation != newDescintillation)) || ((fields.Length >= 34)
                && (this.DescintillationPercentage != newDescintillationPercentage)) || ((fields.Length >= 35) && (this.DigitalZoomPercentage
                != newDigitalZoomPercentage));

            // Update the property values
            this.Id = newId;
            // Every assignment goes through the public setter, so each property that really
            // changes raises its own property-changed notification. These notifications fire one
            // by one as the properties are updated, before the single device-changed notification
            // that follows.
            this.Health = newHealth;
            this.LastBITResult = newLastBITResult;
            // Negative zoom readings are clamped to 0 before being stored. The change test above
            // compares the unclamped value, so a repeated negative reading still counts as a
            // change even though Zoom stays at 0.
            this.Zoom = (newZoom < 0.0) ? 0.0f : newZoom;
            this.ZoomPercentage = newZoomPercentage;
            this.FocusPercentage = newFocusPercentage;
            this.AGC = newAGC;
            this.AutoIris = newIris;
            this.IrisPercentage = newIrisPercentage;
            this.FilterIndex = newFilterIndex;
            this.Wiper = newWiper;
            this.Extender = newExtender;
            this.AutoFocus = newAutoFocus;
            this.DigitalZoom = newDigitalZoom;
            this.Enhancer = newEnhancer;
            this.Slave = newSlave;
            this.ActiveSource = newActiveSource;
            this.FrameWidth = newFrameWidth;
            this.FrameHeight = newFrameHeight;
            this.Power = newPower;
            this.GainPercentage = newGainPercentage;
            this.Range = newRange;
            // Optional properties are only assigned when their field was present, so a shorter
            // message leaves the older values in place instead of resetting them to 0. The same
            // length thresholds are used in the parse, the change test and here, and all three
            // must be kept in step.
            if (fields.Length >= 25)
            {
                this.Freeze = newFreeze;
            }

            if (fields.Length >= 26)
            {
                this.Orientation = newOrientation;
            }

            if (fields.Length >= 27)
            {
                this.GetMasked = newGetMasked;
            }

            if (fields.Length >= 28)
            {
                this.IntegrationTime = newIntegrationTime;
            }

            if (fields.Length >= 29)
            {
                this.FrameIntegration = newFrameIntegration;
            }

            if (fields.Length >= 30)
            {
                this.IntegrationTimePercentage = newIntegrationTimePercentage;
            }

            if (fields.Length >= 31)
            {
                this.FrameIntegrationPercentage = newFrameIntegrationPercentage;
            }

            if (fields.Length >= 32)
            {
                this.ElectronicStabilization = newElectronicStabilization;
            }

            if (fields.Length >= 33)
            {
                this.Descintillation = newDescintillation;
            }

            if (fields.Length >= 34)
            {
                this.DescintillationPercentage = newDescintillationPercentage;
            }

            if (fields.Length >= 35)
            {
                this.DigitalZoomPercentage = newDigitalZoomPercentage;
            }

            if (changed)
            {
                // This fires at most once per message, and only when at least one compared value
                // differed, however many properties changed.
                this.OnDeviceChanged();
            }

            // Active is restored only after a complete, successful update, so observers never see
            // the device as active while it is partly updated.
            this.Active = true;
        }

        /// <summary>
        /// Sets the zoom in counts.
        /// </summary>
        /// <param name="zoom">The zoom value to set.</param>
        public void ZoomCountsSet(short zoom)
        {
            // Every command below follows the same pattern: a request with Function 1, a
            // SubFunction that selects the operation, DeviceType 4 and this device's Id, followed
            // by a blocking send and a return-code check. They differ only in their SubFunction
            // and parameters.
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 1;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;
            requestMessage.AddParameter(zoom);

            // The reply wait allows 400 on top of the server's configured Timeout, using the same
            // unit as that Timeout. The command is sent on the owning server's TCP socket, so a
            // server with no connection fails here.
            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            if (confirmMessage.ReturnCode != 0)
            {
                // A non-zero return code from the camera is reported by adding 600 to it. For
                // example, return code 3 becomes SDKException 603. The sum is cast to short, so a
                // very large return code would wrap around.
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Gets the zoom counts.
        /// </summary>
        /// <param name="zoom">The zoom value.</param>
        public void ZoomCountsGet(ref short zoom)
        {
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 2;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;
            // The out value is added to the confirm message before sending, which fixes the
            // parameter slot and its type for the reply. The value the caller passes in is sent
            // nowhere.
            confirmMessage.AddParameter(zoom);

            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            // The reply parameter is copied into the caller's variable before the return code is
            // checked. So even when an exception is thrown, the ref argument has already been
            // overwritten with whatever the reply held.
            zoom = (short)confirmMessage.Parameters[0];

            if (confirmMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sets the zoom in degrees.
        /// </summary>
        /// <param name="zoom">The zoom value to set.</param>
        public void ZoomDegreesSet(float zoom)
        {
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 3;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;
            requestMessage.AddParameter(zoom);

            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            if (confirmMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Gets the zoom degrees.
        /// </summary>
        /// <param name="zoom">The zoom value.</param>
        public void ZoomDegreesGet(ref float zoom)
        {
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 4;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;
            confirmMessage.AddParameter(zoom);

            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            zoom = (float)confirmMessage.Parameters[0];

            if (confirmMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sets the zoom percentage.
        /// </summary>
        /// <param name="zoom">The zoom value to set.</param>
        public void ZoomPercentageSet(float zoom)
        {
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 5;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;
            requestMessage.AddParameter(zoom);

            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            if (confirmMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Gets the zoom percentage.
        /// </summary>
        /// <param name="zoom">The zoom value.</param>
        public void ZoomPercentageGet(ref float zoom)
        {
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 6;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;
            confirmMessage.AddParameter(zoom);

            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            zoom = (float)confirmMessage.Parameters[0];

            if (confirmMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sets the zoom change rate counts.
        /// </summary>
        /// <param name="zoom_rate">The zoom_rate value to set.</param>
        public void ZoomChangeRateCountsSet(short zoom_rate)
        {
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 7;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;
            requestMessage.AddParameter(zoom_rate);

            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            if (confirmMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Gets the zoom change rate counts.
        /// </summary>
        /// <param name="zoom_rate">The zoom_rate value.</param>
        public void ZoomChangeRateCountsGet(ref short zoom_rate)
        {
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 8;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;
            confirmMessage.AddParameter(zoom_rate);

            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            zoom_rate = (short)confirmMessage.Parameters[0];

            if (confirmMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sets the zoom change rate percentage.
        /// </summary>
        /// <param name="zoom_rate">The zoom_rate value to set.</param>
        public void ZoomChangeRatePercentageSet(float zoom_rate)
        {
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 9;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;
            requestMessage.AddParameter(zoom_rate);

            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            if (confirmMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Gets the zoom change rate percentage.
        /// </summary>
        /// <param name="zoom_rate">The zoom_rate value.</param>
        public void ZoomChangeRatePercentageGet(ref float zoom_rate)
        {
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 10;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;
            confirmMessage.AddParameter(zoom_rate);

            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            zoom_rate = (float)confirmMessage.Parameters[0];

            if (confirmMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Increments the zoom counts.
        /// </summary>
        public void ZoomCountsIncrement()
        {
            // Increment, decrement and stop send no parameters; only the SubFunction (11, 12 or
            // 13) tells them apart.
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 11;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            if (confirmMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Decrements the zoom counts.
        /// </summary>
        public void ZoomCountsDecrement()
        {
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 12;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            if (confirmMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Stops the zoom.
        /// </summary>
        public void ZoomStop()
        {
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 13;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;

            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            if (confirmMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sets the zoom slave.
        /// </summary>
        /// <param name="slave_zoom">The slave_zoom value to set.</param>
        public void ZoomSlaveSet(short slave_zoom)
        {
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 14;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;
            requestMessage.AddParameter(slave_zoom);

            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            if (confirmMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Gets the zoom slave.
        /// </summary>
        /// <param name="slave_zoom">The slave_zoom value.</param>
        public void ZoomSlaveGet(ref short slave_zoom)
        {
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 15;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;
            confirmMessage.AddParameter(slave_zoom);

            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            slave_zoom = (short)confirmMessage.Parameters[0];

            if (confirmMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sets the digital zoom.
        /// </summary>
        /// <param name="digital_zoom">The digital_zoom value to set.</param>
        public void DigitalZoomSet(short digital_zoom)
        {
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 16;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;
            requestMessage.AddParameter(digital_zoom);

            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            if (confirmMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Gets the digital zoom.
        /// </summary>
        /// <param name="digital_zoom">The digital_zoom value.</param>
        public void DigitalZoomGet(ref short digital_zoom)
        {
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 17;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;
            confirmMessage.AddParameter(digital_zoom);

            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            digital_zoom = (short)confirmMessage.Parameters[0];

            if (confirmMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sets the zoom extender.
        /// </summary>
        /// <param name="zoom_extender">The zoom_extender value to set.</param>
        public void ZoomExtenderSet(short zoom_extender)
        {
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 18;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;
            requestMessage.AddParameter(zoom_extender);

            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            if (confirmMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Gets the zoom extender.
        /// </summary>
        /// <param name="zoom_extender">The zoom_extender value.</param>
        public void ZoomExtenderGet(ref short zoom_extender)
        {
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 19;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;
            confirmMessage.AddParameter(zoom_extender);

            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            zoom_extender = (short)confirmMessage.Parameters[0];

            if (confirmMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sets the FOV magnification.
        /// </summary>
        /// <param name="magnification">The magnification value to set.</param>
        public void FOVMagnificationSet(float magnification)
        {
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 20;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;
            requestMessage.AddParameter(magnification);

            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            if (confirmMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Gets the FOV magnification.
        /// </summary>
        /// <param name="magnification">The magnification value.</param>
        public void FOVMagnificationGet(ref float magnification)
        {
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 21;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;
            confirmMessage.AddParameter(magnification);

            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            magnification = (float)confirmMessage.Parameters[0];

            if (confirmMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Gets the FOV range.
        /// </summary>
        /// <param name="min_fov">The min_fov value.</param>
        /// <param name="max_fov">The max_fov value.</param>
        public void FOVRangeGet(ref float min_fov, ref float max_fov)
        {
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 22;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;
            // Two placeholders are added in order, so Parameters[0] receives the minimum and
            // Parameters[1] the maximum field of view. Swapping these calls would swap the
            // results.
            confirmMessage.AddParameter(min_fov);
            confirmMessage.AddParameter(max_fov);

            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            min_fov = (float)confirmMessage.Parameters[0];
            max_fov = (float)confirmMessage.Parameters[1];

            if (confirmMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }

        /// <summary>
        /// Sets the digital zoom magnification.
        /// </summary>
        /// <param name="magnification">The magnification value to set.</param>
        public void DigitalZoomMagnificationSet(float magnification)
        {
            Message requestMessage = new Message();
            Message confirmMessage = new Message();

            requestMessage.Function = 1;
            requestMessage.SubFunction = 23;
            requestMessage.DeviceType = 4;
            requestMessage.DeviceId = this.Id;
            requestMessage.AddParameter(magnification);

            SDK.SendCommand(this.server.TCPSocket, requestMessage, ref confirmMessage, this.server.Timeout + 400);

            if (confirmMessage.ReturnCode != 0)
            {
                throw new SDKException((short)(confirmMessage.ReturnCode + SDKException.S_BASE));
            }
        }
    }
}
