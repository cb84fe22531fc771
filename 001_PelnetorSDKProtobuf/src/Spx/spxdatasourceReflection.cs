/*
 * Builds the protobuf file descriptor for spxdatasource.proto once per process and exposes it
 * through a static property. The static constructor decodes an embedded Base64 string into bytes.
 * It then passes them to FileDescriptor.FromGeneratedCode with a type map that binds one enum type
 * and one message type to their CLR classes. The message's 25 property names are paired with the
 * descriptor's fields in list order.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx {

  /// <summary>Holder for reflection information generated from spxdatasource.proto</summary>
  public static class SpxdatasourceReflection {

    #region Descriptor
    /// <summary>File descriptor for spxdatasource.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The static constructor always runs before this getter's first access, so callers never
      // read an unset descriptor.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// If decoding or building the descriptor throws here, the class becomes unusable, and every
    /// later access raises TypeInitializationException.
    /// </summary>
    static SpxdatasourceReflection() {
      // The chunks are joined into one Base64 text before decoding; malformed text would make
      // Convert.FromBase64String throw FormatException.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNzcHhkYXRhc291cmNlLnByb3RvEhlUdW5nc3Rlbi5TREsuUHJvdG9idWYu",
            "U3B4IpIFCg1TUHhEYXRhU291cmNlEhcKD3NlbnNvcmlwYWRkcmVzcxgBIAEo",
            "CRISCgpzZW5zb3Jwb3J0GAIgASgFEg8KB3NyY3R5cGUYAyABKAUSGQoRcGxh",
            "eWJhY2tmaWxlc3BlZWQYBCABKAESGAoQcGxheWJhY2tmaWxlbmFtZRgFIAEo",
            "CRIXCg9iYWNrZ3JvdW5kbm9pc2UYBiABKAUSFgoObmVhcm5vaXNlZ2FpbjAY",
            "ByABKAUSFgoObmVhcm5vaXNlcmFuZ2UYCCABKAUSFwoPbmVhcm5vaXNlZW5h",
            "YmxlGAkgASgFEhUKDXNjZW5hcmlvcmFuZ2UYCiABKAESGAoQc2NlbmFyaW9m",
            "aWxlbmFtZRgLIAEoCRITCgtzY2VuYXJpb3ByZhgMIAEoBRIWCg5zY2VuYXJp",
            "b3BlcmlvZBgNIAEoARIZChFzY2VuYXJpb2JlYW13aWR0aBgOIAEoARIYChBl",
            "eHRyYXBvd2Vyb2Zmc2V0GA8gASgFEhIKCm51bXNhbXBsZXMYECABKAUSEwoL",
            "bnVtYXppbXV0aHMYESABKAUSFwoPcmFuZ2VyZXNvbHV0aW9uGBIgASgBEhgK",
            "EHRyYWNrZXJpcGFkZHJlc3MYEyABKAkSEwoLdHJhY2tlcnBvcnQYFCABKAUS",
            "QQoOY29ubmVjdGlvbnR5cGUYFSABKA4yKS5UdW5nc3Rlbi5TREsuUHJvdG9i",
            "dWYuU3B4LkNvbm5lY3Rpb25UeXBlEh0KFWV4cGVjdGVkcm90YXRpb25zcGVl",
            "ZBgWIAEoARIaChJleHBlY3RlZHBhY2tldHJhdGUYFyABKAUSHAoUZG9leHBv",
            "bmVudGNvcnJlY3Rpb24YGCABKAUSDAoEZ2FpbhgZIAEoASo0Cg5Db25uZWN0",
            "aW9uVHlwZRIJCgVMb2NhbBAAEgoKBlJlbW90ZRABEgsKB09uQm9hcmQQAkIc",
            "qgIZVHVuZ3N0ZW4uU0RLLlByb3RvYnVmLlNweGIGcHJvdG8z"));
      // The empty array means the file imports no other descriptors. The null arguments mean the
      // message declares no oneofs, nested enums, extensions or nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Pelnetor.SDK.Protobuf.Spx.ConnectionType), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.Spx.SPxDataSource), global::Pelnetor.SDK.Protobuf.Spx.SPxDataSource.Parser, new[]{ "Sensoripaddress", "Sensorport", "Srctype", "Playbackfilespeed", "Playbackfilename", "Backgroundnoise", "Nearnoisegain0", "Nearnoiserange", "Nearnoiseenable", "Scenariorange", "Scenariofilename", "Scenarioprf", "Scenarioperiod", "Scenariobeamwidth", "Extrapoweroffset", "Numsamples", "Numazimuths", "Rangeresolution", "Trackeripaddress", "Trackerport", "Connectiontype", "Expectedrotationspeed", "Expectedpacketrate", "Doexponentcorrection", "Gain" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
