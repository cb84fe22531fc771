/*
 * Models an infrared camera that belongs to one Server, extending Camera with thermal imaging
 * settings and lists of THG items. Each setting is a field behind a property whose setter does
 * nothing when the value is unchanged. Otherwise the setter stores the value and calls
 * OnPropertyChanged with the matching name constant, so listeners get one notification per real
 * change. The constructor subscribes to its server's UDP alarm event, starts a timer whose Elapsed
 * handler runs the radiometric check, and subscribes to its own THGItemsUpdated event. The lookup
 * methods search the general, spot, area or diff THG lists, by item id or by per-type index and
 * geo mode, and hand back the match through a ref parameter.
 */
using System;
using System.Collections.Generic;
using System.Net.Sockets;
using System.Timers;

namespace VALVOBEX.Nexus.SDK
{
    public partial class IR : Camera
    {
        #region Properties Name
        /// <summary>
        /// Names passed to OnPropertyChanged by the setters below. Each value equals the name of
        /// its property, so a listener comparing against these constants sees the same string as
        /// one comparing against the property name. Renaming a property without updating its
        /// constant breaks that match.
        /// </summary>
        public const string PROPERTY_NAME_SERVER = "Server";
        public const string PROPERTY_NAME_THG_ITEMS = "THGItems";
        public const string PROPERTY_NAME_LAST_THG_ITEMS_UPDATE = "LastTHGItemsUpdate";

        public const string PROPERTY_NAME_FOV = "FOV";
        public const string PROPERTY_NAME_FOV_INDEX = "FOVIndex";
        public const string PROPERTY_NAME_FOCUS_PERCENTAGE = "FocusPercentage";
        public const string PROPERTY_NAME_AGC = "AGC";
        public const string PROPERTY_NAME_AGC_LOW_LIMIT = "AGCLowLimit";
        public const string PROPERTY_NAME_AGC_HIGH_LIMIT = "AGCHighLimit";
        public const string PROPERTY_NAME_GAIN_PERCENTAGE = "GainPercentage";
        public const string PROPERTY_NAME_LEVEL_PERCENTAGE = "LevelPercentage";
        public const string PROPERTY_NAME_POLARITY = "Polarity";
        public const string PROPERTY_NAME_LUT_NAME = "LUTName";
        public const string PROPERTY_NAME_NUC_INDEX = "NUCIndex";
        public const string PROPERTY_NAME_NUC_NAME = "NUCName";
        public const string PROPERTY_NAME_INTEGRATION_TIME = "IntegrationTime";
        public const string PROPERTY_NAME_NUC_STATUS_STRING = "NUCStatusString";
        public const string PROPERTY_NAME_NUC_STATUS_NUMBER = "NUCStatusNumber";

        public const string PROPERTY_NAME_LENS_ATHERMALIZATION = "LensAthermalization";
        public const string PROPERTY_NAME_COOLER = "Cooler";
        public const string PROPERTY_NAME_ELECTRONIC_ZOOM = "ElectronicZoom";
        public const string PROPERTY_NAME_FREEZE = "Freeze";
        public const string PROPERTY_NAME_OPERATIONAL_MODE = "OperationalMode";
        public const string PROPERTY_NAME_ACTIVE_SOURCE = "ActiveSource";
        public const string PROPERTY_NAME_AUTO_FOCUS = "AutoFocus";

