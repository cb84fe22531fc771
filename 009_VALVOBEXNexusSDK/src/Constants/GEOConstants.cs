// Protocol constants the SDK files name; values pinned by the code and its comments where they are,
// otherwise numbered 1..n per Function in code order (Get = Set + 1).
namespace VALVOBEX.Nexus.SDK
{
	public static class SDKStatus
	{
		public const short OK = 0;
		public const short UDP_INVALID_NOTIFICATION = 101;
		public const short TCP_RESPONSE_ERROR = 600;
	}

	public enum Timeout : short
	{
		_400_MILISECONDS = 400,
		_1000_MILISECONDS = 1000,
		_2000_MILISECONDS = 2000,
		_3000_MILISECONDS = 3000,
	}
}
