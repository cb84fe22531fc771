// Protocol constants the SDK files name; values pinned by the code and its comments where they are,
// otherwise numbered 1..n per Function in code order (Get = Set + 1).
namespace VALVOBEX.Nexus.SDK
{
	// AIS device type and reply codes.
	public static class Constants
	{
		public const short COMMAND_SUCCESSFUL = 0;
		public const short AIS = 71;
		public const short COMMAND_FAILED = 600;
	}
}
