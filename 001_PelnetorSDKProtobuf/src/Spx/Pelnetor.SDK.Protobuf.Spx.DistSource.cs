/*
 * Protobuf enum with five source kinds, each with a PIM_ prefix in .proto: processed, raw, clutter
 * map, clutter floor and situational awareness.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;

namespace Pelnetor.SDK.Protobuf.Spx
{
	public enum DistSource
	{
		/// <summary>
		/// The C# names drop the PIM_ prefix, but JSON and reflection use the prefixed
		/// OriginalName; PimProcessed, at zero, is the default.
		/// </summary>
		[pbr::OriginalName("PIM_PROCESSED")] PimProcessed = 0,
		[pbr::OriginalName("PIM_RAW")] PimRaw = 1,
		[pbr::OriginalName("PIM_CLUTTER_MAP")] PimClutterMap = 2,
		[pbr::OriginalName("PIM_CLUTTER_FLOOR")] PimClutterFloor = 3,
		[pbr::OriginalName("PIM_SITUATIONAL_AWARENESS")] PimSituationalAwareness = 4,
	}

}

#endregion Designer generated code
