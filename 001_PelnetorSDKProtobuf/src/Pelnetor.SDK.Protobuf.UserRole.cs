/*
 * Protobuf enum for a user's role, with values from unknown through user and engineer to
 * administrator.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;

namespace Pelnetor.SDK.Protobuf
{
	public enum UserRole
	{
		/// <summary>
		/// UrUnknown is zero, so a message with no role set decodes as UrUnknown rather than as any
		/// real role.
		/// </summary>
		[pbr::OriginalName("UR_UNKNOWN")] UrUnknown = 0,
		[pbr::OriginalName("UR_USER")] UrUser = 1,
		[pbr::OriginalName("UR_ENGINEER")] UrEngineer = 2,
		[pbr::OriginalName("UR_ADMINISTRATOR")] UrAdministrator = 3,
	}

}

#endregion Designer generated code
