// Protocol constants the SDK files name; values pinned by the code and its comments where they are,
// otherwise numbered 1..n per Function in code order (Get = Set + 1).
namespace VALVOBEX.Nexus.SDK
{
	// Field positions of the $AIS line (1-10), of the $AISTRK header (1-6, header length 8) and of each
	// 26-field track after AIS_FIRST_TRACK.
	public static class AIS_UDP_PACKET
	{
		public const int AIS_ID_POSITION = 1;
		public const int AIS_HEALTH_POSITION = 2;
		public const int AIS_BIT_RESULT_POSITION = 3;
		public const int AIS_MMSI_POSITION = 4;
		public const int AIS_MODE_POSITION = 5;
		public const int AIS_TRACKS_POSITION = 6;
		public const int AIS_RANGEMAX_POSITION = 7;
		public const int AIS_TRKVELOCITYMIN_POSITION = 8;
		public const int AIS_TRKVELOCITYMAX_POSITION = 9;
		public const int AIS_LAST_AREAS_UPDATE_POSITION = 10;
		public const int AIS_TRACKS_LENGTH_POSITION = 1;
		public const int AIS_REPORT_LENGTH_POSITION = 2;
		public const int AIS_TOTAL_TRACKS_POSITION = 3;
		public const int AIS_TYPE_POSITION = 4;
		public const int AIS_SEQUENCE_POSITION = 5;
		public const int AIS_TIMESTAMP_POSITION = 6;
		public const int AIS_FIRST_TRACK = 8;
		public const int AIS_TRACK_INDEX_POSITION = 0;
		public const int AIS_TRACK_ID_POSITION = 1;
		public const int AIS_TRACK_MMSI_POSITION = 2;
		public const int AIS_TRACK_LAT_POSITION = 3;
		public const int AIS_TRACK_LON_POSITION = 4;
		public const int AIS_TRACK_ALT_POSITION = 5;
		public const int AIS_TRACK_TYPE_POSITION = 6;
		public const int AIS_TRACK_SIZE_POSITION = 7;
		public const int AIS_TRACK_ACCURACY_POSITION = 8;
		public const int AIS_TRACK_HEADING_POSITION = 9;
		public const int AIS_TRACK_SPEED_POSITION = 10;
		public const int AIS_TRACK_COG_POSITION = 11;
		public const int AIS_TRACK_ENAV_POSITION = 12;
		public const int AIS_TRACK_ROT_POSITION = 13;
		public const int AIS_TRACK_MANINDIC_POSITION = 14;
		public const int AIS_TRACK_RAIM_POSITION = 15;
		public const int AIS_TRACK_RATUS_POSITION = 16;
		public const int AIS_TRACK_ALARM_POSITION = 17;
		public const int AIS_TRACK_ACK_POSITION = 18;
		public const int AIS_TRACK_SHOW_HIDDEN_POSITION = 19;
		public const int AIS_TRACK_BFT_TAG_POSITION = 20;
		public const int AIS_TRACK_TIMESTAMP_POSITION = 21;
		public const int AIS_TRACK_TARGET_TIMESTAMP_POSITION = 22;
		public const int AIS_TRACK_ALARM_TIMESTAMP_POSITION = 23;
		public const int AIS_TRACK_LABEL_POSITION = 24;
		public const int AIS_TRACK_ALIAS_POSITION = 25;
	}
}
