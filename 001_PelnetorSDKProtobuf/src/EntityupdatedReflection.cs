/*
 * Builds the protobuf file descriptor for entityupdated.proto and exposes it through the read-only
 * Descriptor property. The static constructor decodes an embedded Base64 serialized descriptor. It
 * then passes the bytes to FromGeneratedCode with an empty dependency list and binds the schema to
 * CLR types: two enums, and the EntityUpdated message together with its parser and its property
 * names Id, Updatetype and EntityType.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf {

  /// <summary>Holder for reflection information generated from entityupdated.proto</summary>
  public static partial class EntityupdatedReflection {

    #region Descriptor
    /// <summary>File descriptor for entityupdated.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// The runtime runs this static constructor once, before the first access to Descriptor, so
    /// readers never see the field unset.
    /// </summary>
    static EntityupdatedReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChNlbnRpdHl1cGRhdGVkLnByb3RvEhVUdW5nc3Rlbi5TREsuUHJvdG9idWYi",
            "kQEKDUVudGl0eVVwZGF0ZWQSCgoCSWQYASABKAkSPAoKdXBkYXRldHlwZRgC",
            "IAEoDjIoLlR1bmdzdGVuLlNESy5Qcm90b2J1Zi5FbnRpdHlVcGRhdGVUeXBl",
            "cxI2CgpFbnRpdHlUeXBlGAMgASgOMiIuVHVuZ3N0ZW4uU0RLLlByb3RvYnVm",
            "LkVudGl0eVR5cGVzKkAKEUVudGl0eVVwZGF0ZVR5cGVzEgsKB0VVVF9BREQQ",
            "ABIOCgpFVVRfVVBEQVRFEAESDgoKRVVUX0RFTEVURRACKj0KC0VudGl0eVR5",
            "cGVzEhEKDU1PRFVMRV9DT05GSUcQABIICgRBUkVBEAESEQoNU0VOU09SX0NP",
            "TkZJRxACQhiqAhVUdW5nc3Rlbi5TREsuUHJvdG9idWZiBnByb3RvMw=="));
      // The enum types and the property-name array are matched to the descriptor by position, so
      // their order must follow the order of declarations in the serialized schema.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Pelnetor.SDK.Protobuf.EntityUpdateTypes), typeof(global::Pelnetor.SDK.Protobuf.EntityTypes), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.EntityUpdated), global::Pelnetor.SDK.Protobuf.EntityUpdated.Parser, new[]{ "Id", "Updatetype", "EntityType" }, null, null, null, null)
          }));
    }
    #endregion

  }
}

#endregion Designer generated code
