/*
 * Builds the runtime descriptor for cpdistribution.proto and defines CpDistribution, a protobuf
 * message with three integer settings and one double gain. The static constructor of
 * CpdistributionReflection builds the file descriptor once from embedded bytes, registering one
 * enum and two message types with their property names. CpDistribution.Descriptor then reads the
 * first of those message types. Setters store plain values, WriteTo and CalculateSize emit only
 * non-zero fields in field order, and the two MergeFrom overloads take values from another
 * instance or from the wire while keeping unrecognised fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx {

  /// <summary>Holder for reflection information generated from cpdistribution.proto</summary>
  public static partial class CpdistributionReflection {

    #region Descriptor
    /// <summary>File descriptor for cpdistribution.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first use of the class, so the descriptor exists before any reflection
    /// call on these messages.
    /// </summary>
    static CpdistributionReflection() {
      // The concatenated Base64 text is the serialised descriptor; it must stay consistent with
      // the field numbers and tags hard-coded in the message classes below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChRjcGRpc3RyaWJ1dGlvbi5wcm90bxIZVHVuZ3N0ZW4uU0RLLlByb3RvYnVm",
            "LlNweCJjCg5DcERpc3RyaWJ1dGlvbhIOCgZmb3JtYXQYASABKAUSCwoDdHRs",
            "GAIgASgFEhoKEnByb2Nlc3NlZGx1dGFjdGl2ZRgDIAEoBRIYChBwcm9jZXNz",
            "ZWRsdXRnYWluGAQgASgBIpABChRDcERpc3RyaWJ1dGlvblVwZGF0ZRIRCglj",
            "aGFubmVsaWQYASABKAkSDwoHZW5hYmxlZBgCIAEoBRIPCgdhZGRyZXNzGAMg",
            "ASgJEgwKBHBvcnQYBCABKAUSNQoGc291cmNlGAUgASgOMiUuVHVuZ3N0ZW4u",
            "U0RLLlByb3RvYnVmLlNweC5EaXN0U291cmNlKncKCkRpc3RTb3VyY2USEQoN",
            "UElNX1BST0NFU1NFRBAAEgsKB1BJTV9SQVcQARITCg9QSU1fQ0xVVFRFUl9N",
            "QVAQAhIVChFQSU1fQ0xVVFRFUl9GTE9PUhADEh0KGVBJTV9TSVRVQVRJT05B",
            "TF9BV0FSRU5FU1MQBEIcqgIZVHVuZ3N0ZW4uU0RLLlByb3RvYnVmLlNweGIG",
            "cHJvdG8z"));
      // The empty array means this descriptor depends on no other proto files; each property-name
      // array lists C# properties in the descriptor's field order, and the order of the message
      // entries sets the MessageTypes indexes used by the Descriptor getters.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Pelnetor.SDK.Protobuf.Spx.DistSource), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.Spx.CpDistribution), global::Pelnetor.SDK.Protobuf.Spx.CpDistribution.Parser, new[]{ "Format", "Ttl", "Processedlutactive", "Processedlutgain" }, null, null, null, null),
            new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.Spx.CpDistributionUpdate), global::Pelnetor.SDK.Protobuf.Spx.CpDistributionUpdate.Parser, new[]{ "Channelid", "Enabled", "Address", "Port", "Source" }, null, null, null, null)
          }));
    }
    #endregion
  }
  #region Messages
  /// <summary>
  /// This message is a mirror of the ClutterMapDistribution message in
  /// ClutterProcessing.proto. Our custom tool used to make the human readable
  /// YAML setup file is unable to resolve dependencies between different
  /// protocol files. Thus, the message is created here again.
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public sealed partial class CpDistribution : pb::IMessage<CpDistribution> {
    /// <summary>
    /// Single shared parser; its factory returns an empty instance that parsing then fills through
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<CpDistribution> _parser = new pb::MessageParser<CpDistribution>(() => new CpDistribution());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CpDistribution> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Pelnetor.SDK.Protobuf.Spx.CpdistributionReflection.Descriptor.MessageTypes[0]; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CpDistribution() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CpDistribution(CpDistribution other) : this() {
      // All four fields are value types, so copying them suffices; only the unknown fields need a
      // separate clone.
      format_ = other.format_;
      ttl_ = other.ttl_;
      processedlutactive_ = other.processedlutactive_;
      processedlutgain_ = other.processedlutgain_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CpDistribution Clone() {
      return new CpDistribution(this);
    }

    /// <summary>Field number for the "format" field.</summary>
    public const int FormatFieldNumber = 1;
    /// <summary>
    /// Kept as a raw int; any value is accepted, and 0 counts as unset for WriteTo, CalculateSize,
    /// GetHashCode and MergeFrom.
    /// </summary>
    private int format_;
    /// <summary>
    /// ClutterMapFormat::CAT62
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Format {
      get { return format_; }
      set {
        format_ = value;
      }
    }

    /// <summary>Field number for the "ttl" field.</summary>
    public const int TtlFieldNumber = 2;
    /// <summary>
    /// Like the other int fields, a negative value is accepted and costs a 10-byte varint on the
    /// wire.
    /// </summary>
    private int ttl_;
    /// <summary>
    /// Distribution "time to live" (TTL) value in the udp header.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Ttl {
      get { return ttl_; }
      set {
        ttl_ = value;
      }
    }

    /// <summary>Field number for the "processedlutactive" field.</summary>
    public const int ProcessedlutactiveFieldNumber = 3;
    private int processedlutactive_;
    /// <summary>
    /// Enable(1), disable (0) datapacket true clutter averaging
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Processedlutactive {
      get { return processedlutactive_; }
      set {
        processedlutactive_ = value;
      }
    }

    /// <summary>Field number for the "processedlutgain" field.</summary>
    public const int ProcessedlutgainFieldNumber = 4;
    /// <summary>
    /// Zero is the unset default; any other value, NaN included, is written, hashed and merged.
    /// </summary>
    private double processedlutgain_;
    /// <summary>
    /// New sample weight when adding new samples to the clutter average
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Processedlutgain {
      get { return processedlutgain_; }
      set {
        processedlutgain_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CpDistribution);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CpDistribution other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Format != other.Format) return false;
      if (Ttl != other.Ttl) return false;
      if (Processedlutactive != other.Processedlutactive) return false;
      // Compares doubles by bit pattern, so two NaN gains count as equal, unlike with the ==
      // operator.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Processedlutgain, other.Processedlutgain)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Format != 0) hash ^= Format.GetHashCode();
      if (Ttl != 0) hash ^= Ttl.GetHashCode();
      if (Processedlutactive != 0) hash ^= Processedlutactive.GetHashCode();
      // Uses the same bitwise comparer's hash, so gains that are equal by bits also hash alike.
      if (Processedlutgain != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Processedlutgain);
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
      if (Format != 0) {
        // Tags are field number times 8 plus wire type: 8, 16 and 24 are fields 1 to 3 as varints,
        // and 33 is field 4 as a fixed 64-bit value.
        output.WriteRawTag(8);
        output.WriteInt32(Format);
      }
      if (Ttl != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Ttl);
      }
      if (Processedlutactive != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Processedlutactive);
      }
      if (Processedlutgain != 0D) {
        output.WriteRawTag(33);
        output.WriteDouble(Processedlutgain);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Format != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Format);
      }
      if (Ttl != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Ttl);
      }
      if (Processedlutactive != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Processedlutactive);
      }
      if (Processedlutgain != 0D) {
        // A double always takes 8 fixed bytes plus its one-byte tag, so a set gain adds 9 whatever
        // its value. Example: Format 1 (1+1), Ttl 64 (1+1) and any non-zero gain total 2 + 2 + 9 =
        // 13 bytes.
        size += 1 + 8;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CpDistribution other) {
      // A null source is ignored.
      if (other == null) {
        return;
      }
      // Only non-zero values overwrite, so a merge cannot clear a field back to 0.
      if (other.Format != 0) {
        Format = other.Format;
      }
      if (other.Ttl != 0) {
        Ttl = other.Ttl;
      }
      if (other.Processedlutactive != 0) {
        Processedlutactive = other.Processedlutactive;
      }
      if (other.Processedlutgain != 0D) {
        Processedlutgain = other.Processedlutgain;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // Loops until ReadTag returns 0 at the end of input; a repeated tag overwrites the earlier
      // value, and tags with no case fall to the default branch and are kept.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Format = input.ReadInt32();
            break;
          }
          case 16: {
            Ttl = input.ReadInt32();
            break;
          }
          case 24: {
            Processedlutactive = input.ReadInt32();
            break;
          }
          case 33: {
            Processedlutgain = input.ReadDouble();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
