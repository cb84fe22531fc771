/*
 * Builds the protobuf file descriptor for this schema and defines Discovery, an eight-field
 * message that can be read from and written to the protobuf wire format. The static constructor of
 * DiscoveryReflection decodes the embedded descriptor bytes once and links them to the RadarModel
 * descriptor they depend on. It also registers the RadarFeatureFlag enum and the Discovery class
 * with its parser and property names, and Discovery.Descriptor then looks its type up there by
 * index. Discovery treats zero, empty and None values as absent both on the wire and in merges.
 * Its ipclients list is emitted element by element, and unknown tags are carried through in
 * _unknownFields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Radar {

  /// <summary>Holder for reflection information generated from discovery.proto</summary>
  public static class DiscoveryReflection {
    #region Descriptor
    /// <summary>File descriptor for discovery.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Set once by the static constructor, which the runtime runs before the first access to
    /// Descriptor, so readers never see it null.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    static DiscoveryReflection() {
      // The text is base64 of the serialized schema. It is decoded here and parsed by
      // FromGeneratedCode, so it must stay in step with the Discovery class below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Cg9kaXNjb3ZlcnkucHJvdG8SG1R1bmdzdGVuLlNESy5Qcm90b2J1Zi5SYWRh",
            "choQcmFkYXJtb2RlbC5wcm90byKiAgoJRGlzY292ZXJ5EjYKBW1vZGVsGAEg",
            "ASgLMicuVHVuZ3N0ZW4uU0RLLlByb3RvYnVmLlJhZGFyLlJhZGFyTW9kZWwS",
            "GQoRbWF4Y2xpZW50c2FsbG93ZWQYAiABKAUSEQoJaXBjbGllbnRzGAMgAygJ",
            "EkQKDXJhZGFyZmVhdHVyZXMYBCABKA4yLS5UdW5nc3Rlbi5TREsuUHJvdG9i",
            "dWYuUmFkYXIuUmFkYXJGZWF0dXJlRmxhZxITCgtTdGFyaW5nTW9kZRgFIAEo",
            "BRIaChJUcmFuc21pdHRlckVuYWJsZWQYBiABKAUSHQoVUmFuZ2VSZXNvbHV0",
            "aW9uTWV0cmVzGAcgASgCEhkKEU9uQm9hcmRNYWNBZGRyZXNzGAggASgJKlAK",
            "EFJhZGFyRmVhdHVyZUZsYWcSCAoETk9ORRAAEgwKCEFVVE9UVU5FEAESJAog",
            "U0VDT05EQVJZUFJPQ0VTU1VOR01PRFVMRVBSRVNFTlQQAkIeqgIbVHVuZ3N0",
            "ZW4uU0RLLlByb3RvYnVmLlJhZGFyYgZwcm90bzM="));
      // The dependency array lists the RadarModel descriptor because field 1 refers to that type.
      // The property-name array gives the C# property for each field in declaration order, and the
      // trailing nulls mean Discovery declares no oneofs or nested types.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Pelnetor.SDK.Protobuf.Radar.RadarmodelReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Pelnetor.SDK.Protobuf.Radar.RadarFeatureFlag), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.Radar.Discovery), global::Pelnetor.SDK.Protobuf.Radar.Discovery.Parser, new[]{ "Model", "Maxclientsallowed", "Ipclients", "Radarfeatures", "StaringMode", "TransmitterEnabled", "RangeResolutionMetres", "OnBoardMacAddress" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// Eight fields numbered 1 to 8: one nested RadarModel, one repeated string list, one enum, three
  /// int32 values, one float and one string.
  /// </summary>
  public sealed class Discovery : pb::IMessage<Discovery>
  {
    private static readonly pb::MessageParser<Discovery> _parser = new pb::MessageParser<Discovery>(() => new Discovery());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Discovery> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0: Discovery is the first message type in the descriptor built above.
      get { return global::Pelnetor.SDK.Protobuf.Radar.DiscoveryReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Discovery() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Discovery(Discovery other) : this() {
      // The nested model is deep-cloned and the list gets its own copy through
      // RepeatedField.Clone; the strings in it are shared because they are immutable.
      model_ = other.model_ != null ? other.model_.Clone() : null;
      maxclientsallowed_ = other.maxclientsallowed_;
      ipclients_ = other.ipclients_.Clone();
      radarfeatures_ = other.radarfeatures_;
      staringMode_ = other.staringMode_;
      transmitterEnabled_ = other.transmitterEnabled_;
      rangeResolutionMetres_ = other.rangeResolutionMetres_;
      onBoardMacAddress_ = other.onBoardMacAddress_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Discovery Clone() {
      return new Discovery(this);
    }

    /// <summary>Field number for the "model" field.</summary>
    public const int ModelFieldNumber = 1;
    private global::Pelnetor.SDK.Protobuf.Radar.RadarModel model_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Radar.RadarModel Model {
      get { return model_; }
      set {
        model_ = value;
      }
    }

    /// <summary>Field number for the "maxclientsallowed" field.</summary>
    public const int MaxclientsallowedFieldNumber = 2;
    private int maxclientsallowed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Maxclientsallowed {
      get { return maxclientsallowed_; }
      set {
        maxclientsallowed_ = value;
      }
    }

    /// <summary>Field number for the "ipclients" field.</summary>
    public const int IpclientsFieldNumber = 3;
    /// <summary>
    /// Codec for each list element: tag 26 is field 3 with wire type 2, and it is written before
    /// every string.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_ipclients_codec
        = pb::FieldCodec.ForString(26);
    /// <summary>
    /// Readonly with no setter, so callers add, remove or clear entries on the existing list; it is
    /// never null, so no null checks surround it.
    /// </summary>
    private readonly pbc::RepeatedField<string> ipclients_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> Ipclients {
      get { return ipclients_; }
    }

    /// <summary>Field number for the "radarfeatures" field.</summary>
    public const int RadarfeaturesFieldNumber = 4;
    private global::Pelnetor.SDK.Protobuf.Radar.RadarFeatureFlag radarfeatures_ = global::Pelnetor.SDK.Protobuf.Radar.RadarFeatureFlag.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Radar.RadarFeatureFlag Radarfeatures {
      get { return radarfeatures_; }
      set {
        radarfeatures_ = value;
      }
    }

    /// <summary>Field number for the "StaringMode" field.</summary>
    public const int StaringModeFieldNumber = 5;
    /// <summary>
    /// StaringMode and TransmitterEnabled are plain int32 values, and this class gives no value any
    /// meaning beyond treating 0 as absent.
    /// </summary>
    private int staringMode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int StaringMode {
      get { return staringMode_; }
      set {
        staringMode_ = value;
      }
    }

    /// <summary>Field number for the "TransmitterEnabled" field.</summary>
    public const int TransmitterEnabledFieldNumber = 6;
    private int transmitterEnabled_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int TransmitterEnabled {
      get { return transmitterEnabled_; }
      set {
        transmitterEnabled_ = value;
      }
    }

    /// <summary>Field number for the "RangeResolutionMetres" field.</summary>
    public const int RangeResolutionMetresFieldNumber = 7;
    private float rangeResolutionMetres_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float RangeResolutionMetres {
      get { return rangeResolutionMetres_; }
      set {
        rangeResolutionMetres_ = value;
      }
    }

    /// <summary>Field number for the "OnBoardMacAddress" field.</summary>
    public const int OnBoardMacAddressFieldNumber = 8;
    private string onBoardMacAddress_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string OnBoardMacAddress {
      get { return onBoardMacAddress_; }
      set {
        // Null is rejected here, so OnBoardMacAddress.Length is always safe to read.
        onBoardMacAddress_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as Discovery);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Discovery other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (!object.Equals(Model, other.Model)) return false;
      if (Maxclientsallowed != other.Maxclientsallowed) return false;
      // Lists are equal only when they hold the same strings in the same order.
      if(!ipclients_.Equals(other.ipclients_)) return false;
      if (Radarfeatures != other.Radarfeatures) return false;
      if (StaringMode != other.StaringMode) return false;
      if (TransmitterEnabled != other.TransmitterEnabled) return false;
      // Bitwise float comparison: NaN matches the same NaN bits, and 0F and -0F differ.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(RangeResolutionMetres, other.RangeResolutionMetres)) return false;
      if (OnBoardMacAddress != other.OnBoardMacAddress) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (model_ != null) hash ^= Model.GetHashCode();
      if (Maxclientsallowed != 0) hash ^= Maxclientsallowed.GetHashCode();
      // Unlike the scalar fields, the list hash is always mixed in, whether or not the list is
      // empty.
      hash ^= ipclients_.GetHashCode();
      if (Radarfeatures != global::Pelnetor.SDK.Protobuf.Radar.RadarFeatureFlag.None) hash ^= Radarfeatures.GetHashCode();
      if (StaringMode != 0) hash ^= StaringMode.GetHashCode();
      if (TransmitterEnabled != 0) hash ^= TransmitterEnabled.GetHashCode();
      if (RangeResolutionMetres != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(RangeResolutionMetres);
      if (OnBoardMacAddress.Length != 0) hash ^= OnBoardMacAddress.GetHashCode();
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
      if (model_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Model);
      }
      if (Maxclientsallowed != 0) {
        // 16 is field 2 with wire type 0, a varint.
        output.WriteRawTag(16);
        output.WriteInt32(Maxclientsallowed);
      }
      // Writes one tag 26 and one length-prefixed string per element, and nothing for an empty
      // list; for ["a","bc"] that is 26,1,'a' followed by 26,2,'b','c'.
      ipclients_.WriteTo(output, _repeated_ipclients_codec);
      if (Radarfeatures != global::Pelnetor.SDK.Protobuf.Radar.RadarFeatureFlag.None) {
        output.WriteRawTag(32);
        output.WriteEnum((int) Radarfeatures);
      }
      if (StaringMode != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(StaringMode);
      }
      if (TransmitterEnabled != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(TransmitterEnabled);
      }
      if (RangeResolutionMetres != 0F) {
        // 61 is field 7, shifted to 56, plus wire type 5, a fixed four-byte float.
        output.WriteRawTag(61);
        output.WriteFloat(RangeResolutionMetres);
      }
      if (OnBoardMacAddress.Length != 0) {
        // 66 is field 8, shifted to 64, plus wire type 2, length-delimited.
        output.WriteRawTag(66);
        output.WriteString(OnBoardMacAddress);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (model_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Model);
      }
      if (Maxclientsallowed != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Maxclientsallowed);
      }
      // The list sizes itself through the same codec as one tag byte plus a length-prefixed string
      // per element; for ["a","bc"] that is 3 + 4 = 7 bytes.
      size += ipclients_.CalculateSize(_repeated_ipclients_codec);
      if (Radarfeatures != global::Pelnetor.SDK.Protobuf.Radar.RadarFeatureFlag.None) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Radarfeatures);
      }
      if (StaringMode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(StaringMode);
      }
      if (TransmitterEnabled != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(TransmitterEnabled);
      }
      if (RangeResolutionMetres != 0F) {
        // Tag byte plus four bytes, so 5 whenever the float is non-zero.
        size += 1 + 4;
      }
      if (OnBoardMacAddress.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(OnBoardMacAddress);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Discovery other) {
      if (other == null) {
        return;
      }
      if (other.model_ != null) {
        if (model_ == null) {
          Model = new global::Pelnetor.SDK.Protobuf.Radar.RadarModel();
        }
        Model.MergeFrom(other.Model);
      }
      if (other.Maxclientsallowed != 0) {
        Maxclientsallowed = other.Maxclientsallowed;
      }
      // The list is appended to, not replaced, so merging the same source twice duplicates its
      // entries.
      ipclients_.Add(other.ipclients_);
      if (other.Radarfeatures != global::Pelnetor.SDK.Protobuf.Radar.RadarFeatureFlag.None) {
        Radarfeatures = other.Radarfeatures;
      }
      if (other.StaringMode != 0) {
        StaringMode = other.StaringMode;
      }
      if (other.TransmitterEnabled != 0) {
        TransmitterEnabled = other.TransmitterEnabled;
      }
      if (other.RangeResolutionMetres != 0F) {
        RangeResolutionMetres = other.RangeResolutionMetres;
      }
      if (other.OnBoardMacAddress.Length != 0) {
        OnBoardMacAddress = other.OnBoardMacAddress;
      }
      // Unknown fields from both sides are combined into this instance's set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or of the current message limit, which ends the
      // loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Unrecognised tags, including a known field number with an unexpected wire type, are
            // stored so that WriteTo emits them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            if (model_ == null) {
              Model = new global::Pelnetor.SDK.Protobuf.Radar.RadarModel();
            }
            input.ReadMessage(Model);
            break;
          }
          case 16: {
            Maxclientsallowed = input.ReadInt32();
            break;
          }
          case 26: {
            // Each tag-26 occurrence adds its string to the list, so entries build up across the
            // whole input in arrival order.
            ipclients_.AddEntriesFrom(input, _repeated_ipclients_codec);
            break;
          }
          case 32: {
            // The int is cast straight to the enum, so a number with no named member is kept as
            // that raw value.
            Radarfeatures = (global::Pelnetor.SDK.Protobuf.Radar.RadarFeatureFlag) input.ReadEnum();
            break;
          }
          case 40: {
            StaringMode = input.ReadInt32();
            break;
          }
          case 48: {
            TransmitterEnabled = input.ReadInt32();
            break;
          }
          case 61: {
            RangeResolutionMetres = input.ReadFloat();
            break;
          }
          case 66: {
            // For scalars and strings, the last occurrence in the input wins.
            OnBoardMacAddress = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
