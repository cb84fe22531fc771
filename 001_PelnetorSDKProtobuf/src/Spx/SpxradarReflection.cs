/*
 * Builds the protobuf file descriptor for spxradar.proto once and exposes it through the static
 * Descriptor property. The static constructor decodes an embedded base64 blob and links it to
 * eight dependency descriptors and to CLR type info for the SPxRadar message. It then stores the
 * result in a private field that the property returns. Reading each dependency's Descriptor runs
 * that type's own static initializer first, so imported descriptors always exist before this one
 * is built.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx {

  /// <summary>Holder for reflection information generated from spxradar.proto</summary>
  public static class SpxradarReflection {

    #region Descriptor
    /// <summary>File descriptor for spxradar.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The C# runtime runs the static constructor before this getter's first use, so callers
      // never see the field unset.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and never changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first access to any static member. If it throws, the class fails with
    /// a TypeInitializationException on every later use.
    /// </summary>
    static SpxradarReflection() {
      // The string chunks are concatenated into one base64 string, decoded to the serialized
      // descriptor bytes. A malformed string throws FormatException here, which surfaces as the
      // type-initialization failure described above.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg5zcHhyYWRhci5wcm90bxIZVHVuZ3N0ZW4uU0RLLlByb3RvYnVmLlNweBoN",
            "dmVjdG9yMy5wcm90bxodc3B4cHJvY2Vzc2luZ3BhcmFtZXRlcnMucHJvdG8a",
            "E3NweGRhdGFzb3VyY2UucHJvdG8aCmFyZWEucHJvdG8aGmNwdHJhY2tpbmdw",
            "YXJhbWV0ZXJzLnByb3RvGhRjcGRpc3RyaWJ1dGlvbi5wcm90bxoTc3B4dmlk",
            "ZW9yYWRhci5wcm90bxoZY3BjbHV0dGVycGFyYW1ldGVycy5wcm90byLPBwoI",
            "U1B4UmFkYXISDAoEbmFtZRgBIAEoCRIQCghkYXRhcGF0aBgCIAEoCRIQCghz",
            "ZW5zb3JpZBgDIAEoCRI2Cg5zZW5zb3Jwb3NpdGlvbhgEIAEoCzIeLlR1bmdz",
            "dGVuLlNESy5Qcm90b2J1Zi5WZWN0b3IzElAKFHByb2Nlc3NpbmdwYXJhbWV0",
            "ZXJzGAUgASgLMjIuVHVuZ3N0ZW4uU0RLLlByb3RvYnVmLlNweC5TUHhQcm9j",
            "ZXNzaW5nUGFyYW1ldGVycxJCChBkYXRhc291cmNlY29uZmlnGAYgASgLMigu",
            "VHVuZ3N0ZW4uU0RLLlByb3RvYnVmLlNweC5TUHhEYXRhU291cmNlEkUKEmRp",
            "c3RyaWJ1dGlvbmNvbmZpZxgHIAEoCzIpLlR1bmdzdGVuLlNESy5Qcm90b2J1",
            "Zi5TcHguQ3BEaXN0cmlidXRpb24SKgoFYXJlYXMYCCADKAsyGy5UdW5nc3Rl",
            "bi5TREsuUHJvdG9idWYuQXJlYRI1ChBzaXR1YXRpb25hbGFyZWFzGAkgAygL",
            "MhsuVHVuZ3N0ZW4uU0RLLlByb3RvYnVmLkFyZWESMwoOZXhjbHVzaW9uYXJl",
            "YXMYCiADKAsyGy5UdW5nc3Rlbi5TREsuUHJvdG9idWYuQXJlYRJLChJ0cmFj",
            "a2luZ3BhcmFtZXRlcnMYCyADKAsyLy5UdW5nc3Rlbi5TREsuUHJvdG9idWYu",
            "U3B4LkNwVHJhY2tpbmdQYXJhbWV0ZXJzEjAKC2NvbnRvdXJhcmVhGAwgASgL",
            "MhsuVHVuZ3N0ZW4uU0RLLlByb3RvYnVmLkFyZWESDwoHbGljZW5zZRgNIAEo",
            "DBJEChJ2aWRlb3JhZGFyc2V0dGluZ3MYDiABKAsyKC5UdW5nc3Rlbi5TREsu",
            "UHJvdG9idWYuU3B4LlNQeFZpZGVvUmFkYXISEQoJcHVibGlja2V5GA8gASgM",
            "Ej8KGnN0YXRpY3RhcmdldGRldGVjdGlvbmFyZWFzGBAgAygLMhsuVHVuZ3N0",
            "ZW4uU0RLLlByb3RvYnVmLkFyZWESGwoTdXNlY2VudHJhbGxpY2VuY2luZxgR",
            "IAEoBRIfChdkaXNjb25uZWN0a2VlcGFsaXZldGltZRgSIAEoBRIxCgxjbHV0",
            "dGVyYXJlYXMYEyADKAsyGy5UdW5nc3Rlbi5TREsuUHJvdG9idWYuQXJlYRJJ",
            "ChFjbHV0dGVycGFyYW1ldGVycxgUIAMoCzIuLlR1bmdzdGVuLlNESy5Qcm90",
            "b2J1Zi5TcHguQ3BDbHV0dGVyUGFyYW1ldGVyc0IcqgIZVHVuZ3N0ZW4uU0RL",
            "LlByb3RvYnVmLlNweGIGcHJvdG8z"));
      // The dependency array must match, in count and order, the imports recorded in the
      // descriptor bytes. Otherwise FromGeneratedCode rejects them. The outer nulls mean no
      // file-level enums or extensions. The single nested entry binds SPxRadar to its Parser. Its
      // 20 property names are matched to message fields by position, so their order must follow
      // the field order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Pelnetor.SDK.Protobuf.Vector3Reflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.SpxprocessingparametersReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.SpxdatasourceReflection.Descriptor, global::Pelnetor.SDK.Protobuf.AreaReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.CptrackingparametersReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.CpdistributionReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.SpxvideoradarReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.CpclutterparametersReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.Spx.SPxRadar), global::Pelnetor.SDK.Protobuf.Spx.SPxRadar.Parser, new[]{ "Name", "Datapath", "Sensorid", "Sensorposition", "Processingparameters", "Datasourceconfig", "Distributionconfig", "Areas", "Situationalareas", "Exclusionareas", "Trackingparameters", "Contourarea", "License", "Videoradarsettings", "Publickey", "Statictargetdetectionareas", "Usecentrallicencing", "Disconnectkeepalivetime", "Clutterareas", "Clutterparameters" }, null, null, null, null)
          }));
    }
    #endregion
  }
}

#endregion Designer generated code