        public const string PROPERTY_NAME_FRAME_WIDTH = "FrameWidth";
        public const string PROPERTY_NAME_FRAME_HEIGHT = "FrameHeight";
        public const string PROPERTY_NAME_RANGE = "Range";
        public const string PROPERTY_NAME_EXTENDER = "Extender";
        public const string PROPERTY_NAME_ZOOM_PERCENTAGE = "ZoomPercentage";
        public const string PROPERTY_NAME_DDE_MODE = "DDEMode";
        public const string PROPERTY_NAME_DDE_GAIN_PERCENTAGE = "DDEGainPercentage";
        public const string PROPERTY_NAME_LENS_COVER = "LensCover";
        public const string PROPERTY_NAME_SLAVE = "Slave";
        public const string PROPERTY_NAME_IMAGE_ORIENTATION = "ImageOrientation";
        public const string PROPERTY_NAME_SCENE_PRESET = "ScenePreset";
        public const string PROPERTY_NAME_ADVANCED_MODE = "AdvancedMode";
        public const string PROPERTY_NAME_FF_SPOT_TEMPERATURE = "FFSpotTemperature";
        public const string PROPERTY_NAME_INSTALERT_VALUE = "InstalertValue";
        public const string PROPERTY_NAME_ICEALERT_VALUE = "IcealertValue";
        public const string PROPERTY_NAME_FF_VALUE = "FFValue";
        public const string PROPERTY_NAME_ISOTHERM_THRESHOLD_LOW = "IsothermThresholdLow";
        public const string PROPERTY_NAME_ISOTHERM_THRESHOLD_MIDDLE = "IsothermThresholdMiddle";
        public const string PROPERTY_NAME_ISOTHERM_THRESHOLD_HIGH = "IsothermThresholdHigh";
        public const string PROPERTY_NAME_ISOTHERM_THRESHOLD_SATURATION = "IsothermThresholdSaturation";
        public const string PROPERTY_NAME_GET_MASKED = "GetMasked";
        public const string PROPERTY_NAME_ELECTRONIC_STABILIZATION = "ElectronicStabilization";
        public const string PROPERTY_NAME_DESCINTILLATION = "Descintillation";
        public const string PROPERTY_NAME_DESCINTILLATION_PERCENTAGE = "DescintillationPercentage";
        public const string PROPERTY_NAME_IS_RADIOMETRIC = "IsRadiometric";
        #endregion

        #region Thermal Functions
        private const short EXPECTED_FIELDS = 31;
        private const short EXPECTED_THG_SPOT_FIELDS = 24;
        private const short EXPECTED_THG_AREA_FIELDS = 31;
        private const short EXPECTED_THG_DIFF_FIELDS = 21;
        private const short MAX_UDPNOTIFICATION_FIELDS = 50;
        private const short NONE = -1;

        private const string DEFAULT_LAST_THG_ITEM_UPDATE_VALUE = "0";
        #endregion

        #region Radiometric
        /// <summary>
        /// Timer intervals in milliseconds, the unit System.Timers.Timer.Interval uses. The
        /// constructor applies the 1000 value, so the first radiometric check runs about one second
        /// after construction.
        /// </summary>
        private const int RADIOMETRIC_INITIAL_CHECKER_INTERVAL = 1000;
        private const int RADIOMETRIC_CHECKER_INTERVAL = 5000;
        private const short RADIOMETRIC_DATA_NOT_AVAILABLE = 0;
        private const short RADIOMETRIC_DATA_AVAILABLE = 1;
        #endregion
        
        /// <summary>
        /// The server this camera belongs to. The constructor assigns it, and it is read through
        /// Server to reach the alarm event.
        /// </summary>
        private Server server;

        /// <summary>
        /// The general THG list is the only one the constructor creates. The spot, area and diff
        /// lists start null, which is why every lookup checks for null before searching.
        /// </summary>
        private List<THGItem> thgIRItems;
        private List<THGItem> thgIRSpotItems;
        private List<THGItem> thgIRAreaItems;
        private List<THGItem> thgIRDiffItems;

        /// <summary>
        /// One lock object per list, so code that locks one list does not block access to another.
        /// The getters and lookups below read the lists without taking these locks.
        /// </summary>
        private object thgListSyncRoot = new object();
        private object thgSpotListSyncRoot = new object();
        private object thgAreaListSyncRoot = new object();
        private object thgDiffListSyncRoot = new object();
        
