/*
 * Defines CpClutterGuard, a protobuf message of eight scalar settings (six int32 and two double),
 * and the reflection holder that supplies its descriptor. CpclutterguardReflection decodes an
 * embedded descriptor that depends on no other file, and CpClutterGuard.Descriptor takes message
 * type 0 from it. Serializing, sizing, merging and hashing all skip fields whose value is zero, so
 * a field set to 0 cannot be told apart from one never set. Tags not recognized by
 * MergeFrom(CodedInputStream) are kept in _unknownFields and written back by WriteTo, so they
 * survive a read-write round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx {

  /// <summary>Holder for reflection information generated from cpclutterguard.proto</summary>
  public static class CpclutterguardReflection {

    #region Descriptor
    /// <summary>
    /// Assigned once by the static constructor before any read through Descriptor.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    static CpclutterguardReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChRjcGNsdXR0ZXJndWFyZC5wcm90bxIZVHVuZ3N0ZW4uU0RLLlByb3RvYnVm",
            "LlNweCKwAQoOQ3BDbHV0dGVyR3VhcmQSDgoGYWN0aXZlGAEgASgFEhEKCW5v",
            "aXNlbW9kZRgCIAEoBRIRCgl0aHJlc2hvbGQYAyABKAUSEQoJbm9pc2VnYWlu",
            "GAQgASgBEhIKCnNpZ25hbGdhaW4YBSABKAESFAoMc2lnbmFsb2Zmc2V0GAYg",
            "ASgFEhQKDHNpZ25hbHNwcmVhZBgHIAEoBRIVCg1ub2lzZW1pbnZhbHVlGAgg",
            "ASgFQhyqAhlUdW5nc3Rlbi5TREsuUHJvdG9idWYuU3B4YgZwcm90bzM="));
      // The empty dependency array reflects that every field is a scalar, and the eight names
      // follow field numbers 1 to 8 in order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.Spx.CpClutterGuard), global::Pelnetor.SDK.Protobuf.Spx.CpClutterGuard.Parser, new[]{ "Active", "Noisemode", "Threshold", "Noisegain", "Signalgain", "Signaloffset", "Signalspread", "Noiseminvalue" }, null, null, null, null)
          }));
    }
    #endregion
  }
  #region Messages
  /// <summary>
  /// Setters store values without validation, so any int32 or double is accepted, including
  /// negative numbers and NaN.
  /// </summary>
  public sealed class CpClutterGuard : pb::IMessage<CpClutterGuard>
  {
    /// <summary>
    /// The factory makes a fresh empty instance for each parse, which is then filled by
    /// MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<CpClutterGuard> _parser = new pb::MessageParser<CpClutterGuard>(() => new CpClutterGuard());
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged in, and every use checks for null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CpClutterGuard> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is used because this is the only message type in the file descriptor.
      get { return global::Pelnetor.SDK.Protobuf.Spx.CpclutterguardReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CpClutterGuard() {
    }

    /// <summary>
    /// All eight fields are value types, so plain assignment gives an independent copy, and the
    /// unknown-field set is cloned so the copy does not share it with the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CpClutterGuard(CpClutterGuard other) : this() {
      active_ = other.active_;
      noisemode_ = other.noisemode_;
      threshold_ = other.threshold_;
      noisegain_ = other.noisegain_;
      signalgain_ = other.signalgain_;
      signaloffset_ = other.signaloffset_;
      signalspread_ = other.signalspread_;
      noiseminvalue_ = other.noiseminvalue_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CpClutterGuard Clone() {
      return new CpClutterGuard(this);
    }

    /// <summary>Field number for the "active" field.</summary>
    public const int ActiveFieldNumber = 1;
    private int active_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Active {
      get { return active_; }
      set {
        active_ = value;
      }
    }

    /// <summary>Field number for the "noisemode" field.</summary>
    public const int NoisemodeFieldNumber = 2;
    private int noisemode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Noisemode {
      get { return noisemode_; }
      set {
        noisemode_ = value;
      }
    }

    /// <summary>Field number for the "threshold" field.</summary>
    public const int ThresholdFieldNumber = 3;
    private int threshold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Threshold {
      get { return threshold_; }
      set {
        threshold_ = value;
      }
    }

    /// <summary>Field number for the "noisegain" field.</summary>
    public const int NoisegainFieldNumber = 4;
    private double noisegain_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Noisegain {
      get { return noisegain_; }
      set {
        noisegain_ = value;
      }
    }

    /// <summary>Field number for the "signalgain" field.</summary>
    public const int SignalgainFieldNumber = 5;
    private double signalgain_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Signalgain {
      get { return signalgain_; }
      set {
        signalgain_ = value;
      }
    }

    /// <summary>Field number for the "signaloffset" field.</summary>
    public const int SignaloffsetFieldNumber = 6;
    private int signaloffset_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Signaloffset {
      get { return signaloffset_; }
      set {
        signaloffset_ = value;
      }
    }

    /// <summary>Field number for the "signalspread" field.</summary>
    public const int SignalspreadFieldNumber = 7;
    private int signalspread_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Signalspread {
      get { return signalspread_; }
      set {
        signalspread_ = value;
      }
    }

    /// <summary>Field number for the "noiseminvalue" field.</summary>
    public const int NoiseminvalueFieldNumber = 8;
    private int noiseminvalue_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Noiseminvalue {
      get { return noiseminvalue_; }
      set {
        noiseminvalue_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A non-CpClutterGuard argument becomes null through the as cast, so the typed overload
      // returns false.
      return Equals(other as CpClutterGuard);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CpClutterGuard other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Active != other.Active) return false;
      if (Noisemode != other.Noisemode) return false;
      if (Threshold != other.Threshold) return false;
      // Doubles are compared by bit pattern rather than with ==, so NaN equals an identical NaN,
      // and 0.0 differs from -0.0.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Noisegain, other.Noisegain)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Signalgain, other.Signalgain)) return false;
      if (Signaloffset != other.Signaloffset) return false;
      if (Signalspread != other.Signalspread) return false;
      if (Noiseminvalue != other.Noiseminvalue) return false;
      // The static object.Equals treats two null unknown-field sets as equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Zero-valued fields are skipped, so a default instance hashes to 1.
      int hash = 1;
      if (Active != 0) hash ^= Active.GetHashCode();
      if (Noisemode != 0) hash ^= Noisemode.GetHashCode();
      if (Threshold != 0) hash ^= Threshold.GetHashCode();
      if (Noisegain != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Noisegain);
      if (Signalgain != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Signalgain);
      if (Signaloffset != 0) hash ^= Signaloffset.GetHashCode();
      if (Signalspread != 0) hash ^= Signalspread.GetHashCode();
      if (Noiseminvalue != 0) hash ^= Noiseminvalue.GetHashCode();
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
      if (Active != 0) {
        // Tag 8 is (field 1 << 3) | wire type 0 (varint); fields are written in ascending
        // field-number order.
        output.WriteRawTag(8);
        output.WriteInt32(Active);
      }
      if (Noisemode != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Noisemode);
      }
      if (Threshold != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Threshold);
      }
      if (Noisegain != 0D) {
        // Tag 33 is (4 << 3) | 1, wire type 1 being a fixed 64-bit value. Because -0.0 compares
        // equal to 0D, a negative zero is not written and reads back as 0.0.
        output.WriteRawTag(33);
        output.WriteDouble(Noisegain);
      }
      if (Signalgain != 0D) {
        output.WriteRawTag(41);
        output.WriteDouble(Signalgain);
      }
      if (Signaloffset != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Signaloffset);
      }
      if (Signalspread != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Signalspread);
      }
      if (Noiseminvalue != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(Noiseminvalue);
      }
      if (_unknownFields != null) {
        // Unknown fields go after all known fields, in the form they were read.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Active != 0) {
        // Every field number here is below 16, so its tag takes one byte, and a negative int32 is
        // sign-extended to a 10-byte varint. For example, Active = 5 adds 1 + 1 = 2 bytes, while
        // Active = -1 adds 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Active);
      }
      if (Noisemode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Noisemode);
      }
      if (Threshold != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Threshold);
      }
      if (Noisegain != 0D) {
        // A double is always 8 fixed bytes after its one-byte tag, whatever its value.
        size += 1 + 8;
      }
      if (Signalgain != 0D) {
        size += 1 + 8;
      }
      if (Signaloffset != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Signaloffset);
      }
      if (Signalspread != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Signalspread);
      }
      if (Noiseminvalue != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Noiseminvalue);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CpClutterGuard other) {
      // A null source is ignored and leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only non-zero source values overwrite, so merging can never reset a field back to 0.
      if (other.Active != 0) {
        Active = other.Active;
      }
      if (other.Noisemode != 0) {
        Noisemode = other.Noisemode;
      }
      if (other.Threshold != 0) {
        Threshold = other.Threshold;
      }
      if (other.Noisegain != 0D) {
        Noisegain = other.Noisegain;
      }
      if (other.Signalgain != 0D) {
        Signalgain = other.Signalgain;
      }
      if (other.Signaloffset != 0) {
        Signaloffset = other.Signaloffset;
      }
      if (other.Signalspread != 0) {
        Signalspread = other.Signalspread;
      }
      if (other.Noiseminvalue != 0) {
        Noiseminvalue = other.Noiseminvalue;
      }
      // Unknown fields from both instances are combined, not replaced.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below lands here, including a known field sent with an unexpected
            // wire type. For example, field 4 sent as a varint (tag 32) is kept as an unknown
            // field rather than assigned to Noisegain.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // A repeated occurrence of the same tag overwrites the earlier value, so the last
            // value read wins, and fields absent from the input keep their current values.
            Active = input.ReadInt32();
            break;
          }
          case 16: {
            Noisemode = input.ReadInt32();
            break;
          }
          case 24: {
            Threshold = input.ReadInt32();
            break;
          }
          case 33: {
            Noisegain = input.ReadDouble();
            break;
          }
          case 41: {
            Signalgain = input.ReadDouble();
            break;
          }
          case 48: {
            Signaloffset = input.ReadInt32();
            break;
          }
          case 56: {
            Signalspread = input.ReadInt32();
            break;
          }
          case 64: {
            Noiseminvalue = input.ReadInt32();
            break;
          }
        }
      }
    }

  }

  #endregion


}

#endregion Designer generated code
