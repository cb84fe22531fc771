/*
 * Carries three strings and one unsigned integer, and converts them to and from protobuf wire
 * bytes. A static holder builds the descriptor from embedded bytes with no dependencies, and the
 * message class reads entry 0 of it as its Descriptor. WriteTo writes fields 1 to 4 in order,
 * skipping empty strings and a zero number, then any unknown fields. CalculateSize mirrors WriteTo
 * byte for byte. MergeFrom(CodedInputStream) reads fields by tag and keeps unrecognised tags so
 * they survive a round trip. MergeFrom(TopologyResponse) copies only the source's non-default
 * values.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf {

  /// <summary>Holder for reflection information generated from topologyresponse.proto</summary>
  public static class TopologyresponseReflection {

    #region Descriptor
    /// <summary>File descriptor for topologyresponse.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The field is set by the static constructor, which runs before any static member of this
      // holder is first used.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static TopologyresponseReflection() {
      // The embedded base64 text is decoded to descriptor bytes here, inside the static
      // constructor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChZ0b3BvbG9neXJlc3BvbnNlLnByb3RvEhVUdW5nc3Rlbi5TREsuUHJvdG9i",
            "dWYicgoQVG9wb2xvZ3lSZXNwb25zZRIYChBtYW5hZ2VtZW50c2VydmVyGAEg",
            "ASgJEhgKEGRhdGFiYXNlaG9zdG5hbWUYAiABKAkSFAoMZGF0YWJhc2VuYW1l",
            "GAMgASgJEhQKDGRhdGFiYXNlcG9ydBgEIAEoDUIYqgIVVHVuZ3N0ZW4uU0RL",
            "LlByb3RvYnVmYgZwcm90bzM="));
      // The empty dependency array means this descriptor refers to no other descriptors. The name
      // array must list the properties in the descriptor's field order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.TopologyResponse), global::Pelnetor.SDK.Protobuf.TopologyResponse.Parser, new[]{ "Managementserver", "Databasehostname", "Databasename", "Databaseport" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  public sealed class TopologyResponse : pb::IMessage<TopologyResponse>
  {
    /// <summary>
    /// Shared parser. Its factory gives each parse a fresh, all-default instance, and the incoming
    /// bytes are merged into it.
    /// </summary>
    private static readonly pb::MessageParser<TopologyResponse> _parser = new pb::MessageParser<TopologyResponse>(() => new TopologyResponse());
    /// <summary>
    /// Holds fields whose tags match no case in the parse switch. It stays null until one arrives,
    /// and WriteTo writes it back after the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TopologyResponse> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 0 of the holder's message list. Reading it triggers the holder's static setup.
      get { return global::Pelnetor.SDK.Protobuf.TopologyresponseReflection.Descriptor.MessageTypes[0]; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TopologyResponse() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TopologyResponse(TopologyResponse other) : this() {
      // All four values are immutable strings or a uint, so plain assignment makes an independent
      // copy. The unknown fields are cloned separately.
      managementserver_ = other.managementserver_;
      databasehostname_ = other.databasehostname_;
      databasename_ = other.databasename_;
      databaseport_ = other.databaseport_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TopologyResponse Clone() {
      return new TopologyResponse(this);
    }

    /// <summary>Field number for the "managementserver" field.</summary>
    public const int ManagementserverFieldNumber = 1;
    private string managementserver_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Managementserver {
      get { return managementserver_; }
      set {
        // CheckNotNull rejects null. The two other string setters apply the same rule.
        managementserver_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "databasehostname" field.</summary>
    public const int DatabasehostnameFieldNumber = 2;
    private string databasehostname_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Databasehostname {
      get { return databasehostname_; }
      set {
        databasehostname_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "databasename" field.</summary>
    public const int DatabasenameFieldNumber = 3;
    private string databasename_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Databasename {
      get { return databasename_; }
      set {
        databasename_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "databaseport" field.</summary>
    public const int DatabaseportFieldNumber = 4;
    /// <summary>
    /// An unsigned 32-bit field, written as a varint. The value 0 counts as unset and never reaches
    /// the wire.
    /// </summary>
    private uint databaseport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Databaseport {
      get { return databaseport_; }
      set {
        databaseport_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TopologyResponse);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TopologyResponse other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Strings compare by value with the != operator, and the port compares numerically. The
      // first difference returns false.
      if (Managementserver != other.Managementserver) return false;
      if (Databasehostname != other.Databasehostname) return false;
      if (Databasename != other.Databasename) return false;
      if (Databaseport != other.Databaseport) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in only non-default fields. An all-default instance without
      // unknown fields hashes to 1.
      int hash = 1;
      if (Managementserver.Length != 0) hash ^= Managementserver.GetHashCode();
      if (Databasehostname.Length != 0) hash ^= Databasehostname.GetHashCode();
      if (Databasename.Length != 0) hash ^= Databasename.GetHashCode();
      if (Databaseport != 0) hash ^= Databaseport.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Managementserver.Length != 0) {
        // Tags 10, 18 and 26 are fields 1, 2 and 3 with wire type 2. For example, (3 << 3) | 2 =
        // 26.
        output.WriteRawTag(10);
        output.WriteString(Managementserver);
      }
      if (Databasehostname.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Databasehostname);
      }
      if (Databasename.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Databasename);
      }
      if (Databaseport != 0) {
        // Tag 32 is (4 << 3) | 0: field 4 as a varint.
        output.WriteRawTag(32);
        output.WriteUInt32(Databaseport);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Managementserver.Length != 0) {
        // Adds one tag byte plus the length prefix and the UTF-8 bytes of the string.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Managementserver);
      }
      if (Databasehostname.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Databasehostname);
      }
      if (Databasename.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Databasename);
      }
      if (Databaseport != 0) {
        // ComputeUInt32Size gives the varint length, 1 to 5 bytes. A value of 65535 needs 3 bytes,
        // so this field adds 1 + 3 = 4.
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Databaseport);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TopologyResponse other) {
      // A null source leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only non-empty strings and a non-zero port overwrite. A source with Databaseport 0
      // therefore keeps this instance's port.
      if (other.Managementserver.Length != 0) {
        Managementserver = other.Managementserver;
      }
      if (other.Databasehostname.Length != 0) {
        Databasehostname = other.Databasehostname;
      }
      if (other.Databasename.Length != 0) {
        Databasename = other.Databasename;
      }
      if (other.Databaseport != 0) {
        Databaseport = other.Databaseport;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which stops the loop. A field seen twice keeps
      // its last value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // A field sent under an unexpected wire type also lands here. Field 4 sent as a fixed
            // 32-bit value has tag 37, not 32, so it is stored as unknown and Databaseport stays
            // 0.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            Managementserver = input.ReadString();
            break;
          }
          case 18: {
            Databasehostname = input.ReadString();
            break;
          }
          case 26: {
            Databasename = input.ReadString();
            break;
          }
          case 32: {
            // ReadUInt32 decodes a varint. A value wider than 32 bits in the stream is cut down to
            // its low 32 bits.
            Databaseport = input.ReadUInt32();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
