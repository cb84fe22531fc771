/*
 * Protobuf enum that chooses how clutter values are combined: linear, highest wins or lowest wins.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;

namespace Pelnetor.SDK.Protobuf.Spx
{
	public enum CpClutterCombineMode
	{
		/// <summary>
		/// Linear is zero, so it is the mode a message gets when the field is not set.
		/// </summary>
		[pbr::OriginalName("CLUTTER_COMBINE_MODE_LINEAR")] ClutterCombineModeLinear = 0,
		[pbr::OriginalName("CLUTTER_COMBINE_MODE_HIGHESTWINS")] ClutterCombineModeHighestwins = 1,
		[pbr::OriginalName("CLUTTER_COMBINE_MODE_LOWESTWINS")] ClutterCombineModeLowestwins = 2,
	}

}

#endregion Designer generated code
