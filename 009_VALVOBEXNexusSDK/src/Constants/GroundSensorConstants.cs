// Protocol constants the SDK files name; values pinned by the code and its comments where they are,
// otherwise numbered 1..n per Function in code order (Get = Set + 1).
namespace VALVOBEX.Nexus.SDK
{
	public partial class GroundSensor
	{
		public enum SubFunctionsDefault : short
		{
			BIT_EXECUTE = 1,
			CONFIGURATION_SET = 1,
			GEOLOCATION_SET = 1,
			HEALTH_GET = 1,
			BIT_ABORT = 2,
			CONFIGURATION_GET = 2,
			GEOLOCATION_GET = 2,
			BIT_RESULT = 3,
			IO_CONFIGURATION_SET = 3,
			IO_CONFIGURATION_GET = 4,
			LAST_NMEA_GET = 4,
			LONG_BIT_RESULT = 5,
			DEVICE_VERSION_GET = 6,
			DEVICE_INFO_GET = 7,
		}

		public enum SubFunctionsConfigure : short
		{
			PORT_STATE_SET = 1,
			OUTPUT_STATE_SET = 2,
		}

		public enum SubFunctionsFeatures : short
		{
			STATE_GET = 1,
			ACKNOWLEDGE_SEND = 2,
			RESET_SEND = 3,
			TRIGGER_ACTION = 4,
			PORT_STATE_GET = 5,
			PARAMETERS_GET = 6,
		}

		public enum SubFunctionsWithString : short
		{
			COMMAND_SEND = 1,
			COMMAND_SEND_ASCII = 2,
		}
	}
}
