// Protocol constants the SDK files name; values pinned by the code and its comments where they are,
// otherwise numbered 1..n per Function in code order (Get = Set + 1).
namespace VALVOBEX.Nexus.SDK
{
	// Server (Server.DeviceCommands.cs), DLTV (DLTV.PictureAndPower.cs), GEO and VideoTracker functions.
	public enum Function : short
	{
		Notification = 1,
		Device = 2,
		LongOperation = 13,
		GENERAL = 7,
		POWER = 8,
		DISPLAY = 9,
		GLOBAL = 1,
		COMPASS = 2,
		LEVEL = 3,
		MAPPING = 4,
		BIT = 21,
		eCMD_COMMON = 1,
		eCMD_VIDEO_TRACKER = 2,
		eCMD_IMAGE_PROCESSING = 3,
		eCMD_SIGNAL_PROCESSING = 4,
		eCMD_TRACKER_ERROR = 5,
		eCMD_ACQUISITION = 6,
		eCMD_SUBSYSTEM = 8,
		eCMD_RAW_DATA = 19,
		eCMD_STATUS = 20,
		eCMD_BIT = 21,
	}
}
