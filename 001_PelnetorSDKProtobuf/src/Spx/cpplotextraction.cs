/*
 * Holds thirteen numeric settings as one protobuf message: int32 and double fields numbered 1 to
 * 13. It converts them to and from the binary wire format. WriteTo and CalculateSize apply the
 * same per-field rule, skipping any field equal to zero, so the reported size matches the bytes
 * written. MergeFrom(CodedInputStream) reads tags until input ends, assigns the fields it knows
 * and keeps every other tag in _unknownFields. WriteTo emits those last, so unrecognised data
 * survives a read-then-write round trip. Equals, GetHashCode and the copy constructor cover the
 * same thirteen fields plus that unknown set.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx {

  /// <summary>
  /// All state lives in the thirteen backing fields and _unknownFields, with no presence flags. A
  /// field set to zero therefore cannot be told apart from one never set.
  /// </summary>
  public sealed class CpPlotExtraction : pb::IMessage<CpPlotExtraction>
      , pb::IDeepCloneable<CpPlotExtraction>
  { 
    /// <summary>
    /// One shared parser; its factory lambda builds a fresh instance through the parameterless
    /// constructor for each parse, and parsed data is then merged into that instance.
    /// </summary>
    private static readonly pb::MessageParser<CpPlotExtraction> _parser = new pb::MessageParser<CpPlotExtraction>(() => new CpPlotExtraction());
    /// <summary>
    /// Starts null and collects tags that match no case in MergeFrom. WriteTo, CalculateSize,
    /// Equals and GetHashCode all include it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CpPlotExtraction> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Takes the first message type in the descriptor held by CpplotextractionReflection; if
      // another message were declared ahead of this one there, this would return that message's
      // descriptor instead.
      get { return global::Pelnetor.SDK.Protobuf.Spx.CpplotextractionReflection.Descriptor.MessageTypes[0]; }
    }
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CpPlotExtraction() {
    }

    /// <summary>
    /// Copies all thirteen scalar fields by value. The unknown-field set goes through
    /// UnknownFieldSet.Clone rather than being assigned by reference.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CpPlotExtraction(CpPlotExtraction other) : this() {
      active_ = other.active_;
      thresholdstart_ = other.thresholdstart_;
      thresholdstop_ = other.thresholdstop_;
      minspanlengthsamples_ = other.minspanlengthsamples_;
      minblobweight_ = other.minblobweight_;
      startrangemetres_ = other.startrangemetres_;
      minblobrangemetres_ = other.minblobrangemetres_;
      minblobazimuthmetres_ = other.minblobazimuthmetres_;
      minblobazimuthdegrees_ = other.minblobazimuthdegrees_;
      maxblobrangemetres_ = other.maxblobrangemetres_;
      maxblobazimuthmetres_ = other.maxblobazimuthmetres_;
      maxblobazimuthdegrees_ = other.maxblobazimuthdegrees_;
      centroidmode_ = other.centroidmode_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Delegates to the copy constructor, so any new field must also be copied there or clones will
    /// lose its value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CpPlotExtraction Clone() {
      return new CpPlotExtraction(this);
    }

    /// <summary>Field number for the "active" field.</summary>
    public const int ActiveFieldNumber = 1;
    /// <summary>
    /// Every property here reads and writes its backing field with no range check. Any int32 or
    /// double is accepted, including negatives and NaN, and is serialized as given.
    /// </summary>
    private int active_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Active {
      get { return active_; }
      set {
        active_ = value;
      }
    }

    /// <summary>Field number for the "thresholdstart" field.</summary>
    public const int ThresholdstartFieldNumber = 2;
    private int thresholdstart_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Thresholdstart {
      get { return thresholdstart_; }
      set {
        thresholdstart_ = value;
      }
    }

    /// <summary>Field number for the "thresholdstop" field.</summary>
    public const int ThresholdstopFieldNumber = 3;
    private int thresholdstop_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Thresholdstop {
      get { return thresholdstop_; }
      set {
        thresholdstop_ = value;
      }
    }

    /// <summary>Field number for the "minspanlengthsamples" field.</summary>
    public const int MinspanlengthsamplesFieldNumber = 4;
    private int minspanlengthsamples_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Minspanlengthsamples {
      get { return minspanlengthsamples_; }
      set {
        minspanlengthsamples_ = value;
      }
    }

    /// <summary>Field number for the "minblobweight" field.</summary>
    public const int MinblobweightFieldNumber = 5;
    private int minblobweight_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Minblobweight {
      get { return minblobweight_; }
      set {
        minblobweight_ = value;
      }
    }

    /// <summary>Field number for the "startrangemetres" field.</summary>
    public const int StartrangemetresFieldNumber = 6;
    private double startrangemetres_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Startrangemetres {
      get { return startrangemetres_; }
      set {
        startrangemetres_ = value;
      }
    }

    /// <summary>Field number for the "minblobrangemetres" field.</summary>
    public const int MinblobrangemetresFieldNumber = 7;
    private double minblobrangemetres_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Minblobrangemetres {
      get { return minblobrangemetres_; }
      set {
        minblobrangemetres_ = value;
      }
    }

    /// <summary>Field number for the "minblobazimuthmetres" field.</summary>
    public const int MinblobazimuthmetresFieldNumber = 8;
    private double minblobazimuthmetres_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Minblobazimuthmetres {
      get { return minblobazimuthmetres_; }
      set {
        minblobazimuthmetres_ = value;
      }
    }

    /// <summary>Field number for the "minblobazimuthdegrees" field.</summary>
    public const int MinblobazimuthdegreesFieldNumber = 9;
    private double minblobazimuthdegrees_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Minblobazimuthdegrees {
      get { return minblobazimuthdegrees_; }
      set {
        minblobazimuthdegrees_ = value;
      }
    }

    /// <summary>Field number for the "maxblobrangemetres" field.</summary>
    public const int MaxblobrangemetresFieldNumber = 10;
    private double maxblobrangemetres_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Maxblobrangemetres {
      get { return maxblobrangemetres_; }
      set {
        maxblobrangemetres_ = value;
      }
    }

    /// <summary>Field number for the "maxblobazimuthmetres" field.</summary>
    public const int MaxblobazimuthmetresFieldNumber = 11;
    private double maxblobazimuthmetres_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Maxblobazimuthmetres {
      get { return maxblobazimuthmetres_; }
      set {
        maxblobazimuthmetres_ = value;
      }
    }

    /// <summary>Field number for the "maxblobazimuthdegrees" field.</summary>
    public const int MaxblobazimuthdegreesFieldNumber = 12;
    private double maxblobazimuthdegrees_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Maxblobazimuthdegrees {
      get { return maxblobazimuthdegrees_; }
      set {
        maxblobazimuthdegrees_ = value;
      }
    }

    /// <summary>Field number for the "centroidmode" field.</summary>
    public const int CentroidmodeFieldNumber = 13;
    private int centroidmode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Centroidmode {
      get { return centroidmode_; }
      set {
        centroidmode_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CpPlotExtraction);
    }

    /// <summary>
    /// Returns at the first differing field. The int fields use ==, the doubles use a bitwise
    /// comparer, and the unknown-field sets are compared last.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CpPlotExtraction other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Active != other.Active) return false;
      if (Thresholdstart != other.Thresholdstart) return false;
      if (Thresholdstop != other.Thresholdstop) return false;
      if (Minspanlengthsamples != other.Minspanlengthsamples) return false;
      if (Minblobweight != other.Minblobweight) return false;
      // Comparing bits means two NaN values with the same bit pattern count as equal, while 0.0
      // and -0.0 do not, which is the reverse of the == operator in both cases.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Startrangemetres, other.Startrangemetres)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Minblobrangemetres, other.Minblobrangemetres)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Minblobazimuthmetres, other.Minblobazimuthmetres)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Minblobazimuthdegrees, other.Minblobazimuthdegrees)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Maxblobrangemetres, other.Maxblobrangemetres)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Maxblobazimuthmetres, other.Maxblobazimuthmetres)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Maxblobazimuthdegrees, other.Maxblobazimuthdegrees)) return false;
      if (Centroidmode != other.Centroidmode) return false;
      // This is the static object.Equals: two null sets are equal, and a null set against a
      // non-null one is not.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each non-zero field, so instances equal under Equals get
    /// the same hash. Values can cancel: Active = 5 with Thresholdstart = 5 gives 1 ^ 5 ^ 5 = 1,
    /// the same as an empty message.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Active != 0) hash ^= Active.GetHashCode();
      if (Thresholdstart != 0) hash ^= Thresholdstart.GetHashCode();
      if (Thresholdstop != 0) hash ^= Thresholdstop.GetHashCode();
      if (Minspanlengthsamples != 0) hash ^= Minspanlengthsamples.GetHashCode();
      if (Minblobweight != 0) hash ^= Minblobweight.GetHashCode();
      // -0.0 compares equal to 0D here, so it is left out of the hash, just as WriteTo leaves it
      // off the wire.
      if (Startrangemetres != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Startrangemetres);
      if (Minblobrangemetres != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Minblobrangemetres);
      if (Minblobazimuthmetres != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Minblobazimuthmetres);
      if (Minblobazimuthdegrees != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Minblobazimuthdegrees);
      if (Maxblobrangemetres != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Maxblobrangemetres);
      if (Maxblobazimuthmetres != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Maxblobazimuthmetres);
      if (Maxblobazimuthdegrees != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Maxblobazimuthdegrees);
      if (Centroidmode != 0) hash ^= Centroidmode.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes only non-zero fields, in ascending field-number order. Each is a one-byte tag, (field
    /// number &lt;&lt; 3) | wire type, followed by the value; unknown fields come after all of
    /// them.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Active != 0) {
        // Tag 8 is (1 << 3) | 0, wire type 0 being a varint. WriteInt32 sign-extends negatives, so
        // a negative Active takes ten bytes after the tag.
        output.WriteRawTag(8);
        output.WriteInt32(Active);
      }
      if (Thresholdstart != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Thresholdstart);
      }
      if (Thresholdstop != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Thresholdstop);
      }
      if (Minspanlengthsamples != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Minspanlengthsamples);
      }
      if (Minblobweight != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Minblobweight);
      }
      if (Startrangemetres != 0D) {
        // Tag 49 is (6 << 3) | 1, wire type 1 being a fixed 64-bit value. The double always takes
        // 8 bytes, whatever its magnitude.
        output.WriteRawTag(49);
        output.WriteDouble(Startrangemetres);
      }
      if (Minblobrangemetres != 0D) {
        output.WriteRawTag(57);
        output.WriteDouble(Minblobrangemetres);
      }
      if (Minblobazimuthmetres != 0D) {
        output.WriteRawTag(65);
        output.WriteDouble(Minblobazimuthmetres);
      }
      if (Minblobazimuthdegrees != 0D) {
        output.WriteRawTag(73);
        output.WriteDouble(Minblobazimuthdegrees);
      }
      if (Maxblobrangemetres != 0D) {
        output.WriteRawTag(81);
        output.WriteDouble(Maxblobrangemetres);
      }
      if (Maxblobazimuthmetres != 0D) {
        output.WriteRawTag(89);
        output.WriteDouble(Maxblobazimuthmetres);
      }
      if (Maxblobazimuthdegrees != 0D) {
        output.WriteRawTag(97);
        output.WriteDouble(Maxblobazimuthdegrees);
      }
      if (Centroidmode != 0) {
        // Tag 104 is (13 << 3) | 0. Field numbers up to 15 fit a one-byte tag, which is why
        // CalculateSize can count 1 byte for every tag in this message.
        output.WriteRawTag(104);
        output.WriteInt32(Centroidmode);
      }
      // Written after all known fields, so where the unknown tags originally sat among the known
      // ones is not preserved.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Must match WriteTo exactly: the same zero checks, 1 byte per tag, a varint length per int32
    /// and 8 bytes per double. For example, Active = 300 and Startrangemetres = 1.5 give (1 + 2) +
    /// (1 + 8) = 12 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Active != 0) {
        // ComputeInt32Size gives 1 to 5 bytes for non-negative values and 10 for negatives,
        // matching the sign extension in WriteInt32.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Active);
      }
      if (Thresholdstart != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Thresholdstart);
      }
      if (Thresholdstop != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Thresholdstop);
      }
      if (Minspanlengthsamples != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Minspanlengthsamples);
      }
      if (Minblobweight != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Minblobweight);
      }
      if (Startrangemetres != 0D) {
        // A double's size does not depend on its value, so no computation is needed beyond the tag
        // byte.
        size += 1 + 8;
      }
      if (Minblobrangemetres != 0D) {
        size += 1 + 8;
      }
      if (Minblobazimuthmetres != 0D) {
        size += 1 + 8;
      }
      if (Minblobazimuthdegrees != 0D) {
        size += 1 + 8;
      }
      if (Maxblobrangemetres != 0D) {
        size += 1 + 8;
      }
      if (Maxblobazimuthmetres != 0D) {
        size += 1 + 8;
      }
      if (Maxblobazimuthdegrees != 0D) {
        size += 1 + 8;
      }
      if (Centroidmode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Centroidmode);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// A null other leaves this instance unchanged. Otherwise a field is overwritten only when
    /// other holds a non-zero value, so a merge can never reset a field to zero. With this.Active =
    /// 3 and other.Active = 0, Active stays 3.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CpPlotExtraction other) {
      if (other == null) {
        return;
      }
      if (other.Active != 0) {
        Active = other.Active;
      }
      if (other.Thresholdstart != 0) {
        Thresholdstart = other.Thresholdstart;
      }
      if (other.Thresholdstop != 0) {
        Thresholdstop = other.Thresholdstop;
      }
      if (other.Minspanlengthsamples != 0) {
        Minspanlengthsamples = other.Minspanlengthsamples;
      }
      if (other.Minblobweight != 0) {
        Minblobweight = other.Minblobweight;
      }
      if (other.Startrangemetres != 0D) {
        Startrangemetres = other.Startrangemetres;
      }
      if (other.Minblobrangemetres != 0D) {
        Minblobrangemetres = other.Minblobrangemetres;
      }
      if (other.Minblobazimuthmetres != 0D) {
        Minblobazimuthmetres = other.Minblobazimuthmetres;
      }
      if (other.Minblobazimuthdegrees != 0D) {
        Minblobazimuthdegrees = other.Minblobazimuthdegrees;
      }
      if (other.Maxblobrangemetres != 0D) {
        Maxblobrangemetres = other.Maxblobrangemetres;
      }
      if (other.Maxblobazimuthmetres != 0D) {
        Maxblobazimuthmetres = other.Maxblobazimuthmetres;
      }
      if (other.Maxblobazimuthdegrees != 0D) {
        Maxblobazimuthdegrees = other.Maxblobazimuthdegrees;
      }
      if (other.Centroidmode != 0) {
        Centroidmode = other.Centroidmode;
      }
      // The two unknown-field sets are combined rather than the incoming one replacing the
      // existing one.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads until ReadTag returns 0 at end of input. A field repeated on the wire is overwritten
    /// each time, so the last value wins. Fields absent from the input keep whatever this instance
    /// already held.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag without a case below lands here and is stored, not rejected. That includes a
            // known field sent with another wire type: field 6 sent as a varint arrives as tag 48,
            // not 49.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Case labels are whole tags, not field numbers: 8 is field 1 read as a varint.
          case 8: {
            Active = input.ReadInt32();
            break;
          }
          case 16: {
            Thresholdstart = input.ReadInt32();
            break;
          }
          case 24: {
            Thresholdstop = input.ReadInt32();
            break;
          }
          case 32: {
            Minspanlengthsamples = input.ReadInt32();
            break;
          }
          case 40: {
            Minblobweight = input.ReadInt32();
            break;
          }
          // Tag 49 is field 6 as a fixed 64-bit value; ReadDouble consumes exactly 8 bytes.
          case 49: {
            Startrangemetres = input.ReadDouble();
            break;
          }
          case 57: {
            Minblobrangemetres = input.ReadDouble();
            break;
          }
          case 65: {
            Minblobazimuthmetres = input.ReadDouble();
            break;
          }
          case 73: {
            Minblobazimuthdegrees = input.ReadDouble();
            break;
          }
          case 81: {
            Maxblobrangemetres = input.ReadDouble();
            break;
          }
          case 89: {
            Maxblobazimuthmetres = input.ReadDouble();
            break;
          }
          case 97: {
            Maxblobazimuthdegrees = input.ReadDouble();
            break;
          }
          // Tag 104 is field 13, the last one; once the loop ends, each field holds the last value
          // seen for it, or its earlier value if it never appeared.
          case 104: {
            Centroidmode = input.ReadInt32();
            break;
          }
        }
      }
    }

  }
}

#endregion Designer generated code
