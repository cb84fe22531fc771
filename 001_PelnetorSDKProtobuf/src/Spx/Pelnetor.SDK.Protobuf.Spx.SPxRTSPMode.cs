/*
 * Protobuf enum of RTSP transport modes; the values are not consecutive, so a value cannot be
 * worked out from a member's position.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;

namespace Pelnetor.SDK.Protobuf.Spx
{
	public enum SPxRTSPMode
	{
		[pbr::OriginalName("SPX_RTSP_MODE_NONE")] None = 0,
		[pbr::OriginalName("SPX_RTSP_MODE_UDP_MULTICAST")] UdpMulticast = 1,
		[pbr::OriginalName("SPX_RTSP_MODE_UDP_UNICAST")] UdpUnicast = 2,
		/// <summary>
		/// The value here is 4, not 3, so the single modes 1, 2 and 4 each occupy a separate bit.
		/// </summary>
		[pbr::OriginalName("SPX_RTSP_MODE_TCP_INTERLEAVED")] TcpInterleaved = 4,
		/// <summary>
		/// 255 has all eight low bits set, so All &amp; TcpInterleaved, that is 255 &amp; 4, equals
		/// 4.
		/// </summary>
		[pbr::OriginalName("SPX_RTSP_MODE_ALL")] All = 255,
	}

}

#endregion Designer generated code
