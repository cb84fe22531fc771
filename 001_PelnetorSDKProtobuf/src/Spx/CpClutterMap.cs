/*
 * Holds one clutter-map settings record as a Protocol Buffers message: twelve scalar int32 and
 * double settings plus a repeated list of CpAreaClutterParamsPair entries, with its descriptor
 * taken from CpcluttermapReflection. Bytes come in through MergeFrom(CodedInputStream), usually
 * via Parser. That method routes each wire tag to a property setter and keeps unmatched tags in
 * _unknownFields. WriteTo and CalculateSize walk the same fields in the same order, so the size
 * computed up front matches the bytes written. Scalars holding zero count as absent: they are not
 * written, not hashed and not copied by MergeFrom(CpClutterMap).
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx;
#pragma warning disable 1591, 0612, 3021, 8981
#region Messages
public sealed partial class CpClutterMap : pb::IMessage<CpClutterMap>
{
  /// <summary>
  /// Shared parser whose factory builds an empty instance, which the parser then fills through
  /// MergeFrom(CodedInputStream).
  /// </summary>
  private static readonly pb::MessageParser<CpClutterMap> _parser = new pb::MessageParser<CpClutterMap>(() => new CpClutterMap());
  /// <summary>
  /// Stays null until an unmatched tag is read or a merge brings in another message's unknown data;
  /// WriteTo, CalculateSize and GetHashCode test it for null before use.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<CpClutterMap> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 ties this class to the first message type in the schema held by
    // CpcluttermapReflection; reordering message types in that schema would break the link.
    get { return global::Pelnetor.SDK.Protobuf.Spx.CpcluttermapReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CpClutterMap() {
    // Partial hook: if no other part of the class gives it a body, the call is dropped by the
    // language and construction does nothing extra.
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CpClutterMap(CpClutterMap other) : this() {
    active_ = other.active_;
    usefloor_ = other.usefloor_;
    timeconstant_ = other.timeconstant_;
    timeconstantstartup_ = other.timeconstantstartup_;
    startupseconds_ = other.startupseconds_;
    holdrangemult_ = other.holdrangemult_;
    holdazimuthmult_ = other.holdazimuthmult_;
    holdshadowmult_ = other.holdshadowmult_;
    holdshadowadd_ = other.holdshadowadd_;
    slowdecay_ = other.slowdecay_;
    samplemin_ = other.samplemin_;
    samplemax_ = other.samplemax_;
    areaclutterparams_ = other.areaclutterparams_.Clone();
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CpClutterMap Clone() {
    return new CpClutterMap(this);
  }

  /// <summary>Field number for the "active" field.</summary>
  public const int ActiveFieldNumber = 1;
  /// <summary>
  /// Plain int32 with no presence flag: 0 means both unset and never written, so a reader cannot
  /// tell an explicit 0 from a missing field. The same holds for every scalar below.
  /// </summary>
  private int active_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Active {
    get { return active_; }
    set {
      active_ = value;
    }
  }

  /// <summary>Field number for the "usefloor" field.</summary>
  public const int UsefloorFieldNumber = 2;
  private int usefloor_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Usefloor {
    get { return usefloor_; }
    set {
      usefloor_ = value;
    }
  }

  /// <summary>Field number for the "timeconstant" field.</summary>
  public const int TimeconstantFieldNumber = 3;
  /// <summary>
  /// Any double is stored, NaN included. A value of -0.0 compares equal to 0D in the checks below,
  /// so it is not written and reads back as +0.0.
  /// </summary>
  private double timeconstant_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double Timeconstant {
    get { return timeconstant_; }
    set {
      timeconstant_ = value;
    }
  }

  /// <summary>Field number for the "timeconstantstartup" field.</summary>
  public const int TimeconstantstartupFieldNumber = 4;
  private double timeconstantstartup_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double Timeconstantstartup {
    get { return timeconstantstartup_; }
    set {
      timeconstantstartup_ = value;
    }
  }

  /// <summary>Field number for the "startupseconds" field.</summary>
  public const int StartupsecondsFieldNumber = 5;
  private int startupseconds_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Startupseconds {
    get { return startupseconds_; }
    set {
      startupseconds_ = value;
    }
  }

  /// <summary>Field number for the "holdrangemult" field.</summary>
  public const int HoldrangemultFieldNumber = 6;
  private double holdrangemult_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double Holdrangemult {
    get { return holdrangemult_; }
    set {
      holdrangemult_ = value;
    }
  }

  /// <summary>Field number for the "holdazimuthmult" field.</summary>
  public const int HoldazimuthmultFieldNumber = 7;
  private double holdazimuthmult_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double Holdazimuthmult {
    get { return holdazimuthmult_; }
    set {
      holdazimuthmult_ = value;
    }
  }

  /// <summary>Field number for the "holdshadowmult" field.</summary>
  public const int HoldshadowmultFieldNumber = 8;
  private double holdshadowmult_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double Holdshadowmult {
    get { return holdshadowmult_; }
    set {
      holdshadowmult_ = value;
    }
  }

  /// <summary>Field number for the "holdshadowadd" field.</summary>
  public const int HoldshadowaddFieldNumber = 9;
  private double holdshadowadd_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double Holdshadowadd {
    get { return holdshadowadd_; }
    set {
      holdshadowadd_ = value;
    }
  }

  /// <summary>Field number for the "slowdecay" field.</summary>
  public const int SlowdecayFieldNumber = 10;
  private double slowdecay_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double Slowdecay {
    get { return slowdecay_; }
    set {
      slowdecay_ = value;
    }
  }

  /// <summary>Field number for the "samplemin" field.</summary>
  public const int SampleminFieldNumber = 11;
  private int samplemin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Samplemin {
    get { return samplemin_; }
    set {
      samplemin_ = value;
    }
  }

  /// <summary>Field number for the "samplemax" field.</summary>
  public const int SamplemaxFieldNumber = 12;
  private int samplemax_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int Samplemax {
    get { return samplemax_; }
    set {
      samplemax_ = value;
    }
  }

  /// <summary>Field number for the "areaclutterparams" field.</summary>
  public const int AreaclutterparamsFieldNumber = 13;
  /// <summary>
  /// Tag 106 is field 13 shifted left three bits (104) plus wire type 2 for length-delimited data.
  /// Each list entry goes out with its own tag and length prefix and is read back with
  /// CpAreaClutterParamsPair.Parser.
  /// </summary>
  private static readonly pb::FieldCodec<global::Pelnetor.SDK.Protobuf.Spx.CpAreaClutterParamsPair> _repeated_areaclutterparams_codec
      = pb::FieldCodec.ForMessage(106, global::Pelnetor.SDK.Protobuf.Spx.CpAreaClutterParamsPair.Parser);
  /// <summary>
  /// Readonly and created with the object, so the list is never null; callers change it through the
  /// getter, which has no setter.
  /// </summary>
  private readonly pbc::RepeatedField<global::Pelnetor.SDK.Protobuf.Spx.CpAreaClutterParamsPair> areaclutterparams_ = new pbc::RepeatedField<global::Pelnetor.SDK.Protobuf.Spx.CpAreaClutterParamsPair>();
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public pbc::RepeatedField<global::Pelnetor.SDK.Protobuf.Spx.CpAreaClutterParamsPair> Areaclutterparams {
    get { return areaclutterparams_; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // Any argument that is not a CpClutterMap becomes null through the as cast and so compares
    // unequal.
    return Equals(other as CpClutterMap);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(CpClutterMap other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Active != other.Active) return false;
    if (Usefloor != other.Usefloor) return false;
    // Doubles are compared by bit pattern: two NaNs with the same bits are equal, while 0.0 and
    // -0.0 are not.
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Timeconstant, other.Timeconstant)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Timeconstantstartup, other.Timeconstantstartup)) return false;
    if (Startupseconds != other.Startupseconds) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Holdrangemult, other.Holdrangemult)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Holdazimuthmult, other.Holdazimuthmult)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Holdshadowmult, other.Holdshadowmult)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Holdshadowadd, other.Holdshadowadd)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Slowdecay, other.Slowdecay)) return false;
    if (Samplemin != other.Samplemin) return false;
    if (Samplemax != other.Samplemax) return false;
    // List equality goes element by element in order, so the same pairs in a different order make
    // the messages unequal.
    if(!areaclutterparams_.Equals(other.areaclutterparams_)) return false;
    // Unknown fields count too: messages differing only in tags this schema does not know are
    // unequal.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    // XOR-combines the hash of each non-zero field onto a seed of 1, skipping zeros to match the
    // absent-when-zero rule. Because 0.0 and -0.0 are both skipped, messages differing only there
    // hash alike although Equals calls them unequal.
    int hash = 1;
    if (Active != 0) hash ^= Active.GetHashCode();
    if (Usefloor != 0) hash ^= Usefloor.GetHashCode();
    if (Timeconstant != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Timeconstant);
    if (Timeconstantstartup != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Timeconstantstartup);
    if (Startupseconds != 0) hash ^= Startupseconds.GetHashCode();
    if (Holdrangemult != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Holdrangemult);
    if (Holdazimuthmult != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Holdazimuthmult);
    if (Holdshadowmult != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Holdshadowmult);
    if (Holdshadowadd != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Holdshadowadd);
    if (Slowdecay != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Slowdecay);
    if (Samplemin != 0) hash ^= Samplemin.GetHashCode();
    if (Samplemax != 0) hash ^= Samplemax.GetHashCode();
    // The list is always present, so it is hashed even when empty.
    hash ^= areaclutterparams_.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Gives JSON text for logging and debugging, not a wire format.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    // Tag 8 is field 1 with wire type 0 (varint), since 1 << 3 = 8. Fields go out in ascending
    // field number, and CalculateSize must count exactly what these branches write.
    if (Active != 0) {
      output.WriteRawTag(8);
      output.WriteInt32(Active);
    }
    if (Usefloor != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Usefloor);
    }
    if (Timeconstant != 0D) {
      // Tag 25 is field 3 with wire type 1 (fixed 64-bit): 3 << 3 = 24, plus 1. The double follows
      // as eight little-endian bytes.
      output.WriteRawTag(25);
      output.WriteDouble(Timeconstant);
    }
    if (Timeconstantstartup != 0D) {
      output.WriteRawTag(33);
      output.WriteDouble(Timeconstantstartup);
    }
    if (Startupseconds != 0) {
      // Tag 40 is field 5 as a varint (5 << 3); the later int32 tags 88 and 96 follow the same
      // rule for fields 11 and 12.
      output.WriteRawTag(40);
      output.WriteInt32(Startupseconds);
    }
    if (Holdrangemult != 0D) {
      output.WriteRawTag(49);
      output.WriteDouble(Holdrangemult);
    }
    if (Holdazimuthmult != 0D) {
      output.WriteRawTag(57);
      output.WriteDouble(Holdazimuthmult);
    }
    if (Holdshadowmult != 0D) {
      output.WriteRawTag(65);
      output.WriteDouble(Holdshadowmult);
    }
    if (Holdshadowadd != 0D) {
      output.WriteRawTag(73);
      output.WriteDouble(Holdshadowadd);
    }
    if (Slowdecay != 0D) {
      output.WriteRawTag(81);
      output.WriteDouble(Slowdecay);
    }
    if (Samplemin != 0) {
      output.WriteRawTag(88);
      output.WriteInt32(Samplemin);
    }
    if (Samplemax != 0) {
      output.WriteRawTag(96);
      output.WriteInt32(Samplemax);
    }
    // Writes nothing for an empty list; otherwise each entry gets tag 106 and a length prefix.
    areaclutterparams_.WriteTo(output, _repeated_areaclutterparams_codec);
    if (_unknownFields != null) {
      // Unknown fields are written after the known ones, so data carrying fields outside this
      // schema passes through unchanged.
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Each present field costs one tag byte, since every field number here is 15 or below, plus
    // its value. For example Active = 1 and Timeconstant = 2.5 give (1 + 1) + (1 + 8) = 11 bytes.
    // A negative int32 takes 10 value bytes because the varint sign-extends it to 64 bits.
    int size = 0;
    if (Active != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Active);
    }
    if (Usefloor != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Usefloor);
    }
    if (Timeconstant != 0D) {
      size += 1 + 8;
    }
    if (Timeconstantstartup != 0D) {
      size += 1 + 8;
    }
    if (Startupseconds != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Startupseconds);
    }
    if (Holdrangemult != 0D) {
      size += 1 + 8;
    }
    if (Holdazimuthmult != 0D) {
      size += 1 + 8;
    }
    if (Holdshadowmult != 0D) {
      size += 1 + 8;
    }
    if (Holdshadowadd != 0D) {
      size += 1 + 8;
    }
    if (Slowdecay != 0D) {
      size += 1 + 8;
    }
    if (Samplemin != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Samplemin);
    }
    if (Samplemax != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Samplemax);
    }
    // Adds tag, length prefix and body size for every list entry.
    size += areaclutterparams_.CalculateSize(_repeated_areaclutterparams_codec);
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(CpClutterMap other) {
    // A null source is ignored rather than raising an error.
    if (other == null) {
      return;
    }
    // Only non-zero source values overwrite, so a merge can set a field but never reset one to 0.
    if (other.Active != 0) {
      Active = other.Active;
    }
    if (other.Usefloor != 0) {
      Usefloor = other.Usefloor;
    }
    if (other.Timeconstant != 0D) {
      Timeconstant = other.Timeconstant;
    }
    if (other.Timeconstantstartup != 0D) {
      Timeconstantstartup = other.Timeconstantstartup;
    }
    if (other.Startupseconds != 0) {
      Startupseconds = other.Startupseconds;
    }
    if (other.Holdrangemult != 0D) {
      Holdrangemult = other.Holdrangemult;
    }
    if (other.Holdazimuthmult != 0D) {
      Holdazimuthmult = other.Holdazimuthmult;
    }
    if (other.Holdshadowmult != 0D) {
      Holdshadowmult = other.Holdshadowmult;
    }
    if (other.Holdshadowadd != 0D) {
      Holdshadowadd = other.Holdshadowadd;
    }
    if (other.Slowdecay != 0D) {
      Slowdecay = other.Slowdecay;
    }
    if (other.Samplemin != 0) {
      Samplemin = other.Samplemin;
    }
    if (other.Samplemax != 0) {
      Samplemax = other.Samplemax;
    }
    // Entries are appended, not replaced: merging a clone of this message into itself doubles the
    // list.
    areaclutterparams_.Add(other.areaclutterparams_);
    // The source's unknown fields are added to this message's set.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
#pragma warning disable CS0162 // Unreachable code detected
#pragma warning disable CS0219 // Variable assigned but not used
    // Reads until ReadTag returns 0, which marks the end of the input or of the enclosing
    // length-limited message.
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
        default:
          // Unlisted tags are kept, not dropped, so WriteTo can send them on. This includes a
          // known field number with an unexpected wire type, such as field 1 sent as tag 10.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        // When a scalar tag appears more than once, the last value read wins.
        case 8: {
          Active = input.ReadInt32();
          break;
        }
        case 16: {
          Usefloor = input.ReadInt32();
          break;
        }
        case 25: {
          Timeconstant = input.ReadDouble();
          break;
        }
        case 33: {
          Timeconstantstartup = input.ReadDouble();
          break;
        }
        case 40: {
          Startupseconds = input.ReadInt32();
          break;
        }
        case 49: {
          Holdrangemult = input.ReadDouble();
          break;
        }
        case 57: {
          Holdazimuthmult = input.ReadDouble();
          break;
        }
        case 65: {
          Holdshadowmult = input.ReadDouble();
          break;
        }
        case 73: {
          Holdshadowadd = input.ReadDouble();
          break;
        }
        case 81: {
          Slowdecay = input.ReadDouble();
          break;
        }
        case 88: {
          Samplemin = input.ReadInt32();
          break;
        }
        case 96: {
          Samplemax = input.ReadInt32();
          break;
        }
        case 106: {
          // Each occurrence of tag 106 parses one CpAreaClutterParamsPair and appends it, so
          // entries build up across repeated tags and across calls.
          areaclutterparams_.AddEntriesFrom(input, _repeated_areaclutterparams_codec);
          break;
        }
      }
    }
#pragma warning restore CS0162 // Unreachable code detected
#pragma warning restore CS0219 // Variable assigned but not used
  }

}
#endregion
