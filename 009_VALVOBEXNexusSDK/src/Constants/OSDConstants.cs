// Protocol constants the SDK files name; values pinned by the code and its comments where they are,
// otherwise numbered 1..n per Function in code order (Get = Set + 1).
namespace VALVOBEX.Nexus.SDK
{
	public enum PelcoDeviceType : short
	{
		OSD = 7,
	}
}
