/*
 * Describes one debris channel as a Protocol Buffers message: an Id, an int Enabled and eight
 * nested settings messages of types CpClutterMap, CpClutterCombine, CpDynamicThresholding,
 * CpScanToScanIntegration, CpAreaBlanking, CpPlotExtraction, CpPlotMerging and CpMhtTracker.
 * CpdebrischannelReflection builds the schema from embedded bytes plus those types' schemas, and
 * CpDebrisChannel takes its descriptor from there. Unlike the scalars, each nested field has
 * presence: null means absent and is skipped everywhere. A set field, even an empty one, is
 * copied, compared, written and merged by calling that nested type's own methods.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx;
#pragma warning disable 1591, 0612, 3021, 8981
/// <summary>
/// Keeps the channel schema in a static field, built once in the static constructor.
/// </summary>
public static class CpdebrischannelReflection {

  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// The eight imported descriptors are read before FromGeneratedCode runs, so those schemas exist
  /// when this one resolves its nested field types. The ten property names must follow field order,
  /// from Id through Mhttrackerconfig.
  /// </summary>
  static CpdebrischannelReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChVjcGRlYnJpc2NoYW5uZWwucHJvdG8SGVR1bmdzdGVuLlNESy5Qcm90b2J1",
          "Zi5TcHgaEmNwY2x1dHRlcm1hcC5wcm90bxoWY3BjbHV0dGVyY29tYmluZS5w",
          "cm90bxobY3BkeW5hbWljdGhyZXNob2xkaW5nLnByb3RvGhRjcGFyZWFibGFu",
          "a2luZy5wcm90bxodY3BzY2FudG9zY2FuaW50ZWdyYXRpb24ucHJvdG8aFmNw",
          "cGxvdGV4dHJhY3Rpb24ucHJvdG8aE2NwcGxvdG1lcmdpbmcucHJvdG8aEmNw",
          "bWh0dHJhY2tlci5wcm90byL9BAoPQ3BEZWJyaXNDaGFubmVsEgoKAmlkGAEg",
          "ASgJEg8KB2VuYWJsZWQYAiABKAUSQQoQY2x1dHRlcm1hcGNvbmZpZxgDIAEo",
          "CzInLlR1bmdzdGVuLlNESy5Qcm90b2J1Zi5TcHguQ3BDbHV0dGVyTWFwEkkK",
          "FGNsdXR0ZXJjb21iaW5lY29uZmlnGAQgASgLMisuVHVuZ3N0ZW4uU0RLLlBy",
          "b3RvYnVmLlNweC5DcENsdXR0ZXJDb21iaW5lEkwKEnRocmVzaG9sZGluZ2Nv",
          "bmZpZxgFIAEoCzIwLlR1bmdzdGVuLlNESy5Qcm90b2J1Zi5TcHguQ3BEeW5h",
          "bWljVGhyZXNob2xkaW5nElcKG3NjYW50b3NjYW5pbnRlZ3JhdGlvbmNvbmZp",
          "ZxgGIAEoCzIyLlR1bmdzdGVuLlNESy5Qcm90b2J1Zi5TcHguQ3BTY2FuVG9T",
          "Y2FuSW50ZWdyYXRpb24SRQoSYXJlYWJsYW5raW5nY29uZmlnGAcgASgLMiku",
          "VHVuZ3N0ZW4uU0RLLlByb3RvYnVmLlNweC5DcEFyZWFCbGFua2luZxJJChRw",
          "bG90ZXh0cmFjdGlvbmNvbmZpZxgIIAEoCzIrLlR1bmdzdGVuLlNESy5Qcm90",
          "b2J1Zi5TcHguQ3BQbG90RXh0cmFjdGlvbhJDChFwbG90bWVyZ2luZ2NvbmZp",
          "ZxgJIAEoCzIoLlR1bmdzdGVuLlNESy5Qcm90b2J1Zi5TcHguQ3BQbG90TWVy",
          "Z2luZxJBChBtaHR0cmFja2VyY29uZmlnGAogASgLMicuVHVuZ3N0ZW4uU0RL",
          "LlByb3RvYnVmLlNweC5DcE1odFRyYWNrZXJCHKoCGVR1bmdzdGVuLlNESy5Q",
          "cm90b2J1Zi5TcHhiBnByb3RvMw=="));
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { global::Pelnetor.SDK.Protobuf.Spx.CpcluttermapReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.CpcluttercombineReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.CpdynamicthresholdingReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.CpareablankingReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.CpscantoscanintegrationReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.CpplotextractionReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.CpplotmergingReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.CpmhttrackerReflection.Descriptor, },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.Spx.CpDebrisChannel), global::Pelnetor.SDK.Protobuf.Spx.CpDebrisChannel.Parser, new[]{ "Id", "Enabled", "Cluttermapconfig", "Cluttercombineconfig", "Thresholdingconfig", "Scantoscanintegrationconfig", "Areablankingconfig", "Plotextractionconfig", "Plotmergingconfig", "Mhttrackerconfig" }, null, null, null, null)
        }));
  }
}
#region Messages
public sealed partial class CpDebrisChannel : pb::IMessage<CpDebrisChannel>
{
  private static readonly pb::MessageParser<CpDebrisChannel> _parser = new pb::MessageParser<CpDebrisChannel>(() => new CpDebrisChannel());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<CpDebrisChannel> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 is the one message type this schema defines.
    get { return global::Pelnetor.SDK.Protobuf.Spx.CpdebrischannelReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CpDebrisChannel() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CpDebrisChannel(CpDebrisChannel other) : this() {
    id_ = other.id_;
    enabled_ = other.enabled_;
    cluttermapconfig_ = other.cluttermapconfig_ != null ? other.cluttermapconfig_.Clone() : null;
    cluttercombineconfig_ = other.cluttercombineconfig_ != null ? other.cluttercombineconfig_.Clone() : null;
    thresholdingconfig_ = other.thresholdingconfig_ != null ? other.thresholdingconfig_.Clone() : null;
    scantoscanintegrationconfig_ = other.scantoscanintegrationconfig_ != null ? other.scantoscanintegrationconfig_.Clone() : null;
    areablankingconfig_ = other.areablankingconfig_ != null ? other.areablankingconfig_.Clone() : null;
    plotextractionconfig_ = other.plotextractionconfig_ != null ? other.plotextractionconfig_.Clone() : null;
    plotmergingconfig_ = other.plotmergingconfig_ != null ? other.plotmergingconfig_.Clone() : null;
    mhttrackerconfig_ = other.mhttrackerconfig_ != null ? other.mhttrackerconfig_.Clone() : null;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CpDebrisChannel Clone() {
    return new CpDebrisChannel(this);
  }

  /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 1;
  /// <summary>
  /// Defaults to empty, and the setter throws on null, so Id.Length is always safe to read below.
  /// </summary>
  private string id_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Id {
    get { return id_; }
    set {
      id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "enabled" field.</summary>
  public const int EnabledFieldNumber = 2;
  /// <summary>
  /// Any int is stored; 0 counts as absent and is never written.
  /// </summary>
  private int enabled_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Enabled {
    get { return enabled_; }
    set {
      enabled_ = value;
    }
  }

  /// <summary>Field number for the "cluttermapconfig" field.</summary>
  public const int CluttermapconfigFieldNumber = 3;
  /// <summary>
  /// Null means absent. The setter accepts null, so assigning null clears the field. The assigned
  /// object is stored by reference, so later edits to it show through this message; the other seven
  /// nested fields behave the same way.
  /// </summary>
  private global::Pelnetor.SDK.Protobuf.Spx.CpClutterMap cluttermapconfig_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Pelnetor.SDK.Protobuf.Spx.CpClutterMap Cluttermapconfig {
    get { return cluttermapconfig_; }
    set {
      cluttermapconfig_ = value;
    }
  }

  /// <summary>Field number for the "cluttercombineconfig" field.</summary>
  public const int CluttercombineconfigFieldNumber = 4;
  private global::Pelnetor.SDK.Protobuf.Spx.CpClutterCombine cluttercombineconfig_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Pelnetor.SDK.Protobuf.Spx.CpClutterCombine Cluttercombineconfig {
    get { return cluttercombineconfig_; }
    set {
      cluttercombineconfig_ = value;
    }
  }

  /// <summary>Field number for the "thresholdingconfig" field.</summary>
  public const int ThresholdingconfigFieldNumber = 5;
  private global::Pelnetor.SDK.Protobuf.Spx.CpDynamicThresholding thresholdingconfig_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Pelnetor.SDK.Protobuf.Spx.CpDynamicThresholding Thresholdingconfig {
    get { return thresholdingconfig_; }
    set {
      thresholdingconfig_ = value;
    }
  }

  /// <summary>Field number for the "scantoscanintegrationconfig" field.</summary>
  public const int ScantoscanintegrationconfigFieldNumber = 6;
  private global::Pelnetor.SDK.Protobuf.Spx.CpScanToScanIntegration scantoscanintegrationconfig_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Pelnetor.SDK.Protobuf.Spx.CpScanToScanIntegration Scantoscanintegrationconfig {
    get { return scantoscanintegrationconfig_; }
    set {
      scantoscanintegrationconfig_ = value;
    }
  }

  /// <summary>Field number for the "areablankingconfig" field.</summary>
  public const int AreablankingconfigFieldNumber = 7;
  private global::Pelnetor.SDK.Protobuf.Spx.CpAreaBlanking areablankingconfig_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Pelnetor.SDK.Protobuf.Spx.CpAreaBlanking Areablankingconfig {
    get { return areablankingconfig_; }
    set {
      areablankingconfig_ = value;
    }
  }

  /// <summary>Field number for the "plotextractionconfig" field.</summary>
  public const int PlotextractionconfigFieldNumber = 8;
  private global::Pelnetor.SDK.Protobuf.Spx.CpPlotExtraction plotextractionconfig_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Pelnetor.SDK.Protobuf.Spx.CpPlotExtraction Plotextractionconfig {
    get { return plotextractionconfig_; }
    set {
      plotextractionconfig_ = value;
    }
  }

  /// <summary>Field number for the "plotmergingconfig" field.</summary>
  public const int PlotmergingconfigFieldNumber = 9;
  private global::Pelnetor.SDK.Protobuf.Spx.CpPlotMerging plotmergingconfig_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Pelnetor.SDK.Protobuf.Spx.CpPlotMerging Plotmergingconfig {
    get { return plotmergingconfig_; }
    set {
      plotmergingconfig_ = value;
    }
  }

  /// <summary>Field number for the "mhttrackerconfig" field.</summary>
  public const int MhttrackerconfigFieldNumber = 10;
  private global::Pelnetor.SDK.Protobuf.Spx.CpMhtTracker mhttrackerconfig_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Pelnetor.SDK.Protobuf.Spx.CpMhtTracker Mhttrackerconfig {
    get { return mhttrackerconfig_; }
    set {
      mhttrackerconfig_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // A non-CpDebrisChannel argument becomes null through the as cast and compares unequal.
    return Equals(other as CpDebrisChannel);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(CpDebrisChannel other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Ordinal, case-sensitive string comparison.
    if (Id != other.Id) return false;
    if (Enabled != other.Enabled) return false;
    // object.Equals treats two nulls as equal and null against a set value as unequal, and
    // otherwise calls the nested message's Equals. An empty CpClutterMap therefore differs from no
    // CpClutterMap.
    if (!object.Equals(Cluttermapconfig, other.Cluttermapconfig)) return false;
    if (!object.Equals(Cluttercombineconfig, other.Cluttercombineconfig)) return false;
    if (!object.Equals(Thresholdingconfig, other.Thresholdingconfig)) return false;
    if (!object.Equals(Scantoscanintegrationconfig, other.Scantoscanintegrationconfig)) return false;
    if (!object.Equals(Areablankingconfig, other.Areablankingconfig)) return false;
    if (!object.Equals(Plotextractionconfig, other.Plotextractionconfig)) return false;
    if (!object.Equals(Plotmergingconfig, other.Plotmergingconfig)) return false;
    if (!object.Equals(Mhttrackerconfig, other.Mhttrackerconfig)) return false;
    // Unknown fields take part in equality as well.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // XORs onto a seed of 1 the hash of every field that is present, so an absent nested message
    // and an empty one usually hash differently, matching Equals.
    int hash = 1;
    if (Id.Length != 0) hash ^= Id.GetHashCode();
    if (Enabled != 0) hash ^= Enabled.GetHashCode();
    // The field check and the property read see the same reference, so the property never returns
    // null here.
    if (cluttermapconfig_ != null) hash ^= Cluttermapconfig.GetHashCode();
    if (cluttercombineconfig_ != null) hash ^= Cluttercombineconfig.GetHashCode();
    if (thresholdingconfig_ != null) hash ^= Thresholdingconfig.GetHashCode();
    if (scantoscanintegrationconfig_ != null) hash ^= Scantoscanintegrationconfig.GetHashCode();
    if (areablankingconfig_ != null) hash ^= Areablankingconfig.GetHashCode();
    if (plotextractionconfig_ != null) hash ^= Plotextractionconfig.GetHashCode();
    if (plotmergingconfig_ != null) hash ^= Plotmergingconfig.GetHashCode();
    if (mhttrackerconfig_ != null) hash ^= Mhttrackerconfig.GetHashCode();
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
    // Fields are written in ascending field number; CalculateSize must count exactly what these
    // branches emit.
    if (Id.Length != 0) {
      output.WriteRawTag(10);
      output.WriteString(Id);
    }
    if (Enabled != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Enabled);
    }
    if (cluttermapconfig_ != null) {
      // Tag 26 is field 3 with wire type 2: 24 + 2. WriteMessage writes the nested message's size
      // as a length prefix, then its fields.
      output.WriteRawTag(26);
      output.WriteMessage(Cluttermapconfig);
    }
    if (cluttercombineconfig_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(Cluttercombineconfig);
    }
    if (thresholdingconfig_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(Thresholdingconfig);
    }
    if (scantoscanintegrationconfig_ != null) {
      output.WriteRawTag(50);
      output.WriteMessage(Scantoscanintegrationconfig);
    }
    if (areablankingconfig_ != null) {
      output.WriteRawTag(58);
      output.WriteMessage(Areablankingconfig);
    }
    if (plotextractionconfig_ != null) {
      output.WriteRawTag(66);
      output.WriteMessage(Plotextractionconfig);
    }
    if (plotmergingconfig_ != null) {
      output.WriteRawTag(74);
      output.WriteMessage(Plotmergingconfig);
    }
    if (mhttrackerconfig_ != null) {
      output.WriteRawTag(82);
      // Tag 82 is field 10 with wire type 2: 80 + 2. It is still one byte because the field number
      // is below 16.
      output.WriteMessage(Mhttrackerconfig);
    }
    if (_unknownFields != null) {
      // Unknown fields go last so they pass through unchanged.
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Mirrors WriteTo. ComputeMessageSize includes the length prefix: a CpClutterMap with only
    // Active = 1 has a 2-byte body and costs 1 tag + 1 length + 2 = 4 bytes here. An empty one
    // still costs 2 bytes.
    int size = 0;
    if (Id.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
    }
    if (Enabled != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Enabled);
    }
    if (cluttermapconfig_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Cluttermapconfig);
    }
    if (cluttercombineconfig_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Cluttercombineconfig);
    }
    if (thresholdingconfig_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Thresholdingconfig);
    }
    if (scantoscanintegrationconfig_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Scantoscanintegrationconfig);
    }
    if (areablankingconfig_ != null) {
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

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(CpDebrisChannel other) {
    // A null source is ignored rather than raising an error.
    if (other == null) {
      return;
    }
    if (other.Id.Length != 0) {
      Id = other.Id;
    }
    // A non-zero source value wins, so 0 never clears Enabled.
    if (other.Enabled != 0) {
      Enabled = other.Enabled;
    }
    // Nested messages are merged field by field, not replaced. The target is created only when
    // absent, and values it already holds survive wherever the source's nested fields are zero or
    // empty.
    if (other.cluttermapconfig_ != null) {
      if (cluttermapconfig_ == null) {
        Cluttermapconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpClutterMap();
      }
      // The property returns this message's own instance, just created or already there, so the
      // merge writes into it and leaves other's object unchanged.
      Cluttermapconfig.MergeFrom(other.Cluttermapconfig);
    }
    if (other.cluttercombineconfig_ != null) {
      if (cluttercombineconfig_ == null) {
        Cluttercombineconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpClutterCombine();
      }
      Cluttercombineconfig.MergeFrom(other.Cluttercombineconfig);
    }
    if (other.thresholdingconfig_ != null) {
      if (thresholdingconfig_ == null) {
        Thresholdingconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpDynamicThresholding();
      }
      Thresholdingconfig.MergeFrom(other.Thresholdingconfig);
    }
    if (other.scantoscanintegrationconfig_ != null) {
      if (scantoscanintegrationconfig_ == null) {
        Scantoscanintegrationconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpScanToScanIntegration();
      }
      Scantoscanintegrationconfig.MergeFrom(other.Scantoscanintegrationconfig);
    }
    if (other.areablankingconfig_ != null) {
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
    // The source's unknown fields are added to this message's set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
#pragma warning disable CS0162 // Unreachable code detected
#pragma warning disable CS0219 // Variable assigned but not used
    uint tag;
    // Loops until ReadTag returns 0 at the end of the input or of an enclosing length limit.
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unmatched tags, including a known field number with an unexpected wire type, are kept
          // for WriteTo.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // If a scalar tag repeats, the last value read wins.
          Id = input.ReadString();
          break;
        }
        case 16: {
          Enabled = input.ReadInt32();
          break;
        }
        // Tag 26 is field 3 as a length-delimited message. Because an instance is created only
        // when null, a second occurrence merges into the first instead of replacing it.
        case 26: {
          if (cluttermapconfig_ == null) {
            Cluttermapconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpClutterMap();
          }
          // ReadMessage reads the length prefix and limits the nested parse to that many bytes, so
          // the inner MergeFrom stops at the end of the nested message rather than at the end of
          // the stream.
          input.ReadMessage(Cluttermapconfig);
          break;
        }
        case 34: {
          if (cluttercombineconfig_ == null) {
            Cluttercombineconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpClutterCombine();
          }
          input.ReadMessage(Cluttercombineconfig);
          break;
        }
        case 42: {
          if (thresholdingconfig_ == null) {
            Thresholdingconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpDynamicThresholding();
          }
          input.ReadMessage(Thresholdingconfig);
          break;
        }
        case 50: {
          if (scantoscanintegrationconfig_ == null) {
            Scantoscanintegrationconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpScanToScanIntegration();
          }
          input.ReadMessage(Scantoscanintegrationconfig);
          break;
        }
        case 58: {
          if (areablankingconfig_ == null) {
            Areablankingconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpAreaBlanking();
          }
          input.ReadMessage(Areablankingconfig);
          break;
        }
        case 66: {
          if (plotextractionconfig_ == null) {
            Plotextractionconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpPlotExtraction();
          }
          input.ReadMessage(Plotextractionconfig);
          break;
        }
        case 74: {
          if (plotmergingconfig_ == null) {
            Plotmergingconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpPlotMerging();
          }
          input.ReadMessage(Plotmergingconfig);
          break;
        }
        // Tag 82 is field 10; like the other nested cases, repeats merge into one CpMhtTracker.
        case 82: {
          if (mhttrackerconfig_ == null) {
            Mhttrackerconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpMhtTracker();
          }
          input.ReadMessage(Mhttrackerconfig);
          break;
        }
      }
    }
#pragma warning restore CS0162 // Unreachable code detected
#pragma warning restore CS0219 // Variable assigned but not used
  }

}
#endregion
