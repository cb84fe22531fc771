/*
 * Protobuf enum of commands for a view: start and stop, plus three PTZ operations (reset, set and
 * restore).
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;

namespace Pelnetor.SDK.Protobuf
{
	public enum ViewCommand
	{
		/// <summary>
		/// VcStart is zero, the proto3 default, so a command field left unset reads as start.
		/// </summary>
		[pbr::OriginalName("VC_START")] VcStart = 0,
		[pbr::OriginalName("VC_STOP")] VcStop = 1,
		[pbr::OriginalName("VC_RESETPTZ")] VcResetptz = 2,
		[pbr::OriginalName("VC_SETPTZ")] VcSetptz = 3,
		[pbr::OriginalName("VC_RESTOREPTZ")] VcRestoreptz = 4,
	}

}

#endregion Designer generated code
