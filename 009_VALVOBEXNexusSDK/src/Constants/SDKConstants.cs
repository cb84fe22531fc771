// Protocol constants the SDK files name; values pinned by the code and its comments where they are,
// otherwise numbered 1..n per Function in code order (Get = Set + 1).
namespace VALVOBEX.Nexus.SDK
{
	internal abstract partial class SDK
	{
		internal const char NOTIFICATIONS_FIELD_SEPARATOR = ',';
		internal const int TIMEOUT_SELF_TEST = 400;
		internal const int TIMEOUT_LONG_OPERATION = 1200;
		internal const int TIMEOUT_LONG_WAIT = 3000;

		public enum ErrorCode : short
		{
			ERR_NO_ERROR = 0,
		}

		public enum ReturnCodes : short
		{
			Success = 0,
		}

		public enum Functions : short
		{
			Management = 1,
			GetControlOrStatus = 20,
		}

		public enum SubFunctions : short
		{
			DeviceStatus = 1,
			GetHealth = 1,
			TriggerAlarm = 2,
		}
	}
}
