/*
 * Builds the file-level descriptor for the SPxVideoRadar message from embedded base64 data when
 * the class is first used, and exposes it through Descriptor.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx {

  /// <summary>Holder for reflection information generated from spxvideoradar.proto</summary>
  public static class SpxvideoradarReflection {

    #region Descriptor
    public static pbr::FileDescriptor Descriptor {
      // It is assigned in the static constructor, which runs before the first access to this
      // property.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static SpxvideoradarReflection() {
      // The base64 text decodes to serialized descriptor bytes; it must stay in step with
      // SPxVideoRadar's fields.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNzcHh2aWRlb3JhZGFyLnByb3RvEhlUdW5nc3Rlbi5TREsuUHJvdG9idWYu",
            "U3B4IoUBCg1TUHhWaWRlb1JhZGFyEhAKCHNlbnNvcmlkGAEgASgJEg4KBnhk",
            "ZWx0YRgCIAEoARIOCgZ5ZGVsdGEYAyABKAESEQoJem9vbWRlbHRhGAQgASgB",
            "EhYKDnRocmVzaG9sZGRlbHRhGAUgASgFEhcKD2JyaWdodG5lc3NkZWx0YRgG",
            "IAEoAUIcqgIZVHVuZ3N0ZW4uU0RLLlByb3RvYnVmLlNweGIGcHJvdG8z"));
      // The descriptor has no dependency files, and it links its single message to the
      // SPxVideoRadar type, its Parser and six property names, which are matched to the fields in
      // order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.Spx.SPxVideoRadar), global::Pelnetor.SDK.Protobuf.Spx.SPxVideoRadar.Parser, new[]{ "Sensorid", "Xdelta", "Ydelta", "Zoomdelta", "Thresholddelta", "Brightnessdelta" }, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
