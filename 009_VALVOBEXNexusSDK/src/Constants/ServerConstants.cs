// Protocol constants the SDK files name; values pinned by the code and its comments where they are,
// otherwise numbered 1..n per Function in code order (Get = Set + 1).
namespace VALVOBEX.Nexus.SDK
{
	public partial class Server
	{
		// Functions of the ground sensor and GPS commands.
		public enum Functions : short
		{
			DEFAULT = 1,
			CONFIGURE = 2,
			FEATURES = 3,
			GEOLOCATION = 4,
			WITH_STRING = 19,
			HEALTH = 20,
			DIAGNOSTICS = 21,
		}
	}

	public static class SDKProperty
	{
		public enum HealthServerValues : short
		{
			NO_ERROR = 0,
			DISCONNECTED = 3,
		}
	}

	public enum ServerHealth : short
	{
		Available = 0,
		Unavailable = 3,
	}

	public enum ErrorCodes : short
	{
		NEX_ERR_SUCCESS = 0,
		NEX_ERR_PROTOCOL_FAILURE = 525,
	}

	// Fields of the 14-field $ALARM notification.
	public enum UDPAlarmParameter : short
	{
		Alarm = 0,
		DeviceId = 1,
		DeviceType = 2,
		Index = 3,
		Name = 4,
		Timestamp = 5,
		State = 6,
		AutoAcknowledge = 10,
	}

	public enum UDPDTVDetectionParameter : short
	{
		Latitude = 7,
		Longitude = 8,
		Altitude = 9,
	}
}
