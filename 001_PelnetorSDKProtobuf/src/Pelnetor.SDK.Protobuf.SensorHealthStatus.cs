/*
 * Protobuf enum for a sensor's health level; each OriginalName keeps the upper-case .proto name
 * that JSON and reflection use.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;

namespace Pelnetor.SDK.Protobuf
{
	public enum SensorHealthStatus
	{
		/// <summary>
		/// Unhealthy is zero, so a status never set on the wire reads as Unhealthy rather than
		/// Unknown.
		/// </summary>
		[pbr::OriginalName("UNHEALTHY")] Unhealthy = 0,
		[pbr::OriginalName("WARNING")] Warning = 1,
		[pbr::OriginalName("HEALTHY")] Healthy = 2,
		[pbr::OriginalName("UNKNOWN")] Unknown = 3,
	}

}

#endregion Designer generated code