        /// <summary>
        /// Held as a string and may be null. THGResetUpdateTimestamp sets it back to null through
        /// the property, so listeners hear about the reset.
        /// </summary>
        private string lastTHGItemsUpdate;

        /// <summary>
        /// Backing fields, each read and written by the property of the same name below. Assigning
        /// a field directly skips the change notification its property would raise.
        /// </summary>
        private float fov;
        private short fovIndex;
        private float focusPercentage;
        private short agc;
        private float agcLowLimit;
        private float agcHighLimit;
        private float gainPercentage;
        private float levelPercentage;
        private short polarity;
        private string lutName;
        private short nucIndex;
        private string nucName;
        private float integrationTime;
        private string nucStatusString;
        private short nucStatusNumber;

        private short lensAthermalization;
        private short cooler;
        private short electronicZoom;
        private short freeze;
        private short operationalMode;
        private short activeSource;
        private short autoFocus;
        private short frameWidth;
        private short frameHeight;
        private short range;
        private short extender;
        private float zoomPercentage;
        private short ddeMode;
        private float ddeGainPercentage;
        private short lensCover;
        private short slave;
        private int imageOrientation;
        private int scenePreset;
        private int advancedMode;
        private float ffSpotTemperature;
        private float instalertValue;
        private float icealertValue;
        private float ffValue;
        private int isothermThresholdLow;
        private int isothermThresholdMiddle;
        /// <summary>
        /// Backs IsothermThresholdHigh despite the different spelling. Search for this field name
        /// when tracing writes to that property.
        /// </summary>
        private int isothermThresholdHight;
        private int isothermThresholdSaturation;
        private int getMasked;
        private short electronicStabilization;
        private short descintillation;
        private float descintillationPercentage;
        /// <summary>
        /// The constructor sets this to false by writing the field, so no IsRadiometric
        /// notification is raised at construction.
        /// </summary>
        private bool isRadiometric;

        /// <summary>
        /// Drives the repeated radiometric check. Because it is a System.Timers.Timer, Elapsed runs
        /// on a thread-pool thread rather than the creating thread, so its handler works
        /// concurrently with callers of this object.
        /// </summary>
        private System.Timers.Timer radiometricTimerChecker;

        /// <summary>
        /// Order matters here. server must be stored before this.Server is read for the event
        /// subscription. A null associatedServer makes that read throw NullReferenceException
        /// before the timer is created.
        /// </summary>
        public IR(Server associatedServer)
        {
            server = associatedServer;
            isRadiometric = false;
            //Add this line in order to avoid multiple fires.
            this.Server.AlarmUDPNotificationReceived -= new AlarmReceivedEventHandler(Server_AlarmUDPNotificationReceived);
            this.Server.AlarmUDPNotificationReceived += new AlarmReceivedEventHandler(Server_AlarmUDPNotificationReceived);

            //Timer to check for Radiometric data is through operational devices.
            radiometricTimerChecker = new System.Timers.Timer();
            // Starts at the 1000 ms initial interval. AutoReset keeps its default of true, so
            // Elapsed keeps firing at each interval until the timer is stopped or the interval
            // changes.
            radiometricTimerChecker.Interval = RADIOMETRIC_INITIAL_CHECKER_INTERVAL;
            radiometricTimerChecker.Elapsed += new System.Timers.ElapsedEventHandler(radiometricTimerChecker_Elapsed);
            // Started here, so checking begins with every new IR without a separate call.
            radiometricTimerChecker.Start();
            // The instance listens to its own THGItemsUpdated event. Because this handler is
            // attached first, raising the event runs IR_THGItemsUpdated before any handlers that
            // external subscribers add later.
            this.THGItemsUpdated += IR_THGItemsUpdated;
            thgIRItems = new List<THGItem>();
        }
        #region Properties
        /// <summary>
        /// The setter is private, and the constructor writes the field directly, so no Server
        /// change notification is raised when an IR is created.
        /// </summary>
        public Server Server
        {
            get { return server; }
            private set
            {
                if (server == value)
                    return;

                server = value;

                OnPropertyChanged(PROPERTY_NAME_SERVER);
            }
        }

