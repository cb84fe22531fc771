/*
 * Protobuf enum for the started or stopped state of a major incident; an unset field reads as
 * MiStarted, the zero value.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;

namespace Pelnetor.SDK.Protobuf
{
	public enum MajorIncidentStatus
	{
		[pbr::OriginalName("MI_STARTED")] MiStarted = 0,
		[pbr::OriginalName("MI_STOPPED")] MiStopped = 1,
	}

}

#endregion Designer generated code
