/*
 * Holds one record made of a string key and three doubles, and converts it to and from the
 * protobuf binary wire format. Callers set the properties, then CalculateSize and WriteTo produce
 * the bytes. Parser or MergeFrom(CodedInputStream) rebuilds an instance from those bytes, keeping
 * any tag it has no case for in _unknownFields so that WriteTo emits it again. Every method treats
 * the empty string and 0 as "not set": such fields are left off the wire, out of the hash and out
 * of a merge, so MergeFrom can never overwrite a value with a zero.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Pelnetor.SDK.Protobuf {

  #region Messages
  public sealed class StaticTargetDetectionThresholdData : pb::IMessage<StaticTargetDetectionThresholdData>
  {
    /// <summary>
    /// Shared parser. Its factory gives each parse a fresh, all-default instance, and the incoming
    /// bytes are merged into it.
    /// </summary>
    private static readonly pb::MessageParser<StaticTargetDetectionThresholdData> _parser = new pb::MessageParser<StaticTargetDetectionThresholdData>(() => new StaticTargetDetectionThresholdData());
    /// <summary>
    /// Holds fields read from the wire whose tags match no case in the parse switch. It stays null
    /// until the first such tag arrives, and WriteTo writes it back after the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StaticTargetDetectionThresholdData> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Reads entry 0 of the holder's message list. Touching that holder's Descriptor makes the
      // runtime run its static constructor first.
      get { return global::Pelnetor.SDK.Protobuf.StatictargetdetectionthresholddataReflection.Descriptor.MessageTypes[0]; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StaticTargetDetectionThresholdData() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StaticTargetDetectionThresholdData(StaticTargetDetectionThresholdData other) : this() {
      // Strings are immutable, so sharing the reference is enough here. Only the unknown-field set
      // is cloned, so the two instances stay independent.
      areauniqueid_ = other.areauniqueid_;
      threshold_ = other.threshold_;
      signalaveragesum_ = other.signalaveragesum_;
      signalbaselinesum_ = other.signalbaselinesum_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StaticTargetDetectionThresholdData Clone() {
      return new StaticTargetDetectionThresholdData(this);
    }

    /// <summary>Field number for the "areauniqueid" field.</summary>
    public const int AreauniqueidFieldNumber = 1;
    private string areauniqueid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Areauniqueid {
      get { return areauniqueid_; }
      set {
        // CheckNotNull throws on null. To clear the field, assign an empty string; the wire code
        // then leaves it out.
        areauniqueid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "threshold" field.</summary>
    public const int ThresholdFieldNumber = 2;
    private double threshold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Threshold {
      get { return threshold_; }
      set {
        threshold_ = value;
      }
    }

    /// <summary>Field number for the "signalaveragesum" field.</summary>
    public const int SignalaveragesumFieldNumber = 3;
    private double signalaveragesum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Signalaveragesum {
      get { return signalaveragesum_; }
      set {
        signalaveragesum_ = value;
      }
    }

    /// <summary>Field number for the "signalbaselinesum" field.</summary>
    public const int SignalbaselinesumFieldNumber = 4;
    private double signalbaselinesum_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Signalbaselinesum {
      get { return signalbaselinesum_; }
      set {
        signalbaselinesum_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as StaticTargetDetectionThresholdData);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StaticTargetDetectionThresholdData other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Areauniqueid != other.Areauniqueid) return false;
      // Doubles are compared by bit pattern. A NaN therefore equals a NaN with the same bits,
      // while 0.0 and -0.0 count as different.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Threshold, other.Threshold)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Signalaveragesum, other.Signalaveragesum)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Signalbaselinesum, other.Signalbaselinesum)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in only fields that differ from their default. An instance
      // with every field at default and no unknown fields hashes to exactly 1.
      int hash = 1;
      if (Areauniqueid.Length != 0) hash ^= Areauniqueid.GetHashCode();
      if (Threshold != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Threshold);
      if (Signalaveragesum != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Signalaveragesum);
      if (Signalbaselinesum != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Signalbaselinesum);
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
      if (Areauniqueid.Length != 0) {
        // Tag 10 is field 1 shifted left three bits, combined with wire type 2 (length-delimited):
        // (1 << 3) | 2 = 10.
        output.WriteRawTag(10);
        output.WriteString(Areauniqueid);
      }
      if (Threshold != 0D) {
        // Tags 17, 25 and 33 are fields 2, 3 and 4 with wire type 1, a fixed 8-byte value. For
        // example, (2 << 3) | 1 = 17.
        output.WriteRawTag(17);
        output.WriteDouble(Threshold);
      }
      if (Signalaveragesum != 0D) {
        output.WriteRawTag(25);
        output.WriteDouble(Signalaveragesum);
      }
      if (Signalbaselinesum != 0D) {
        output.WriteRawTag(33);
        output.WriteDouble(Signalbaselinesum);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Areauniqueid.Length != 0) {
        // Adds one tag byte plus the length prefix and the UTF-8 bytes. For "abc" that is 1 + (1 +
        // 3) = 5.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Areauniqueid);
      }
      if (Threshold != 0D) {
        // Adds one tag byte plus a fixed 8 bytes, whatever the double holds. All three doubles set
        // therefore add 27 together.
        size += 1 + 8;
      }
      if (Signalaveragesum != 0D) {
        size += 1 + 8;
      }
      if (Signalbaselinesum != 0D) {
        size += 1 + 8;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StaticTargetDetectionThresholdData other) {
      // A null source is ignored rather than rejected.
      if (other == null) {
        return;
      }
      if (other.Areauniqueid.Length != 0) {
        // Only non-default values overwrite. Merging a source whose Threshold is 0 leaves this
        // Threshold unchanged.
        Areauniqueid = other.Areauniqueid;
      }
      if (other.Threshold != 0D) {
        Threshold = other.Threshold;
      }
      if (other.Signalaveragesum != 0D) {
        Signalaveragesum = other.Signalaveragesum;
      }
      if (other.Signalbaselinesum != 0D) {
        Signalbaselinesum = other.Signalbaselinesum;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or at the current length limit, which ends the
      // loop. A later copy of the same field replaces an earlier one.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // A known field sent with a different wire type lands here too. Field 2 sent as a
            // varint has tag 16, not 17, so it is stored as unknown instead of being read into
            // Threshold.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            Areauniqueid = input.ReadString();
            break;
          }
          case 17: {
            Threshold = input.ReadDouble();
            break;
          }
          case 25: {
            Signalaveragesum = input.ReadDouble();
            break;
          }
          case 33: {
            Signalbaselinesum = input.ReadDouble();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
