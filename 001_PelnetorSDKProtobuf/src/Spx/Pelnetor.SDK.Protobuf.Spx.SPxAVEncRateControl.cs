/*
 * Protobuf enum for encoder rate-control modes: CBR, unconstrained and constrained VBR, constant
 * quality, and VBR at max quality.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;

namespace Pelnetor.SDK.Protobuf.Spx
{
	public enum SPxAVEncRateControl
	{
		/// <summary>
		/// The C# names drop the SPX_AV_ENC_RATE_CONTROL_ prefix that OriginalName keeps; Cbr, at
		/// zero, is the default.
		/// </summary>
		[pbr::OriginalName("SPX_AV_ENC_RATE_CONTROL_CBR")] Cbr = 0,
		[pbr::OriginalName("SPX_AV_ENC_RATE_CONTROL_UNCONSTRAINED_VBR")] UnconstrainedVbr = 1,
		[pbr::OriginalName("SPX_AV_ENC_RATE_CONTROL_CONSTRAINED_VBR")] ConstrainedVbr = 2,
		[pbr::OriginalName("SPX_AV_ENC_RATE_CONTROL_CONSTANT_QUALITY")] ConstantQuality = 3,
		[pbr::OriginalName("SPX_AV_ENC_RATE_CONTROL_VBR_MAX_QUALITY")] VbrMaxQuality = 4,
	}

}

#endregion Designer generated code