        /// <summary>
        /// The setter compares strings by value, so assigning an equal string held in a different
        /// instance raises nothing. Null equals null, so a reset of an already null value is silent
        /// too.
        /// </summary>
        public string LastTHGItemsUpdate
        {
            get { return lastTHGItemsUpdate; }
            set
            {
                if (lastTHGItemsUpdate == value)
                    return;

                lastTHGItemsUpdate = value;
                OnPropertyChanged(PROPERTY_NAME_LAST_THG_ITEMS_UPDATE);
            }
        }

        /// <summary>
        /// Returns the stored list itself, not a copy. Callers see later changes to it, and any
        /// change they make alters the camera's list.
        /// </summary>
        public List<THGItem> THGIRItems
        {
            get
            {
                return thgIRItems;
            }
        }

        /// <summary>
        /// Null until something assigns the list, since the constructor does not create it. The
        /// same holds for the area and diff getters below.
        /// </summary>
        public List<THGItem> THGIRSpotItems
        {
            get
            {
                return thgIRSpotItems;
            }
        }

        public List<THGItem> THGIRAreaItems
        {
            get
            {
                return thgIRAreaItems;
            }
        }

        public List<THGItem> THGIRDiffItems
        {
            get
            {
                return thgIRDiffItems;
            }
        }

        /// <summary>
        /// Float settings are compared with ==, so even a tiny difference counts as a change and
        /// raises a notification. NaN never equals itself, so assigning NaN raises a notification
        /// every time.
        /// </summary>
        public float FOV
        {
            get { return fov; }
            set
            {
                if (fov == value)
                    return;

                fov = value;
                OnPropertyChanged(PROPERTY_NAME_FOV);
            }
        }

        /// <summary>
        /// Independent of FOV: setting one does not update the other.
        /// </summary>
        public short FOVIndex
        {
            get { return fovIndex; }
            set
            {
                if (fovIndex == value)
                    return;

                fovIndex = value;
                OnPropertyChanged(PROPERTY_NAME_FOV_INDEX);
            }
        }

        public float FocusPercentage
        {
            get { return focusPercentage; }
            set
            {
                if (focusPercentage == value)
                    return;

                focusPercentage = value;
                OnPropertyChanged(PROPERTY_NAME_FOCUS_PERCENTAGE);
            }
        }

        public short AGC
        {
            get { return agc; }
            set
            {
                if (agc == value)
                    return;

                agc = value;
                OnPropertyChanged(PROPERTY_NAME_AGC);
            }
        }

        /// <summary>
        /// AGCLowLimit and AGCHighLimit are stored independently. Neither setter reads the other,
        /// so any pair of values is accepted as given.
        /// </summary>
        public float AGCLowLimit
        {
            get { return agcLowLimit; }
            set
            {
                if (agcLowLimit == value)
                    return;

                agcLowLimit = value;
                OnPropertyChanged(PROPERTY_NAME_AGC_LOW_LIMIT);
            }
        }

        public float AGCHighLimit
        {
            get { return agcHighLimit; }
            set
            {
                if (agcHighLimit == value)
                    return;

                agcHighLimit = value;
                OnPropertyChanged(PROPERTY_NAME_AGC_HIGH_LIMIT);
            }
        }

        public float GainPercentage
        {
            get { return gainPercentage; }
            set
            {
                if (gainPercentage == value)
                    return;

                gainPercentage = value;
                OnPropertyChanged(PROPERTY_NAME_GAIN_PERCENTAGE);
            }
        }

