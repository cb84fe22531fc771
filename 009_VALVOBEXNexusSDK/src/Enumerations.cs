using System;

namespace VALVOBEX.Nexus.SDK
{
	#region [ Enumeration ]

	/// <summary>
	/// Nexus Server default operation parameters.
	/// </summary>
	public enum Defaults : short
	{
		/// <summary>
		/// The shared underlying type is short, so every default must fit in Int16.
		/// </summary>
		RefreshTimeout = 2,
		ControlRequestTimeout = 5,
		DiscoveryTimeout = 5,
		DisconnectTimeout = 8,
		UDPNotificationInterval = 500,
		TCPPort = 1001,
		DiscoveryPort = 1005,
		MulticastPort = 1222
	}


	/// <summary>
	/// The compass signs of geographic coordinates.
	/// </summary>
	public enum GeoSign : byte
	{
		/// <summary>
		/// Each value is the ASCII code of the member's letter: N is 78, S is 83, E is 69 and W is
		/// 87.
		/// </summary>
		N = 78,
		S = 83,
		E = 69,
		W = 87
	}
	/// <summary>
	/// The AISTrackTypes enum contains the list of the types of track that can be sent in a subscription.
	/// </summary>
	public enum AISTrackTypes : byte
	{
		OwnShip = 0,
		Vessel = 1,
		Station = 2
	}
	/// <summary>
	/// The DVRRecordingMode enum contains the list of the dvr modes that can be sent in a subscription.
	/// </summary>
	public enum DVRRecordingMode : short
	{
		Scheduler = 0,
		Manual = 1
	}

	/// <summary>
	/// The AISAreaTypes enum contains the list of the types of area.
	/// </summary>
	public enum AISAreaTypes : byte
	{
		Exclusion = 0,
		Detection = 1,
		Alarm = 2,
		Defended = 3
	}
	/// <summary>
	/// The RadarAreaTypes enum contains the list of the types of area.
	/// </summary>
	public enum RadarAreaTypes : byte
	{
		Exclusion = 0,
		Detection = 1,
		Alarm = 2,
		Defended = 3
	}


	/// <summary>
	/// The AzimuthElevationOptionFormats enum contains the list of the azimuthElevationOptionsFormat.
	/// </summary>
	public enum AzimuthElevationOptionFormats : short
	{
		Graph = 0,
		Text = 1
	}

	/// <summary>
	/// The DeviceTypes enum contains the list of the types of devices available on Nexus Systems.
	/// </summary>
	public enum DeviceTypes : byte
	{
		/// <summary>
		/// These four names share the value 0. Casting 0 back or calling ToString returns only one
		/// of the names, so branch on the numeric value, not on the name.
		/// </summary>
		Nexus = 0,
		Luveo = 0,
		Server = 0,
		Sensor = 0,
		PT = 1, // Pan and tilt.
		VT = 2, // Video Trackers.
		DAC = 3, // Data Acquisition and Control.
		DLTV = 4,
		IR = 5,
		Lens = 6,
		OSD = 7, // On Screen Display.
		GEO = 8, // Geo-referenced Content Manager.
		Level = 9,
		GPS = 10, // Global Positioning System
		Gyro = 11, // Gyroscope.
		Video = 12,
		TASS = 13,
		WideEye = 14,
		Foveus = 15,
		Terminal = 16,
		UAV = 17,
		VISCA = 18,
		EM = 19,
		Pelco = 20,
		MSO = 21,
		LRF = 22, // Laser Range Finder.
		DVR = 23, // Digital Video Recorder
		DVRChannel = 24,
		VPU = 25,
		VPUChannel = 26,
		UAVMulti = 27,
		IOSensor = 28,
		Alarm = 29,
		AlarmManager = 30,
		Radar = 31,
		/// <summary>
		/// Placeholder names keep codes 32 and 51 occupied. Codes 73 to 85 are not defined, so
		/// casting such a value gives an unnamed DeviceTypes.
		/// </summary>
		UnknownVALVOBEXType32 = 32,
		Track = 33,
		RadarInterface = 34,
		GNDS = 35, // Ground Sensing
		Quickset = 36,
		Interface = 37,
		PwrMgr = 38,
		TransparentMode = 39,
		OnBoard = 40,
		Pharos = 41,
		NexusProxy = 42,
		MicroFLIRish = 43,
		Light = 44,
		VidMux = 45,
		System = 46,
		SerialRemote = 47,
		WSGUI = 48,
		/// <summary>
		/// Sent as the DeviceType in WSVideoWall requests. The value must agree with what the
		/// server expects.
		/// </summary>
		WSVideoWall = 49,
		/// <summary>
		/// Sent as the DeviceType in WSMap requests and compared with Alarm.DeviceType in the map's
		/// alarm handler.
		/// </summary>
		WSMap = 50,
		UnknownVALVOBEXType51 = 51,
		DVRData = 52,
		THGSpot = 53,
		THGArea = 54,
		THGDiff = 55,
		THGIso = 56,
		Meteo = 57,
		Thermo = 58,
		Hygro = 59,
		Baro = 60,
		Anemo = 61,
		Pluvio = 62,
		Scheduler = 63,
		TWI = 64,
		Sound = 65,
		Toyon = 66,
		Lift = 67,
		Thermostat = 68,
		UDPTransparentMode = 69,
		Messaging = 70,
		AIS = 71,
		AISTrack = 72,
		JAMMER = 86,
		JammerChannel = 87,
	}

