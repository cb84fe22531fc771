using System;

namespace VALVOBEX.Nexus.SDK
{
	/// <summary>
	/// String message constants used in points notifications (to be sent over and interpreted by any device asking 
	/// for it). 
	/// </summary>
	public static class UDPNotificationString
	{
		/// <summary>
		/// This string is used to identify a server notification.
		/// </summary>
		public const String Server = "$SERVER";

		/// <summary>
		/// This string is used to identify a luveo device notification.
		/// </summary>
		public const String Luveo = "$LUVEO";

		/// <summary>
		/// This string is used to identify a nexus device notification.
		/// </summary>
		public const String Nexus = "$NEXUS";

		/// <summary>
		/// This string is used to identify a digital video recorder device notification.
		/// </summary>
		public const String DVR = "$DVR";

		/// <summary>
		/// This string is used to identify a digital video recorder channel device notification.
		/// </summary>
		public const String DVRChannel = "$DVRCHANNEL";

		/// <summary>
		/// This string is used to identify a dvrdata  device notification.
		/// </summary>
		public const String DVRData = "$DVRDATA";

		/// <summary>
		/// This string is used to identify an infrared/thermal imager device notification.
		/// </summary>
		public const String IR = "$IR";

		public const String THGSpot = "$THGSPOT";

		public const String THGArea = "$THGAREA";

		public const String THGDiff = "$THGDIFF";

		/// <summary>
		/// This string is used to identify a DLTV device notification.
		/// </summary>
		public const String DLTV = "$DLTV";

		/// <summary>
		/// This string is used to identify a platform device notification.
		/// </summary>
		public const String PLAT = "$PLAT";

		/// <summary>
		/// This string is used to identify a video device notification.
		/// </summary>
		public const String Video = "$VIDEO";

		/// <summary>
		/// This string is used to identify a video tracker device notification.
		/// </summary>
		public const String VT = "$VT";

		/// <summary>
		/// This string is used to identify a on-screen display device notification.
		/// </summary>
		public const String OSD = "$OSD";

		/// <summary>
		/// This string is used to identify a foveus device notification.
		/// </summary>
		public const String Foveus = "$FOVEUS";

		/// <summary>
		/// This string is used to identify a geo-referenced content manager device notification.
		/// </summary>
		public const String GEO = "$GEO";

		/// <summary>
		/// This string is used to identify a wide eye device notification.
		/// </summary>
		public const String WideEye = "$WIDEEYE";

		/// <summary>
		/// This string is used to identify a radar device notification.
		/// </summary>
		public const String Radar = "$RADAR";

		/// <summary>
		/// This string is used to identify a track device notification.
		/// </summary>
		public const String Track = "$TRACK";

		/// <summary>
		/// This string is used to identify a ground sensing device notification.
		/// </summary>
		public const String GNDS = "$GNDS";

		/// <summary>
		/// This string is used to identify an input/output device notification.
		/// </summary>
		public const String IO = "$IO";

		/// <summary>
		/// This string is used to identify an unmanned aerial vehicle device notification.
		/// </summary>
		public const String UAV = "$UAV";

		/// <summary>
		/// This string is used to identify a laser range finder device notification.
		/// </summary>
		public const String LRF = "$LRF";

		/// <summary>
		/// This string is used to identify a VPU  device notification.
		/// </summary>
		public const String VPU = "$VPU";

		/// <summary>
		/// This string is used to identify a VPUChannel  device notification.
		/// </summary>
		public const String VPUChannel = "$VPUCHANNEL";

		/// <summary>
		/// This string is used to identify an alarm manager device notification.
		/// </summary>
		public const String AlarmManager = "$ALARM_MANAGER";

		/// <summary>
		/// This string is used to identify an alarm device notification.
		/// </summary>
		public const String Alarm = "$ALARM";

		/// <summary>
		/// UDP GPS messages specified in the National Marine Electronics Association (NMEA). Each message contains
		/// geospatial or date/time data.
		/// </summary>
		public const String GPGGA = "$GPGGA";

		/// <summary>
		/// UDP GPS messages specified in the National Marine Electronics Association (NMEA). Each message contains
		/// geospatial or date/time data.
		/// </summary>
		public const String HCHDM = "$HCHDM";

		/// <summary>
		/// This string is used to identify an On-Board device notification.
		/// </summary>
		public const String OnBoard = "$ONBOARD";

		/// <summary>
		/// This string is used to identify a light source device notification.
		/// </summary>
		public const String Light = "$LIGHT";

		/// <summary>
		/// This string is used to identify a WSGUI notification.
		/// </summary>
		public const String WSGUI = "$WSGUI";

		/// <summary>
		/// This string is used to identify a WSMap notification.
		/// </summary>
		public const String WSMAP = "$WSMAP";

		/// <summary>
		/// This string is used to identify a WSVideoWall notification.
		/// </summary>
		public const String WSVWall = "$WSVWALL";

		/// <summary>
		/// The text "$AISTRK" does not begin with "$AIS," so a comma-split field 0 cannot confuse
		/// the two tags.
		/// </summary>
		public const string AIS = "$AIS";

		public const string AISTrack = "$AISTRK";

		/// <summary>
		/// The tag string differs from the member name Messaging.
		/// </summary>
		public const string Messaging = "$MSG";

    public const string Jammer ="$JAMMER";

    /// <summary>
    /// Shortened as "$JAMCH", so it does not match the member name JammerChannel.
    /// </summary>
    public const string JammerChannel = "$JAMCH";

    public const string THERMO="$THERMO";
	}
}
