// Protocol constants the SDK files name; values pinned by the code and its comments where they are,
// otherwise numbered 1..n per Function in code order (Get = Set + 1).
namespace VALVOBEX.Nexus.SDK
{
	public abstract partial class Device
	{
		public enum TYPE : short
		{
			ONBOARD = 40,
		}
	}

	public abstract partial class Camera
	{
		public enum CameraModel : short
		{
			DLCLASSIC = 4,
		}
	}

	public partial class Alarm
	{
		public enum AlarmState : int
		{
			START = 1,
		}
	}

	internal partial class Message
	{
		public const short RC_OK = 0;
	}
}
