// Protocol constants the SDK files name; values pinned by the code and its comments where they are,
// otherwise numbered 1..n per Function in code order (Get = Set + 1).
namespace VALVOBEX.Nexus.SDK
{
	// AIS functions (one value per command group) and sub-functions; the IR error-code base.
	public static class Messages
	{
		/// <summary>
		/// Several constants share each value because the value selects a command group, and
		/// commands in one group are told apart by a separate sub-function number, as the IR
		/// methods pair Function 23 with SubFunctions 32 to 80. Being const, each value is copied
		/// into calling code at compile time, so changing one means rebuilding every assembly that
		/// uses it.
		/// </summary>
		public const short MESSAGE_AIS_MMSI_GET = 1;
		public const short MESSAGE_AIS_MODE_GET = 1;
		public const short MESSAGE_AIS_MODE_SET = 1;
		/// <summary>
		/// Each numbered sub-function constant carries its value in its name, so
		/// MESSAGE_SUBFUNCTION_0003 is 3; they run from 1 to 14 without gaps.
		/// </summary>
		public const short MESSAGE_SUBFUNCTION_0001 = 1;
		public const short MESSAGE_AIS_MAXRANGE_GET = 2;
		public const short MESSAGE_AIS_MAXRANGE_SET = 2;
		public const short MESSAGE_AIS_TRACKS_GET = 2;
		public const short MESSAGE_AIS_VELOCITY_THRESHOLDS_GET = 2;
		public const short MESSAGE_AIS_VELOCITY_THRESHOLDS_SET = 2;
		public const short MESSAGE_SUBFUNCTION_0002 = 2;
		/// <summary>
		/// Every area and guard-zone command below, whether get, set, delete or an edition step,
		/// uses group value 3.
		/// </summary>
		public const short MESSAGE_AIS_AREA_DELETE = 3;
		public const short MESSAGE_AIS_AREA_DELETE_ALL = 3;
		public const short MESSAGE_AIS_AREA_EDITION_ADD_POINT = 3;
		public const short MESSAGE_AIS_AREA_EDITION_CANCEL = 3;
		public const short MESSAGE_AIS_AREA_EDITION_CLOSE = 3;
		public const short MESSAGE_AIS_AREA_EDITION_START = 3;
		public const short MESSAGE_AIS_AREA_PARAMS_GET = 3;
		public const short MESSAGE_AIS_AREA_POINT_GET = 3;
		public const short MESSAGE_AIS_GUARDZONES_NUMBER_GET = 3;
		public const short MESSAGE_AIS_GUARDZONES_NUMBER_SET = 3;
		public const short MESSAGE_AIS_GUARDZONES_PARAMETER_GET = 3;
		public const short MESSAGE_AIS_GUARDZONES_PARAMETER_SET = 3;
		public const short MESSAGE_AIS_GUARDZONE_ENABLED_GET = 3;
		public const short MESSAGE_AIS_GUARDZONE_ENABLED_SET = 3;
		public const short MESSAGE_SUBFUNCTION_0003 = 3;
		/// <summary>
		/// All the track commands, including the alarm acknowledgement, use group value 4.
		/// </summary>
		public const short MESSAGE_AIS_TRACK_ALARM_ACK = 4;
		public const short MESSAGE_AIS_TRACK_ALIAS_GET = 4;
		public const short MESSAGE_AIS_TRACK_ALIAS_SET = 4;
		public const short MESSAGE_AIS_TRACK_BFTTAG_GET = 4;
		public const short MESSAGE_AIS_TRACK_BFTTAG_SET = 4;
		public const short MESSAGE_AIS_TRACK_HIDE_GET = 4;
		public const short MESSAGE_AIS_TRACK_HIDE_SET = 4;
		public const short MESSAGE_AIS_TRACK_LABEL_GET = 4;
		public const short MESSAGE_AIS_TRACK_LABEL_SET = 4;
		public const short MESSAGE_AIS_TRACK_MMSI_GET = 4;
		public const short MESSAGE_AIS_TRACK_TYPE_GET = 4;
		public const short MESSAGE_SUBFUNCTION_0004 = 4;
		public const short MESSAGE_SUBFUNCTION_0005 = 5;
		public const short MESSAGE_SUBFUNCTION_0006 = 6;
		public const short MESSAGE_SUBFUNCTION_0007 = 7;
		public const short MESSAGE_SUBFUNCTION_0008 = 8;
		public const short MESSAGE_SUBFUNCTION_0009 = 9;
		public const short MESSAGE_SUBFUNCTION_0010 = 10;
		public const short MESSAGE_SUBFUNCTION_0011 = 11;
		public const short MESSAGE_SUBFUNCTION_0012 = 12;
		public const short MESSAGE_SUBFUNCTION_0013 = 13;
		public const short MESSAGE_SUBFUNCTION_0014 = 14;
		/// <summary>
		/// The raw command, health and device values continue at 19, 20 and 21, outside the 1-to-14
		/// run of sub-functions above.
		/// </summary>
		public const short MESSAGE_AIS_RAW_COMMAND_SEND = 19;
		public const short MESSAGE_HEALTH_GET = 20;
		/// <summary>
		/// All five device commands share value 21, so only another field of the message can tell
		/// abort, execute, result, info and last-NMEA requests apart.
		/// </summary>
		public const short MESSAGE_DEVICE_BIT_ABORT = 21;
		public const short MESSAGE_DEVICE_BIT_EXECUTE = 21;
		public const short MESSAGE_DEVICE_BIT_RESULT = 21;
		public const short MESSAGE_DEVICE_GET_INFO = 21;
		public const short MESSAGE_DEVICE_LAST_NMEA_GET = 21;
		/// <summary>
		/// This is a separate base for camera error codes; the IR methods shown build their
		/// exception codes by adding the device return code to SDKException.S_BASE instead.
		/// </summary>
		public const short MSG_ERROR_CODE_BASE_CAMERA = 600;
	}
}