        public float LevelPercentage
        {
            get { return levelPercentage; }
            set
            {
                if (levelPercentage == value)
                    return;

                levelPercentage = value;
                OnPropertyChanged(PROPERTY_NAME_LEVEL_PERCENTAGE);
            }
        }

        public short Polarity
        {
            get { return polarity; }
            set
            {
                if (polarity == value)
                    return;

                polarity = value;
                OnPropertyChanged(PROPERTY_NAME_POLARITY);
            }
        }

        public string LUTName
        {
            get { return lutName; }
            set
            {
                if (lutName == value)
                    return;

                lutName = value;
                OnPropertyChanged(PROPERTY_NAME_LUT_NAME);
            }
        }

        public short NUCIndex
        {
            get { return nucIndex; }
            set
            {
                if (nucIndex == value)
                    return;

                nucIndex = value;
                OnPropertyChanged(PROPERTY_NAME_NUC_INDEX);
            }
        }

        public string NUCName
        {
            get { return nucName; }
            set
            {
                if (nucName == value)
                    return;

                nucName = value;
                OnPropertyChanged(PROPERTY_NAME_NUC_NAME);
            }
        }

        public float IntegrationTime
        {
            get { return integrationTime; }
            set
            {
                if (integrationTime == value)
                    return;

                integrationTime = value;
                OnPropertyChanged(PROPERTY_NAME_INTEGRATION_TIME);
            }
        }

        public string NUCStatusString
        {
            get { return nucStatusString; }
            set
            {
                if (nucStatusString == value)
                    return;

                nucStatusString = value;
                OnPropertyChanged(PROPERTY_NAME_NUC_STATUS_STRING);
            }
        }

        /// <summary>
        /// NUCStatusString and NUCStatusNumber are separate fields with separate notifications.
        /// Setting one leaves the other unchanged.
        /// </summary>
        public short NUCStatusNumber
        {
            get { return nucStatusNumber; }
            set
            {
                if (nucStatusNumber == value)
                    return;

                nucStatusNumber = value;
                OnPropertyChanged(PROPERTY_NAME_NUC_STATUS_NUMBER);
            }
        }

        public short LensAthermalization
        {
            get { return lensAthermalization; }
            set
            {
                if (lensAthermalization == value)
                    return;

                lensAthermalization = value;
                OnPropertyChanged(PROPERTY_NAME_LENS_ATHERMALIZATION);
            }
        }

        public short Cooler
        {
            get { return cooler; }
            set
            {
                if (cooler == value)
                    return;

                cooler = value;
                OnPropertyChanged(PROPERTY_NAME_COOLER);
            }
        }

        public short ElectronicZoom
        {
            get { return electronicZoom; }
            set
            {
                if (electronicZoom == value)
                    return;

                electronicZoom = value;
                OnPropertyChanged(PROPERTY_NAME_ELECTRONIC_ZOOM);
            }
        }

        public short Freeze
        {
            get { return freeze; }
            set
            {
                if (freeze == value)
                    return;

                freeze = value;
                OnPropertyChanged(PROPERTY_NAME_FREEZE);
            }
        }

        public short OperationalMode
        {
            get { return operationalMode; }
            set
            {
                if (operationalMode == value)
                    return;

                operationalMode = value;
                OnPropertyChanged(PROPERTY_NAME_OPERATIONAL_MODE);
            }
        }

        public short ActiveSource
        {
            get { return activeSource; }
            set
            {
                if (activeSource == value)
                    return;

                activeSource = value;
                OnPropertyChanged(PROPERTY_NAME_ACTIVE_SOURCE);
            }
        }

        public short AutoFocus
        {
            get { return autoFocus; }
            set
            {
                if (autoFocus == value)
                    return;

                autoFocus = value;
                OnPropertyChanged(PROPERTY_NAME_AUTO_FOCUS);
            }
        }

        public short FrameWidth
        {
            get { return frameWidth; }
            set
            {
                if (frameWidth == value)
                    return;

                frameWidth = value;
                OnPropertyChanged(PROPERTY_NAME_FRAME_WIDTH);
            }
        }