	/// <summary>
	/// The IOSensorTypesenum contains the list of the IOSensor Types.
	/// </summary>
	public enum IOSensorTypes : short
	{
		Input = 1,
		Output = 2
	}

	/// <summary>
	/// The GroundSensorType enum contains the list of the Ground Sensor Types.
	/// </summary>
	public enum GroundSensorTypes : short
	{
		Unknown = 0,
		BreakWire = 1,
		Seismic = 2,
		Magnetic = 3,
		PassiveIR = 4,
		ActiveIRBreakBeam = 5,
		Audio = 6,
		Hydrophone = 7,
		Acoustic = 8
	}

	/// <summary>
	/// The Disabled/Enabled values available for application programmers.
	/// </summary>
	public enum EnabledDisabled : short
	{
		Disabled = 0,
		Enabled = 1
	}

	/// <summary>
	/// The Off/On values available for application programmers.
	/// </summary>
	public enum OnOff : short
	{
		Off = 0,
		On = 1
	}

	public enum YesNo : short
	{
		No = 0,
		Yes = 1
	}

	/// <summary>
	/// Contains the list of supported multiplexing formats.
	/// </summary>
	public enum MuxFormats : short
	{
		VES = 0,
		VCD = 1,
		Transport = 2,
		DVD = 3
	}

	/// <summary>
	/// Contains the list of supported video polarities.
	/// </summary>
	public enum Polarities : short
	{
		WhiteHot = 0,
		BlackHot = 1
	}

	/// <summary>
	/// Contains the list of supported Unites.
	/// </summary>
	public enum GeoOptionFormats : short
	{
		UTM = 0,
		LatitudeLongitude = 1
	}

	public enum ConnectionStatus : short
	{
		Closed = 0,
		Open = 1,
		Connecting = 2
	}

	#region [ Thresholding ]

	/// <summary>
	/// Mode to perform the Thresolding.
	/// </summary>
	public enum ThresholdModes : short
	{
		ManualThreshold = 0,
		AutoThreshold = 1
	}

	/// <summary>
	/// Source from which the Thresolding.
	/// </summary>
	public enum VideoSources : short
	{
		/// <summary>
		/// The members and values are the same as in ThresholdModes.
		/// </summary>
		ManualThreshold = 0,
		AutoThreshold = 1
	}

	#endregion

	#region [ Light ]

	public enum LightPowerLevels : short
	{
		Off = 0,
		Low = 1,
		High = 2
	}

	public enum LightModes : short
	{
		Manual = 0,
		Strobe = 1,
		SOS = 2
	}

	#endregion

	#region [ IRTHGItem ]

	/// <summary>
	/// Mode to be used for an IR THG item.
	/// </summary>
	public enum IRTHGItemMode : short
	{
		Screen = 0,
		Geo = 1
	}

	/// <summary>
	/// Scaling mode.
	/// </summary>
	public enum IRTHGItemsReferenceModes : short
	{
		/// <summary>
		/// Numbering starts at 1, unlike IRTHGItemMode where Screen is 0, so the two enums cannot
		/// be cast into each other.
		/// </summary>
		Screen = 1,
		Geo = 2
	}

	/// <summary>
	/// IRTHGItemsv types.
	/// </summary>
	public enum IRTHGItems : short
	{
		Spot = 1,
		Box = 2,
		Diff = 3
	}

	#endregion

	public enum ActionTypes : byte
	{
		None = 0,
		Point = 1,
		Scanlist = 2
	}

	/// <summary>
	/// Contains the domain of  ACTION_TYPE in C unit corresponding to alarm manager.
	/// </summary>
	public enum AlarmManagerActionType : int
	{          
		None = 0,
		Point = 1,         
		ScanList = 2,         
		Output = 3,         
		DynamicScan  = 4 
	}


	/// <summary>
	/// Contains the domain list for increment commands.
	/// </summary>
	public enum IncreaseCommands : short
	{
		/// <summary>
		/// A signed value. This is the only negative member apart from PTModes.NotInitialized.
		/// </summary>
		Decrease = -1,
		Stop = 0,
		Increase = 1
	}


