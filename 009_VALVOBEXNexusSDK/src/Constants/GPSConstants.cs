// Protocol constants the SDK files name; values pinned by the code and its comments where they are,
// otherwise numbered 1..n per Function in code order (Get = Set + 1).
namespace VALVOBEX.Nexus.SDK
{
	public partial class GPS
	{
		public enum SubFunctionsDefault : short
		{
			BIT_EXECUTE = 1,
			HEALTH_GET = 1,
			BIT_ABORT = 2,
			BIT_RESULT = 3,
			LAST_NMEA_GET = 4,
			LONG_BIT_RESULT = 5,
			DEVICE_VERSION_GET = 6,
			DEVICE_INFO_GET = 7,
		}

		public enum SubFunctionsWithString : short
		{
			COMMAND_SEND = 1,
			COMMAND_SEND_ASCII = 2,
		}
	}
}