        public short FrameHeight
        {
            get { return frameHeight; }
            set
            {
                if (frameHeight == value)
                    return;

                frameHeight = value;
                OnPropertyChanged(PROPERTY_NAME_FRAME_HEIGHT);
            }
        }

        public short Range
        {
            get { return range; }
            set
            {
                if (range == value)
                    return;

                range = value;
                OnPropertyChanged(PROPERTY_NAME_RANGE);
            }
        }

        public short Extender
        {
            get { return extender; }
            set
            {
                if (extender == value)
                    return;

                extender = value;
                OnPropertyChanged(PROPERTY_NAME_EXTENDER);
            }
        }

        /// <summary>
        /// Stored as given, with no clamping to a 0 to 100 range. The other percentage properties
        /// work the same way.
        /// </summary>
        public float ZoomPercentage
        {
            get { return zoomPercentage; }
            set
            {
                if (zoomPercentage == value)
                    return;

                zoomPercentage = value;
                OnPropertyChanged(PROPERTY_NAME_ZOOM_PERCENTAGE);
            }
        }

        public short DDEMode
        {
            get { return ddeMode; }
            set
            {
                if (ddeMode == value)
                    return;

                ddeMode = value;
                OnPropertyChanged(PROPERTY_NAME_DDE_MODE);
            }
        }

        public float DDEGainPercentage
        {
            get { return ddeGainPercentage; }
            set
            {
                if (ddeGainPercentage == value)
                    return;

                ddeGainPercentage = value;
                OnPropertyChanged(PROPERTY_NAME_DDE_GAIN_PERCENTAGE);
            }
        }

        public short LensCover
        {
            get { return lensCover; }
            set
            {
                if (lensCover == value)
                    return;

                lensCover = value;
                OnPropertyChanged(PROPERTY_NAME_LENS_COVER);
            }
        }

        public short Slave
        {
            get { return slave; }
            set
            {
                if (slave == value)
                    return;

                slave = value;
                OnPropertyChanged(PROPERTY_NAME_SLAVE);
            }
        }

        public int ImageOrientation
        {
            get { return imageOrientation; }
            set
            {
                if (imageOrientation == value)
                    return;

                imageOrientation = value;
                OnPropertyChanged(PROPERTY_NAME_IMAGE_ORIENTATION);
            }
        }

        public int ScenePreset
        {
            get { return scenePreset; }
            set
            {
                if (scenePreset == value)
                    return;

                scenePreset = value;
                OnPropertyChanged(PROPERTY_NAME_SCENE_PRESET);
            }
        }

        public int AdvancedMode
        {
            get { return advancedMode; }
            set
            {
                if (advancedMode == value)
                    return;

                advancedMode = value;
                OnPropertyChanged(PROPERTY_NAME_ADVANCED_MODE);
            }
        }

        public float FFSpotTemperature
        {
            get { return ffSpotTemperature; }
            set
            {
                if (ffSpotTemperature == value)
                    return;

                ffSpotTemperature = value;
                OnPropertyChanged(PROPERTY_NAME_FF_SPOT_TEMPERATURE);
            }
        }

        public float InstalertValue
        {
            get { return instalertValue; }
            set
            {
                if (instalertValue == value)
                    return;

                instalertValue = value;
                OnPropertyChanged(PROPERTY_NAME_INSTALERT_VALUE);
            }
        }

        public float IcealertValue
        {
            get { return icealertValue; }
            set
            {
                if (icealertValue == value)
                    return;

                icealertValue = value;
                OnPropertyChanged(PROPERTY_NAME_ICEALERT_VALUE);
            }
        }

        public float FFValue
        {
            get { return ffValue; }
            set
            {
                if (ffValue == value)
                    return;

                ffValue = value;
                OnPropertyChanged(PROPERTY_NAME_FF_VALUE);
            }
        }