	public enum FunctionKeys : short
	{
		Enter = 1,
		Cancel = 2,
		Invert = 3,
		Freeze = 4,
		Down = 5,
		Left = 6,
		Up = 7,
		Right = 8,
		Scan = 9,
		Park = 10,
		NUC = 11,
		Function = 12,
		FOV = 13,
		/// <summary>
		/// The numbering has gaps: 14, 16 to 19 and 25 to 29 are unused.
		/// </summary>
		IRTVToggle = 15,
		IRSelect = 20,
		TVSelect = 21,
		SlaveModeOn = 22,
		SlaveModeOff = 23,
		AutoFocus = 24,
		UpDown = 30
	}

	public enum LRFModes : short
	{
		StandBy = 0,
		Charged = 1,
		Fire = 2
	}

	public enum TokenStatus : short
	{
		NotRequested = 0,
		Requested = 1,
		RequestedForced = 2
	}

	public enum CodecFormats : short
	{
		Uncompressed8bit = 0,
		MPEG1 = 1,
		MPEG2 = 2,
		Uncompressed16bit = 3,
		MPEG4 = 4
	}

	public enum GPSModes : short
	{
		NoReception = 0,
		GPS = 1,
		DGPS = 2
	}

	public enum CalibrationTypes : short
	{
		External = 0,
		Internal = 1,
		/// <summary>
		/// The value 3 is not used.
		/// </summary>
		Interval = 2,
		Blurred = 4,
		Combo = 5
	}

	public enum SnapshotMode : short
	{
		All = 0,
		NonRadiometricOnly = 1,
		RadiometricOnly = 2,
		Auto = 3
	}
	#region [ Video Tracker Modes ]
	public enum VideoTrackerModes : short
	{
		Centroid = 0,
		Correlation = 1,
		MTT = 2,
		Edge = 3,
		SceneLock = 4,
		PhaseCorrelation = 5,
		Combined = 6,
		MTD = 7,
		StandBy = 8
	}

	public enum VideoTrackerGateSizeModes : short
	{
		Manual = 0,
		Auto = 1
	}
	#endregion

	public enum RadarModes : short
	{
		StandBy = 0,
		Operate = 1,
		Fail = 2,
		Unknown = 3
	}

	#region [ PT Modes ]
	public enum PTModes : short
	{
		/// <summary>
		/// -1 marks the state before initialization, so every valid mode is 0 or greater.
		/// </summary>
		NotInitialized = -1,
		Manual = 0,
		Autoscan = 1,
		VT = 2,
		Slaved = 3,
		Parked = 4,
		ScanList = 5,
		TrackScan = 6,
		TrackEngageLast = 7,
		TrackEngage = 8,
		TrackUDPNotification = 9,
		HeadingHold = 10,
		AlarmManager = 11,
		GyroNull = 12,
		Home = 13,
		Stow = 14
	}
	#endregion
	/// <summary>
	/// The device status values are defined.
	/// </summary>
	public enum DeviceStatus : short
	{
		Ok = 0,
		Busy = 1,
		Error = 2,
		Unavailable = 3
	}

	/// <summary>
	/// A transmission mode is the manner in which information will be "physically" transmitted over the net;
	/// at this moment there are only two possible values.
	/// </summary>
	public enum TransmissionTypes : short
	{
		Unicast = 1,
		/// <summary>
		/// Takes the value 2 implicitly, following Unicast = 1.
		/// </summary>
		Multicast
	}

	public enum ServerStates : short
	{
		Stopped = 0,
		Running = 1
	}

	public enum HostTypes : short
	{
		Windows = 1,
		CompactServer = 2,
		MiniServer = 3,
		FourServer = 4,
		CieloBoard = 5,
		CirceServer = 6,
		LinuxServer = 7
	}

	public enum ServerTypes : short
	{
		ShortRange = 1,
		MidRange = 2,
		LongRange = 3,
		WideEye = 4,
		Foveus = 5,
		Radar = 6,
		CCTV = 7,
		UAV = 8,
		DVR = 9,
		VPU = 10,
		IO = 11,
		GNDS = 12,
		Pelagic = 13,
		Westwind = 14,
		Falcon = 15,
		Workstation = 16,
		AIS = 17
	}

	public enum TransportProtocolTypes : short
	{
		TCP = 0,
		UDP = 1,
		Multicast = 2
	}

	public enum TrackHidden : short
	{
		Visible = 0,
		Hidden = 1
	}

	public enum TrackModes : short
	{
		Manual = 0,
		Scan = 1,
		EngageLast = 2,
		Engage = 3
	}

	public enum TrackTagModes : short
	{
		Unclassified = 0,
		Foe = 1,
		Friend = 2
	}

	public enum ScanListPaused : short
	{
		Off = 0,
		On = 1
	}

	public enum ScanListModes : short
	{
		Normal = 0,
		Georeferenced = 1
	}

	#endregion
}
