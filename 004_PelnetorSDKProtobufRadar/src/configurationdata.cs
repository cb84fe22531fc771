/*
 * Holds one radar configuration record as a protobuf message and converts it to and from the
 * protobuf wire format. Values come in through the property setters, through MergeFrom from
 * another instance, or through MergeFrom from a CodedInputStream. They go out through WriteTo, and
 * CalculateSize must predict its byte count exactly. Scalar and string fields left at zero or
 * empty count as absent: they are not written, not hashed, and never overwrite a value during a
 * merge. Tags the reader does not recognise are kept in _unknownFields and written back out, so a
 * round trip keeps them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Radar {

  #region Messages
  /// <summary>
  /// Sealed message type with eleven fields numbered 1 to 11: three nested messages, three strings,
  /// two floats, two int32 values and one RadarFeatureFlag enum.
  /// </summary>
  public sealed class ConfigurationData : pb::IMessage<ConfigurationData>
  {
    /// <summary>
    /// A single shared parser whose factory hands out a fresh empty instance for each parse, so
    /// parsed messages never share state.
    /// </summary>
    private static readonly pb::MessageParser<ConfigurationData> _parser = new pb::MessageParser<ConfigurationData>(() => new ConfigurationData());
    /// <summary>
    /// Null until the reader meets an unrecognised tag or a merge brings unknown fields in;
    /// WriteTo, CalculateSize and GetHashCode test it for null before use.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<ConfigurationData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Resolved by position: this message is the type at index 5 of that file descriptor's
      // message list.
      get { return global::Pelnetor.SDK.Protobuf.Radar.ColossusradarNewReflection.Descriptor.MessageTypes[5]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigurationData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigurationData(ConfigurationData other) : this() {
      // Nested messages are deep-copied through their own Clone, so edits to the copy do not reach
      // the source; strings are shared because they are immutable, and numeric and enum fields
      // copy by value.
      model_ = other.model_ != null ? other.model_.Clone() : null;
      macaddress_ = other.macaddress_;
      softwareversions_ = other.softwareversions_ != null ? other.softwareversions_.Clone() : null;
      nvramcontents_ = other.nvramcontents_ != null ? other.nvramcontents_.Clone() : null;
      rangeresolutionhz_ = other.rangeresolutionhz_;
      moduleserialnumber_ = other.moduleserialnumber_;
      autotunevalue_ = other.autotunevalue_;
      radaruniqueid_ = other.radaruniqueid_;
      datawidth_ = other.datawidth_;
      rangeresolutionmetres_ = other.rangeresolutionmetres_;
      radarfeatures_ = other.radarfeatures_;
      // Unknown fields are cloned too, so both instances keep their own set to write out.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ConfigurationData Clone() {
      return new ConfigurationData(this);
    }

    /// <summary>Field number for the "model" field.</summary>
    public const int ModelFieldNumber = 1;
    /// <summary>
    /// Null means the field is absent: WriteTo, CalculateSize and GetHashCode skip it, and setting
    /// the property to null clears it.
    /// </summary>
    private global::Pelnetor.SDK.Protobuf.Radar.RadarModel model_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Radar.RadarModel Model {
      get { return model_; }
      set {
        model_ = value;
      }
    }

    /// <summary>Field number for the "macaddress" field.</summary>
    public const int MacaddressFieldNumber = 2;
    /// <summary>
    /// Starts empty rather than null, and the setter rejects null through CheckNotNull, so the
    /// Length checks elsewhere never meet a null string.
    /// </summary>
    private string macaddress_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Macaddress {
      get { return macaddress_; }
      set {
        macaddress_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "softwareversions" field.</summary>
    public const int SoftwareversionsFieldNumber = 3;
    private global::Pelnetor.SDK.Protobuf.Radar.SoftwareVersions softwareversions_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Radar.SoftwareVersions Softwareversions {
      get { return softwareversions_; }
      set {
        softwareversions_ = value;
      }
    }

    /// <summary>Field number for the "nvramcontents" field.</summary>
    public const int NvramcontentsFieldNumber = 4;
    private global::Pelnetor.SDK.Protobuf.Radar.NVRamContents nvramcontents_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Radar.NVRamContents Nvramcontents {
      get { return nvramcontents_; }
      set {
        nvramcontents_ = value;
      }
    }

    /// <summary>Field number for the "rangeresolutionhz" field.</summary>
    public const int RangeresolutionhzFieldNumber = 5;
    /// <summary>
    /// A value of 0F counts as unset. Because -0F == 0F in C#, a negative zero is never written
    /// either, though Equals tells the two apart bitwise.
    /// </summary>
    private float rangeresolutionhz_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Rangeresolutionhz {
      get { return rangeresolutionhz_; }
      set {
        rangeresolutionhz_ = value;
      }
    }

    /// <summary>Field number for the "moduleserialnumber" field.</summary>
    public const int ModuleserialnumberFieldNumber = 6;
    private string moduleserialnumber_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Moduleserialnumber {
      get { return moduleserialnumber_; }
      set {
        moduleserialnumber_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "autotunevalue" field.</summary>
    public const int AutotunevalueFieldNumber = 7;
    private int autotunevalue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Autotunevalue {
      get { return autotunevalue_; }
      set {
        autotunevalue_ = value;
      }
    }

    /// <summary>Field number for the "radaruniqueid" field.</summary>
    public const int RadaruniqueidFieldNumber = 8;
    private string radaruniqueid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Radaruniqueid {
      get { return radaruniqueid_; }
      set {
        radaruniqueid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "datawidth" field.</summary>
    public const int DatawidthFieldNumber = 9;
    private int datawidth_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Datawidth {
      get { return datawidth_; }
      set {
        datawidth_ = value;
      }
    }

    /// <summary>Field number for the "rangeresolutionmetres" field.</summary>
    public const int RangeresolutionmetresFieldNumber = 10;
    private float rangeresolutionmetres_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Rangeresolutionmetres {
      get { return rangeresolutionmetres_; }
      set {
        rangeresolutionmetres_ = value;
      }
    }

    /// <summary>Field number for the "radarfeatures" field.</summary>
    public const int RadarfeaturesFieldNumber = 11;
    /// <summary>
    /// Defaults to None, which WriteTo, CalculateSize, GetHashCode and MergeFrom all treat as
    /// unset.
    /// </summary>
    private global::Pelnetor.SDK.Protobuf.Radar.RadarFeatureFlag radarfeatures_ = global::Pelnetor.SDK.Protobuf.Radar.RadarFeatureFlag.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Radar.RadarFeatureFlag Radarfeatures {
      get { return radarfeatures_; }
      set {
        radarfeatures_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // Any object that is not a ConfigurationData becomes null through the as cast, and the typed
      // overload then returns false.
      return Equals(other as ConfigurationData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(ConfigurationData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Nested messages compare by value through their own Equals; object.Equals makes two nulls
      // equal and a null against a non-null unequal.
      if (!object.Equals(Model, other.Model)) return false;
      if (Macaddress != other.Macaddress) return false;
      if (!object.Equals(Softwareversions, other.Softwareversions)) return false;
      if (!object.Equals(Nvramcontents, other.Nvramcontents)) return false;
      // Floats compare by bit pattern, so a NaN equals a NaN with the same bits, while 0F and -0F
      // are unequal even though neither is serialised.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Rangeresolutionhz, other.Rangeresolutionhz)) return false;
      if (Moduleserialnumber != other.Moduleserialnumber) return false;
      if (Autotunevalue != other.Autotunevalue) return false;
      if (Radaruniqueid != other.Radaruniqueid) return false;
      if (Datawidth != other.Datawidth) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Rangeresolutionmetres, other.Rangeresolutionmetres)) return false;
      if (Radarfeatures != other.Radarfeatures) return false;
      // Unknown fields take part as well, so two messages with the same known values but different
      // unrecognised data are unequal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Each non-default field's hash is XORed into a seed of 1. Default fields add nothing on
      // either side, which keeps the hash consistent with Equals.
      int hash = 1;
      if (model_ != null) hash ^= Model.GetHashCode();
      if (Macaddress.Length != 0) hash ^= Macaddress.GetHashCode();
      if (softwareversions_ != null) hash ^= Softwareversions.GetHashCode();
      if (nvramcontents_ != null) hash ^= Nvramcontents.GetHashCode();
      if (Rangeresolutionhz != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Rangeresolutionhz);
      if (Moduleserialnumber.Length != 0) hash ^= Moduleserialnumber.GetHashCode();
      if (Autotunevalue != 0) hash ^= Autotunevalue.GetHashCode();
      if (Radaruniqueid.Length != 0) hash ^= Radaruniqueid.GetHashCode();
      if (Datawidth != 0) hash ^= Datawidth.GetHashCode();
      if (Rangeresolutionmetres != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Rangeresolutionmetres);
      if (Radarfeatures != global::Pelnetor.SDK.Protobuf.Radar.RadarFeatureFlag.None) hash ^= Radarfeatures.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the message as JSON through the protobuf library's diagnostic formatter.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields go out in field-number order, each after a tag byte made of the field number
      // shifted left three bits plus the wire type: 10 is field 1 with wire type 2,
      // length-delimited.
      if (model_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Model);
      }
      if (Macaddress.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Macaddress);
      }
      if (softwareversions_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Softwareversions);
      }
      if (nvramcontents_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Nvramcontents);
      }
      if (Rangeresolutionhz != 0F) {
        // 45 is field 5 shifted to 40 plus wire type 5, a fixed 32-bit value, so the float always
        // takes four bytes.
        output.WriteRawTag(45);
        output.WriteFloat(Rangeresolutionhz);
      }
      if (Moduleserialnumber.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Moduleserialnumber);
      }
      if (Autotunevalue != 0) {
        // 56 is field 7 with wire type 0, a varint; a negative int32 is sign-extended and takes
        // ten bytes.
        output.WriteRawTag(56);
        output.WriteInt32(Autotunevalue);
      }
      if (Radaruniqueid.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(Radaruniqueid);
      }
      if (Datawidth != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(Datawidth);
      }
      if (Rangeresolutionmetres != 0F) {
        // 85 is field 10, shifted to 80, plus wire type 5.
        output.WriteRawTag(85);
        output.WriteFloat(Rangeresolutionmetres);
      }
      if (Radarfeatures != global::Pelnetor.SDK.Protobuf.Radar.RadarFeatureFlag.None) {
        // 88 is field 11, shifted to 88, plus wire type 0; the enum is written as its int value.
        output.WriteRawTag(88);
        output.WriteEnum((int) Radarfeatures);
      }
      if (_unknownFields != null) {
        // Unknown fields are appended after all known ones, so their original position among the
        // known fields is not kept.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must match WriteTo byte for byte. Every tag here fits in one byte because each field
      // number is at most 15, hence the leading 1 in each term.
      int size = 0;
      if (model_ != null) {
        // ComputeMessageSize counts the length prefix plus the nested message's own encoded size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Model);
      }
      if (Macaddress.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Macaddress);
      }
      if (softwareversions_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Softwareversions);
      }
      if (nvramcontents_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Nvramcontents);
      }
      if (Rangeresolutionhz != 0F) {
        // Tag byte plus four fixed bytes; for example, Rangeresolutionhz = 2.5F adds 5.
        size += 1 + 4;
      }
      if (Moduleserialnumber.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Moduleserialnumber);
      }
      if (Autotunevalue != 0) {
        // For Autotunevalue = 300 the varint takes two bytes, so this adds 3 in all.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Autotunevalue);
      }
      if (Radaruniqueid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Radaruniqueid);
      }
      if (Datawidth != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Datawidth);
      }
      if (Rangeresolutionmetres != 0F) {
        size += 1 + 4;
      }
      if (Radarfeatures != global::Pelnetor.SDK.Protobuf.Radar.RadarFeatureFlag.None) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Radarfeatures);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(ConfigurationData other) {
      // A null source is ignored rather than raising an error.
      if (other == null) {
        return;
      }
      // Nested messages merge recursively instead of being replaced, and an empty target is
      // created first when this side has none.
      if (other.model_ != null) {
        if (model_ == null) {
          Model = new global::Pelnetor.SDK.Protobuf.Radar.RadarModel();
        }
        Model.MergeFrom(other.Model);
      }
      // Scalars and strings from other overwrite only when non-default, so a merge can never reset
      // a field back to zero or empty.
      if (other.Macaddress.Length != 0) {
        Macaddress = other.Macaddress;
      }
      if (other.softwareversions_ != null) {
        if (softwareversions_ == null) {
          Softwareversions = new global::Pelnetor.SDK.Protobuf.Radar.SoftwareVersions();
        }
        Softwareversions.MergeFrom(other.Softwareversions);
      }
      if (other.nvramcontents_ != null) {
        if (nvramcontents_ == null) {
          Nvramcontents = new global::Pelnetor.SDK.Protobuf.Radar.NVRamContents();
        }
        Nvramcontents.MergeFrom(other.Nvramcontents);
      }
      if (other.Rangeresolutionhz != 0F) {
        Rangeresolutionhz = other.Rangeresolutionhz;
      }
      if (other.Moduleserialnumber.Length != 0) {
        Moduleserialnumber = other.Moduleserialnumber;
      }
      if (other.Autotunevalue != 0) {
        Autotunevalue = other.Autotunevalue;
      }
      if (other.Radaruniqueid.Length != 0) {
        Radaruniqueid = other.Radaruniqueid;
      }
      if (other.Datawidth != 0) {
        Datawidth = other.Datawidth;
      }
      if (other.Rangeresolutionmetres != 0F) {
        Rangeresolutionmetres = other.Rangeresolutionmetres;
      }
      if (other.Radarfeatures != global::Pelnetor.SDK.Protobuf.Radar.RadarFeatureFlag.None) {
        Radarfeatures = other.Radarfeatures;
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
            // Unrecognised tags are stored rather than dropped. This includes a known field number
            // arriving with a different wire type, because that makes a different tag value.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // A repeated occurrence of tag 10 merges into the existing Model instead of replacing
            // it.
            if (model_ == null) {
              Model = new global::Pelnetor.SDK.Protobuf.Radar.RadarModel();
            }
            input.ReadMessage(Model);
            break;
          }
          case 18: {
            // For scalars and strings, the last occurrence in the input wins.
            Macaddress = input.ReadString();
            break;
          }
          case 26: {
            if (softwareversions_ == null) {
              Softwareversions = new global::Pelnetor.SDK.Protobuf.Radar.SoftwareVersions();
            }
            input.ReadMessage(Softwareversions);
            break;
          }
          case 34: {
            if (nvramcontents_ == null) {
              Nvramcontents = new global::Pelnetor.SDK.Protobuf.Radar.NVRamContents();
            }
            input.ReadMessage(Nvramcontents);
            break;
          }
          case 45: {
            Rangeresolutionhz = input.ReadFloat();
            break;
          }
          case 50: {
            Moduleserialnumber = input.ReadString();
            break;
          }
          case 56: {
            Autotunevalue = input.ReadInt32();
            break;
          }
          case 66: {
            Radaruniqueid = input.ReadString();
            break;
          }
          case 72: {
            Datawidth = input.ReadInt32();
            break;
          }
          case 85: {
            Rangeresolutionmetres = input.ReadFloat();
            break;
          }
          case 88: {
            // The int is cast straight to the enum, so a number with no named member is kept as
            // that raw value.
            Radarfeatures = (global::Pelnetor.SDK.Protobuf.Radar.RadarFeatureFlag) input.ReadEnum();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