        public int IsothermThresholdLow
        {
            get { return isothermThresholdLow; }
            set
            {
                if (isothermThresholdLow == value)
                    return;

                isothermThresholdLow = value;
                OnPropertyChanged(PROPERTY_NAME_ISOTHERM_THRESHOLD_LOW);
            }
        }

        public int IsothermThresholdMiddle
        {
            get { return isothermThresholdMiddle; }
            set
            {
                if (isothermThresholdMiddle == value)
                    return;

                isothermThresholdMiddle = value;
                OnPropertyChanged(PROPERTY_NAME_ISOTHERM_THRESHOLD_MIDDLE);
            }
        }

        /// <summary>
        /// Reads and writes isothermThresholdHight. The name constant it raises uses the spelling
        /// High.
        /// </summary>
        public int IsothermThresholdHigh
        {
            get { return isothermThresholdHight; }
            set
            {
                if (isothermThresholdHight == value)
                    return;

                isothermThresholdHight = value;
                OnPropertyChanged(PROPERTY_NAME_ISOTHERM_THRESHOLD_HIGH);
            }
        }

        public int IsothermThresholdSaturation
        {
            get { return isothermThresholdSaturation; }
            set
            {
                if (isothermThresholdSaturation == value)
                    return;

                isothermThresholdSaturation = value;
                OnPropertyChanged(PROPERTY_NAME_ISOTHERM_THRESHOLD_SATURATION);
            }
        }

        /// <summary>
        /// Starts false from the constructor. This setter raises IsRadiometric only when the value
        /// actually flips.
        /// </summary>
        public bool IsRadiometric
        {
            get { return isRadiometric; }
            set
            {
                if (isRadiometric == value)
                    return;

                isRadiometric = value;
                OnPropertyChanged(PROPERTY_NAME_IS_RADIOMETRIC);
            }
        }

        public int GetMasked
        {
            get { return getMasked; }
            set
            {
                if (getMasked == value)
                    return;

                getMasked = value;
                OnPropertyChanged(PROPERTY_NAME_GET_MASKED);
            }
        }

        public short ElectronicStabilization
        {
            get { return electronicStabilization; }
            set
            {
                if (electronicStabilization == value)
                    return;

                electronicStabilization = value;
                OnPropertyChanged(PROPERTY_NAME_ELECTRONIC_STABILIZATION);
            }
        }

        public short Descintillation
        {
            get { return descintillation; }
            set
            {
                if (descintillation == value)
                    return;

                descintillation = value;
                OnPropertyChanged(PROPERTY_NAME_DESCINTILLATION);
            }
        }

        public float DescintillationPercentage
        {
            get { return descintillationPercentage; }
            set
            {
                if (descintillationPercentage == value)
                    return;

                descintillationPercentage = value;
                OnPropertyChanged(PROPERTY_NAME_DESCINTILLATION_PERCENTAGE);
            }
        }
        #endregion

        #region Thermal Functions

        /// <summary>
        /// Finds the first item in the general list whose ItemId equals id, using List.Find, which
        /// yields null when nothing matches. The search runs only for a non-null, non-empty list
        /// and an id of 0 or more. Otherwise thgItem is left as the caller passed it, and the
        /// result just reports whether that incoming value was null. Example: id -1 with thgItem
        /// null returns false.
        /// </summary>
        public bool IsItemInTHGItemsList(short id, ref THGItem thgItem)
        {
            if (THGIRItems != null && THGIRItems.Count > 0 && id >= 0)
            {
                thgItem = THGIRItems.Find(match => match.ItemId == id);
            }

            return (thgItem != null);
        }

