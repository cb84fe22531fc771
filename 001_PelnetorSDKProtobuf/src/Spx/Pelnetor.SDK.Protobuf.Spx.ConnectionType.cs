/*
 * Protobuf enum for whether a connection is local, remote or on board; unlike the others, its
 * .proto names are in mixed case.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;

namespace Pelnetor.SDK.Protobuf.Spx
{
	public enum ConnectionType
	{
		[pbr::OriginalName("Local")] Local = 0,
		[pbr::OriginalName("Remote")] Remote = 1,
		[pbr::OriginalName("OnBoard")] OnBoard = 2,
	}

}

#endregion Designer generated code
