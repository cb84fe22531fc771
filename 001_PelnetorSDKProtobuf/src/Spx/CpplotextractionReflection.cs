/*
 * Builds the protobuf file descriptor for CpPlotExtraction once per process, from serialized
 * descriptor bytes stored as Base64, and exposes it through Descriptor. It binds the descriptor to
 * the CpPlotExtraction class, its parser and its thirteen property names, so that reflection-based
 * tools such as JSON formatting can find each field.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx {

  /// <summary>Holder for reflection information generated from cpplotextraction.proto</summary>
  public static class CpplotextractionReflection {

    #region Descriptor
    /// <summary>File descriptor for cpplotextraction.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned by the static constructor, which runs before the getter can be reached.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first Descriptor read; the string pieces are joined, Base64-decoded
    /// and parsed with no imported files.
    /// </summary>
    static CpplotextractionReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZjcHBsb3RleHRyYWN0aW9uLnByb3RvEhlUdW5nc3Rlbi5TREsuUHJvdG9i",
            "dWYuU3B4IugCChBDcFBsb3RFeHRyYWN0aW9uEg4KBmFjdGl2ZRgBIAEoBRIW",
            "Cg50aHJlc2hvbGRzdGFydBgCIAEoBRIVCg10aHJlc2hvbGRzdG9wGAMgASgF",
            "EhwKFG1pbnNwYW5sZW5ndGhzYW1wbGVzGAQgASgFEhUKDW1pbmJsb2J3ZWln",
            "aHQYBSABKAUSGAoQc3RhcnRyYW5nZW1ldHJlcxgGIAEoARIaChJtaW5ibG9i",
            "cmFuZ2VtZXRyZXMYByABKAESHAoUbWluYmxvYmF6aW11dGhtZXRyZXMYCCAB",
            "KAESHQoVbWluYmxvYmF6aW11dGhkZWdyZWVzGAkgASgBEhoKEm1heGJsb2Jy",
            "YW5nZW1ldHJlcxgKIAEoARIcChRtYXhibG9iYXppbXV0aG1ldHJlcxgLIAEo",
            "ARIdChVtYXhibG9iYXppbXV0aGRlZ3JlZXMYDCABKAESFAoMY2VudHJvaWRt",
            "b2RlGA0gASgFQhyqAhlUdW5nc3Rlbi5TREsuUHJvdG9idWYuU3B4YgZwcm90",
            "bzM="));
      // The null enum list means the file declares no enums of its own. The thirteen names are
      // CpPlotExtraction's properties in field-number order, and each is matched to the descriptor
      // field at the same position, so adding or reordering fields means changing this list to
      // match.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.Spx.CpPlotExtraction), global::Pelnetor.SDK.Protobuf.Spx.CpPlotExtraction.Parser, new[]{ "Active", "Thresholdstart", "Thresholdstop", "Minspanlengthsamples", "Minblobweight", "Startrangemetres", "Minblobrangemetres", "Minblobazimuthmetres", "Minblobazimuthdegrees", "Maxblobrangemetres", "Maxblobazimuthmetres", "Maxblobazimuthdegrees", "Centroidmode" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
