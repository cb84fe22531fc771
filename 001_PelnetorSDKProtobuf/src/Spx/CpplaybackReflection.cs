/*
 * Builds the protobuf file descriptor for CpPlayback and the PlaybackCommand enum once per
 * process, from serialized descriptor bytes stored as Base64, and exposes it to
 * CpPlayback.Descriptor.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx {

  /// <summary>Holder for reflection information generated from cpplayback.proto</summary>
  public static class CpplaybackReflection {

    #region Descriptor
    /// <summary>File descriptor for cpplayback.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs before the first Descriptor read; the string pieces are joined, Base64-decoded and then
    /// parsed.
    /// </summary>
    static CpplaybackReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChBjcHBsYXliYWNrLnByb3RvEhlUdW5nc3Rlbi5TREsuUHJvdG9idWYuU3B4",
            "IpMBCgpDcFBsYXliYWNrEjwKCHBsYXltb2RlGAEgASgOMiouVHVuZ3N0ZW4u",
            "U0RLLlByb3RvYnVmLlNweC5QbGF5YmFja0NvbW1hbmQSFQoNcGxheWJhY2tz",
            "cGVlZBgCIAEoARIUCgxwbGF5YmFja2xvb3AYAyABKAUSGgoScGxheWJhY2tw",
            "ZXJjZW50YWdlGAQgASgBKkYKD1BsYXliYWNrQ29tbWFuZBIJCgVQQVVTRRAA",
            "EggKBFBMQVkQARIKCgZSRVdJTkQQAhIICgRTRU5EEAMSCAoER09UTxAEQhyq",
            "AhlUdW5nc3Rlbi5TREsuUHJvdG9idWYuU3B4YgZwcm90bzM="));
      // The empty array means the file imports no other descriptors. The type info binds
      // PlaybackCommand as the file's enum, and binds CpPlayback with its parser and property
      // names, listed in field-number order, to the matching descriptor entries.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Pelnetor.SDK.Protobuf.Spx.PlaybackCommand), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.Spx.CpPlayback), global::Pelnetor.SDK.Protobuf.Spx.CpPlayback.Parser, new[]{ "Playmode", "Playbackspeed", "Playbackloop", "Playbackpercentage" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
