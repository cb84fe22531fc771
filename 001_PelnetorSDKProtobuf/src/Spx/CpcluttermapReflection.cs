/*
 * Builds and exposes the protobuf file descriptor for the CpClutterMap message. The static
 * constructor decodes an embedded base64 blob into serialized descriptor bytes. It links those
 * bytes against the descriptor of the area-clutter-params-pair file, which it depends on. It then
 * registers CpClutterMap's CLR type, its parser and its thirteen property names, so reflection and
 * JSON formatting can map descriptor fields onto properties.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx {

  /// <summary>Holder for reflection information generated from cpcluttermap.proto</summary>
  public static class CpcluttermapReflection {

    #region Descriptor
    /// <summary>
    /// Assigned once by the static constructor, which the runtime runs before Descriptor is first
    /// read, so readers never see null.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static CpcluttermapReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChJjcGNsdXR0ZXJtYXAucHJvdG8SGVR1bmdzdGVuLlNESy5Qcm90b2J1Zi5T",
            "cHgaHWNwYXJlYWNsdXR0ZXJwYXJhbXNwYWlyLnByb3RvIuICCgxDcENsdXR0",
            "ZXJNYXASDgoGYWN0aXZlGAEgASgFEhAKCHVzZWZsb29yGAIgASgFEhQKDHRp",
            "bWVjb25zdGFudBgDIAEoARIbChN0aW1lY29uc3RhbnRzdGFydHVwGAQgASgB",
            "EhYKDnN0YXJ0dXBzZWNvbmRzGAUgASgFEhUKDWhvbGRyYW5nZW11bHQYBiAB",
            "KAESFwoPaG9sZGF6aW11dGhtdWx0GAcgASgBEhYKDmhvbGRzaGFkb3dtdWx0",
            "GAggASgBEhUKDWhvbGRzaGFkb3dhZGQYCSABKAESEQoJc2xvd2RlY2F5GAog",
            "ASgBEhEKCXNhbXBsZW1pbhgLIAEoBRIRCglzYW1wbGVtYXgYDCABKAUSTQoR",
            "YXJlYWNsdXR0ZXJwYXJhbXMYDSADKAsyMi5UdW5nc3Rlbi5TREsuUHJvdG9i",
            "dWYuU3B4LkNwQXJlYUNsdXR0ZXJQYXJhbXNQYWlyQhyqAhlUdW5nc3Rlbi5T",
            "REsuUHJvdG9idWYuU3B4YgZwcm90bzM="));
      // The dependency array must hold CpareaclutterparamspairReflection.Descriptor because
      // Areaclutterparams refers to a message type defined in that file, and the property names
      // are listed in the same order as the message's fields.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Pelnetor.SDK.Protobuf.Spx.CpareaclutterparamspairReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.Spx.CpClutterMap), global::Pelnetor.SDK.Protobuf.Spx.CpClutterMap.Parser, new[]{ "Active", "Usefloor", "Timeconstant", "Timeconstantstartup", "Startupseconds", "Holdrangemult", "Holdazimuthmult", "Holdshadowmult", "Holdshadowadd", "Slowdecay", "Samplemin", "Samplemax", "Areaclutterparams" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
