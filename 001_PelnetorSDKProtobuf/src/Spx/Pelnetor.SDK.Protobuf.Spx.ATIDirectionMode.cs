/*
 * Protobuf enum in the Spx namespace for an ATI direction mode: none, one direction or both.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;

namespace Pelnetor.SDK.Protobuf.Spx
{
	public enum ATIDirectionMode
	{
		/// <summary>
		/// None is zero, so it is what an unset field decodes to.
		/// </summary>
		[pbr::OriginalName("NONE")] None = 0,
		[pbr::OriginalName("UNIDIRECTIONAL")] Unidirectional = 1,
		[pbr::OriginalName("BIDIRECTIONAL")] Bidirectional = 2,
	}

}

#endregion Designer generated code
