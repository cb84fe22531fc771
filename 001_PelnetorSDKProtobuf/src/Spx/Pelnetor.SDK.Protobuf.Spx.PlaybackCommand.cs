/*
 * Protobuf enum of playback commands: pause, play, rewind, send and goto.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pbr = global::Google.Protobuf.Reflection;

namespace Pelnetor.SDK.Protobuf.Spx
{
	public enum PlaybackCommand
	{
		/// <summary>
		/// Pause is zero, so an unset command field reads as Pause, not Play.
		/// </summary>
		[pbr::OriginalName("PAUSE")] Pause = 0,
		[pbr::OriginalName("PLAY")] Play = 1,
		[pbr::OriginalName("REWIND")] Rewind = 2,
		[pbr::OriginalName("SEND")] Send = 3,
		[pbr::OriginalName("GOTO")] Goto = 4,
	}

}

#endregion Designer generated code
