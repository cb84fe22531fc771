/*
 * Protobuf enum for the state of a sighting: deleted, provisional or established.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;

namespace Pelnetor.SDK.Protobuf
{
	public enum SightingStatus
	{
		/// <summary>
		/// Because SsDeleted is zero, it is also the value an unset status field yields.
		/// </summary>
		[pbr::OriginalName("SS_DELETED")] SsDeleted = 0,
		[pbr::OriginalName("SS_PROVISONAL")] SsProvisonal = 1,
		[pbr::OriginalName("SS_ESTABLISHED")] SsEstablished = 2,
	}

}

#endregion Designer generated code
