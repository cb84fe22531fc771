/*
 * Defines a protobuf message that bundles two strings and an int32 with four optional sub-messages
 * of other configuration types. It also defines the reflection class that builds this message's
 * descriptor on top of the four descriptors it imports. A sub-message field is absent when it is
 * null: WriteTo and CalculateSize skip it and Clone copies the null. When a sub-message is
 * present, Clone deep-copies it, and both MergeFrom overloads create an empty sub-message if
 * needed and merge into it rather than replacing it. Scalar fields follow proto3 defaults, and
 * unknown tags are kept and written back.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx;

public static class CpchannelReflection {

  #region Descriptor
  private static pbr::FileDescriptor descriptor;
  /// <summary>
  /// Built once by the static constructor below; Descriptor and every CpChannel descriptor lookup
  /// read through it.
  /// </summary>
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }

  static CpchannelReflection() {
    // The serialised descriptor is split across string literals and joined before Base64 decoding.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "Cg9jcGNoYW5uZWwucHJvdG8SGVR1bmdzdGVuLlNESy5Qcm90b2J1Zi5TcHga",
          "FGNwYXJlYWJsYW5raW5nLnByb3RvGhZjcHBsb3RleHRyYWN0aW9uLnByb3Rv",
          "GhNjcHBsb3RtZXJnaW5nLnByb3RvGhJjcG1odHRyYWNrZXIucHJvdG8i0AIK",
          "CUNwQ2hhbm5lbBIKCgJpZBgBIAEoCRIMCgRuYW1lGAIgASgJEg8KB2VuYWJs",
          "ZWQYAyABKAUSRQoSYXJlYWJsYW5raW5nY29uZmlnGAQgASgLMikuVHVuZ3N0",
          "ZW4uU0RLLlByb3RvYnVmLlNweC5DcEFyZWFCbGFua2luZxJJChRwbG90ZXh0",
          "cmFjdGlvbmNvbmZpZxgFIAEoCzIrLlR1bmdzdGVuLlNESy5Qcm90b2J1Zi5T",
          "cHguQ3BQbG90RXh0cmFjdGlvbhJDChFwbG90bWVyZ2luZ2NvbmZpZxgGIAEo",
          "CzIoLlR1bmdzdGVuLlNESy5Qcm90b2J1Zi5TcHguQ3BQbG90TWVyZ2luZxJB",
          "ChBtaHR0cmFja2VyY29uZmlnGAcgASgLMicuVHVuZ3N0ZW4uU0RLLlByb3Rv",
          "YnVmLlNweC5DcE1odFRyYWNrZXJCHKoCGVR1bmdzdGVuLlNESy5Qcm90b2J1",
          "Zi5TcHhiBnByb3RvMw=="));
    // Reading the four dependency descriptors first runs their reflection classes' static
    // constructors. FromGeneratedCode needs those descriptors to resolve the sub-message field
    // types. The outer info lists no file-level enums or extensions and one message, whose four
    // nulls declare no oneofs, nested enums, extensions or nested types.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::Pelnetor.SDK.Protobuf.Spx.CpareablankingReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.CpplotextractionReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.CpplotmergingReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.CpmhttrackerReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.Spx.CpChannel), global::Pelnetor.SDK.Protobuf.Spx.CpChannel.Parser, new[]{ "Id", "Name", "Enabled", "Areablankingconfig", "Plotextractionconfig", "Plotmergingconfig", "Mhttrackerconfig" }, null, null, null, null)
        }));
  }
  #endregion

}
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed partial class CpChannel : pb::IMessage<CpChannel>
{
  /// <summary>
  /// A shared parser whose factory gives each parse a fresh instance with empty strings, zero
  /// Enabled and all four sub-messages null.
  /// </summary>
  private static readonly pb::MessageParser<CpChannel> _parser = new pb::MessageParser<CpChannel>(() => new CpChannel());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<CpChannel> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 is the only message type registered by the reflection class.
    get { return global::Pelnetor.SDK.Protobuf.Spx.CpchannelReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CpChannel() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CpChannel(CpChannel other) : this() {
    id_ = other.id_;
    name_ = other.name_;
    enabled_ = other.enabled_;
    // Clone gives the copy its own sub-messages, so editing a nested config in the copy leaves the
    // original untouched. A null field stays null.
    areablankingconfig_ = other.areablankingconfig_ != null ? other.areablankingconfig_.Clone() : null;
    plotextractionconfig_ = other.plotextractionconfig_ != null ? other.plotextractionconfig_.Clone() : null;
    plotmergingconfig_ = other.plotmergingconfig_ != null ? other.plotmergingconfig_.Clone() : null;
    mhttrackerconfig_ = other.mhttrackerconfig_ != null ? other.mhttrackerconfig_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CpChannel Clone() {
    return new CpChannel(this);
  }

  /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 1;
  private string id_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Id {
    get { return id_; }
    set {
      // A null value throws; the empty string is the unset value and is not serialised.
      id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 2;
  private string name_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Name {
    get { return name_; }
    set {
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "enabled" field.</summary>
  public const int EnabledFieldNumber = 3;
  private int enabled_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Enabled {
    get { return enabled_; }
    set {
      // Any int32 is accepted; only a nonzero value is written or merged.
      enabled_ = value;
    }
  }

  /// <summary>Field number for the "areablankingconfig" field.</summary>
  public const int AreablankingconfigFieldNumber = 4;
  private global::Pelnetor.SDK.Protobuf.Spx.CpAreaBlanking areablankingconfig_;
  /// <summary>
  /// Area blanking configuration
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Pelnetor.SDK.Protobuf.Spx.CpAreaBlanking Areablankingconfig {
    get { return areablankingconfig_; }
    set {
      // No null check is made, because null marks the sub-message as absent. A null field writes
      // no bytes, while an empty instance writes tag 34 and length 0, for 2 bytes. Equals also
      // treats null and an empty instance as different.
      areablankingconfig_ = value;
    }
  }

  /// <summary>Field number for the "plotextractionconfig" field.</summary>
  public const int PlotextractionconfigFieldNumber = 5;
  private global::Pelnetor.SDK.Protobuf.Spx.CpPlotExtraction plotextractionconfig_;
  /// <summary>
  /// Plot Extraction configuration
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Pelnetor.SDK.Protobuf.Spx.CpPlotExtraction Plotextractionconfig {
    get { return plotextractionconfig_; }
    set {
      plotextractionconfig_ = value;
    }
  }

  /// <summary>Field number for the "plotmergingconfig" field.</summary>
  public const int PlotmergingconfigFieldNumber = 6;
  private global::Pelnetor.SDK.Protobuf.Spx.CpPlotMerging plotmergingconfig_;
  /// <summary>
  /// Plot Merging configuration
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Pelnetor.SDK.Protobuf.Spx.CpPlotMerging Plotmergingconfig {
    get { return plotmergingconfig_; }
    set {
      plotmergingconfig_ = value;
    }
  }

  /// <summary>Field number for the "mhttrackerconfig" field.</summary>
  public const int MhttrackerconfigFieldNumber = 7;
  private global::Pelnetor.SDK.Protobuf.Spx.CpMhtTracker mhttrackerconfig_;
  /// <summary>
  /// Tracking configuration
  /// </summary>
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public global::Pelnetor.SDK.Protobuf.Spx.CpMhtTracker Mhttrackerconfig {
    get { return mhttrackerconfig_; }
    set {
      mhttrackerconfig_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as CpChannel);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(CpChannel other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Id != other.Id) return false;
    if (Name != other.Name) return false;
    if (Enabled != other.Enabled) return false;
    // object.Equals is null-safe and otherwise calls the sub-message's own Equals, so nested
    // configs compare by content, not by reference.
    if (!object.Equals(Areablankingconfig, other.Areablankingconfig)) return false;
    if (!object.Equals(Plotextractionconfig, other.Plotextractionconfig)) return false;
    if (!object.Equals(Plotmergingconfig, other.Plotmergingconfig)) return false;
    if (!object.Equals(Mhttrackerconfig, other.Mhttrackerconfig)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    // Each non-default field is XORed into a hash that starts at 1. Sub-messages contribute their
    // own content hash, so equal channels hash alike.
    int hash = 1;
    if (Id.Length != 0) hash ^= Id.GetHashCode();
    if (Name.Length != 0) hash ^= Name.GetHashCode();
    if (Enabled != 0) hash ^= Enabled.GetHashCode();
    if (areablankingconfig_ != null) hash ^= Areablankingconfig.GetHashCode();
    if (plotextractionconfig_ != null) hash ^= Plotextractionconfig.GetHashCode();
    if (plotmergingconfig_ != null) hash ^= Plotmergingconfig.GetHashCode();
    if (mhttrackerconfig_ != null) hash ^= Mhttrackerconfig.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override string ToString() {
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Id.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Id);
    }
    if (Name.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Name);
    }
    if (Enabled != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Enabled);
    }
    if (areablankingconfig_ != null) {
      // Tags 34, 42, 50 and 58 are (n << 3) | 2 for fields 4 to 7, the length-delimited type.
      // WriteMessage writes the sub-message's size and then its bytes.
      output.WriteRawTag(34);
      output.WriteMessage(Areablankingconfig);
    }
    if (plotextractionconfig_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(Plotextractionconfig);
    }
    if (plotmergingconfig_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(Plotmergingconfig);
    }
    if (mhttrackerconfig_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(Mhttrackerconfig);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Id.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
    }
    if (Name.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (Enabled != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Enabled);
    }
    if (areablankingconfig_ != null) {
      // ComputeMessageSize is the length-prefix varint plus the sub-message's CalculateSize. An
      // empty but non-null sub-message still costs 1 + 1 + 0 = 2 bytes.
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Areablankingconfig);
    }
    if (plotextractionconfig_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Plotextractionconfig);
    }
    if (plotmergingconfig_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Plotmergingconfig);
    }
    if (mhttrackerconfig_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Mhttrackerconfig);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(CpChannel other) {
    if (other == null) {
      return;
    }
    if (other.Id.Length != 0) {
      Id = other.Id;
    }
    if (other.Name.Length != 0) {
      Name = other.Name;
    }
    if (other.Enabled != 0) {
      Enabled = other.Enabled;
    }
    if (other.areablankingconfig_ != null) {
      // A target is created only when this message lacks one, and then the fields are merged.
      // Non-default values in other's sub-message therefore win, while this message's other values
      // stay.
      if (areablankingconfig_ == null) {
        Areablankingconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpAreaBlanking();
      }
      Areablankingconfig.MergeFrom(other.Areablankingconfig);
    }
    if (other.plotextractionconfig_ != null) {
      if (plotextractionconfig_ == null) {
        Plotextractionconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpPlotExtraction();
      }
      Plotextractionconfig.MergeFrom(other.Plotextractionconfig);
    }
    if (other.plotmergingconfig_ != null) {
      if (plotmergingconfig_ == null) {
        Plotmergingconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpPlotMerging();
      }
      Plotmergingconfig.MergeFrom(other.Plotmergingconfig);
    }
    if (other.mhttrackerconfig_ != null) {
      if (mhttrackerconfig_ == null) {
        Mhttrackerconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpMhtTracker();
      }
      Mhttrackerconfig.MergeFrom(other.Mhttrackerconfig);
    }
    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // The loop ends when ReadTag returns 0 at the end of input. A repeated scalar tag keeps the
    // last value read.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unmatched tags are stored and written back after the known fields. This includes a
          // known field number sent with another wire type.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          Id = input.ReadString();
          break;
        }
        case 18: {
          Name = input.ReadString();
          break;
        }
        case 24: {
          Enabled = input.ReadInt32();
          break;
        }
        case 34: {
          // A repeated tag 34 merges into the sub-message already read instead of replacing it, so
          // values from both occurrences combine field by field.
          if (areablankingconfig_ == null) {
            Areablankingconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpAreaBlanking();
          }
          // ReadMessage reads the length prefix and parses the sub-message within that many bytes
          // before returning to this loop.
          input.ReadMessage(Areablankingconfig);
          break;
        }
        case 42: {
          if (plotextractionconfig_ == null) {
            Plotextractionconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpPlotExtraction();
          }
          input.ReadMessage(Plotextractionconfig);
          break;
        }
        case 50: {
          if (plotmergingconfig_ == null) {
            Plotmergingconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpPlotMerging();
          }
          input.ReadMessage(Plotmergingconfig);
          break;
        }
        case 58: {
          if (mhttrackerconfig_ == null) {
            Mhttrackerconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpMhtTracker();
          }
          input.ReadMessage(Mhttrackerconfig);
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