        /// <summary>
        /// Same guard and ref rules as IsItemInTHGItemsList, but over the spot list, casting the
        /// match to THGSpotItem. A null result casts to null. An element of another THGItem type
        /// with a matching ItemId would throw InvalidCastException.
        /// </summary>
        public bool IsSpotInTHGItemsList(short id, ref THGSpotItem thgItem)
        {
            if (thgIRSpotItems != null && thgIRSpotItems.Count > 0 && id >= 0)
            {
                thgItem = (THGSpotItem)thgIRSpotItems.Find(match => match.ItemId == id);
            }

            return (thgItem != null);
        }

        /// <summary>
        /// Looks up by the per-type index instead of ItemId, so idInType must be 1 or more, and 0
        /// skips the search. Only IRTHGItemsReferenceModes.Geo selects geo items; any other mode
        /// value selects non-geo ones. Example: idInType 2 with Geo returns the first spot whose
        /// IsGeo is true and whose IdInType is 2.
        /// </summary>
        public bool IsSpotInTHGItemsList(short idInType, IRTHGItemsReferenceModes mode, ref THGSpotItem thgItem)
        {
            if (thgIRSpotItems != null && thgIRSpotItems.Count > 0 && idInType >= 1)
            {
                bool isGeo = mode == IRTHGItemsReferenceModes.Geo;

                thgItem = (THGSpotItem)thgIRSpotItems.Find(match => match.IsGeo == isGeo && match.IdInType == idInType);
            }

            return (thgItem != null);
        }

        /// <summary>
        /// Area counterpart of the spot lookup by ItemId, with the same guard, ref and cast rules.
        /// </summary>
        public bool IsAreaInTHGItemsList(short id, ref THGAreaItem thgItem)
        {
            if (thgIRAreaItems != null && thgIRAreaItems.Count > 0 && id >= 0)
            {
                thgItem = (THGAreaItem)thgIRAreaItems.Find(match => match.ItemId == id);
            }

            return (thgItem != null);
        }

        /// <summary>
        /// Area counterpart of the idInType lookup. The geo flag and the index must both match, so
        /// a geo area and a non-geo area with equal IdInType are told apart.
        /// </summary>
        public bool IsAreaInTHGItemsList(short idInType, IRTHGItemsReferenceModes mode, ref THGAreaItem thgItem)
        {
            if (thgIRAreaItems != null && thgIRAreaItems.Count > 0 && idInType >= 1)
            {
                bool isGeo = mode == IRTHGItemsReferenceModes.Geo;

                thgItem = (THGAreaItem)thgIRAreaItems.Find(match => match.IsGeo == isGeo && match.IdInType == idInType);
            }

            return (thgItem != null);
        }

        /// <summary>
        /// Diff lookup by ItemId, with the same guard, ref and cast rules as the other id lookups.
        /// </summary>
        public bool IsDiffInTHGItemsList(short id, ref THGDiffItem thgItem)
        {
            if (thgIRDiffItems != null && thgIRDiffItems.Count > 0 && id >= 0)
            {
                thgItem = (THGDiffItem)thgIRDiffItems.Find(match => match.ItemId == id);
            }

            return (thgItem != null);
        }
        /// <summary>
        /// Reset the LastTHG update timestamp
        /// </summary>
        public void THGResetUpdateTimestamp()
        {
            // Only the area list is checked. When it is null or empty the timestamp is kept, even
            // if the spot or diff lists hold items.
            if (thgIRAreaItems == null || thgIRAreaItems.Count <= 0)
            {
                return;
            }
                // Setting null goes through the property, so a LastTHGItemsUpdate notification is
                // raised unless the value was already null.
                LastTHGItemsUpdate = null;
        }

        /// <summary>
        /// Event raised when the list of THGItems is updated
        /// </summary>
        public event EventHandler THGItemsUpdated;
        #endregion Thermal Functions

        /// <summary>
        /// Separate from the server's AlarmUDPNotificationReceived event that the constructor
        /// subscribes to. Subscribers attach here to this camera's own alarm event.
        /// </summary>
        public event AlarmReceivedEventHandler AlarmReceived;
    }
}
