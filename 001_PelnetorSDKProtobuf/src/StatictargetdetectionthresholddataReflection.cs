/*
 * Builds the protobuf file descriptor for the StaticTargetDetectionThresholdData message once, on
 * first use. The descriptor has no imported dependencies and no enums.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf {

public static partial class StatictargetdetectionthresholddataReflection {

  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Assigned only in the static constructor, which the runtime runs before Descriptor is first
  /// read.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  static StatictargetdetectionthresholddataReflection() {
    // The descriptor bytes are kept as Base64 text and decoded before parsing.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "CihzdGF0aWN0YXJnZXRkZXRlY3Rpb250aHJlc2hvbGRkYXRhLnByb3RvEhVU",
          "dW5nc3Rlbi5TREsuUHJvdG9idWYiggEKIlN0YXRpY1RhcmdldERldGVjdGlv",
          "blRocmVzaG9sZERhdGESFAoMYXJlYXVuaXF1ZWlkGAEgASgJEhEKCXRocmVz",
          "aG9sZBgCIAEoARIYChBzaWduYWxhdmVyYWdlc3VtGAMgASgBEhkKEXNpZ25h",
          "bGJhc2VsaW5lc3VtGAQgASgBQhiqAhVUdW5nc3Rlbi5TREsuUHJvdG9idWZi",
          "BnByb3RvMw=="));
    // Registers the StaticTargetDetectionThresholdData type, its parser and the four property
    // names that reflection uses to reach its fields.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.StaticTargetDetectionThresholdData), global::Pelnetor.SDK.Protobuf.StaticTargetDetectionThresholdData.Parser, new[]{ "Areauniqueid", "Threshold", "Signalaveragesum", "Signalbaselinesum" }, null, null, null, null)
        }));
  }
  #endregion

}

}

#endregion Designer generated code
