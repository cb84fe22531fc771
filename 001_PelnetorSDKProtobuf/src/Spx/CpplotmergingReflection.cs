/*
 * Builds the protobuf file descriptor for cpplotmerging.proto once, in the static constructor, and
 * exposes it through Descriptor. The descriptor's message type is bound to the CpPlotMerging
 * class, its parser and eleven property names.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx {

  /// <summary>Holder for reflection information generated from cpplotmerging.proto</summary>
  public static class CpplotmergingReflection {
    #region Descriptor
    /// <summary>File descriptor for cpplotmerging.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only by the static constructor, so every read of Descriptor returns the same
    /// instance.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the class is first used; if it throws, any later access fails with a
    /// TypeInitializationException.
    /// </summary>
    static CpplotmergingReflection() {
      // Joins the base64 pieces and decodes them into the serialized descriptor bytes that
      // FromGeneratedCode parses.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNjcHBsb3RtZXJnaW5nLnByb3RvEhlUdW5nc3Rlbi5TREsuUHJvdG9idWYu",
            "U3B4IroCCg1DcFBsb3RNZXJnaW5nEg4KBmFjdGl2ZRgBIAEoBRIMCgRtb2Rl",
            "GAIgASgFEhYKDmtlZXBjb21wb25lbnRzGAMgASgFEhoKEm1lcmdlbWFyZ2lu",
            "ZGVncmVlcxgEIAEoARIZChFtZXJnZW1hcmdpbm1ldHJlcxgFIAEoARIcChRt",
            "aW5tZXJnZWRyYW5nZW1ldHJlcxgGIAEoARIcChRtYXhtZXJnZWRyYW5nZW1l",
            "dHJlcxgHIAEoARIfChdtaW5tZXJnZWRhemltdXRoZGVncmVlcxgIIAEoARIe",
            "ChZtaW5tZXJnZWRhemltdXRobWV0cmVzGAkgASgBEh8KF21heG1lcmdlZGF6",
            "aW11dGhkZWdyZWVzGAogASgBEh4KFm1heG1lcmdlZGF6aW11dGhtZXRyZXMY",
            "CyABKAFCHKoCGVR1bmdzdGVuLlNESy5Qcm90b2J1Zi5TcHhiBnByb3RvMw=="));
      // Passes no dependency descriptors and one type entry. The property-name list is matched to
      // the message's fields by position, so its order and count must follow the field
      // declarations.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.Spx.CpPlotMerging), global::Pelnetor.SDK.Protobuf.Spx.CpPlotMerging.Parser, new[]{ "Active", "Mode", "Keepcomponents", "Mergemargindegrees", "Mergemarginmetres", "Minmergedrangemetres", "Maxmergedrangemetres", "Minmergedazimuthdegrees", "Minmergedazimuthmetres", "Maxmergedazimuthdegrees", "Maxmergedazimuthmetres" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
