/*
 * Defines a protobuf message of five 32-bit integers, together with the static class that builds
 * its file descriptor. The reflection class's static constructor decodes an embedded base64
 * descriptor. It binds that descriptor to the message's CLR type, parser and property names. The
 * message's Descriptor property reads through this class, so the first access runs the
 * constructor. Zero fields are neither written nor merged, unknown tags are kept and written back,
 * and WriteTo and CalculateSize must agree byte for byte.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx;

public static class CpazimuthblankingReflection {

  #region Descriptor
  /// <summary>
  /// Set once by the static constructor and afterwards read only through Descriptor.
  /// </summary>
  private static pbr::FileDescriptor descriptor;
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }

  static CpazimuthblankingReflection() {
    // Runs once, before Descriptor is first read. The serialised descriptor is split across string
    // literals and joined before Base64 decoding.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChdjcGF6aW11dGhibGFua2luZy5wcm90bxIZVHVuZ3N0ZW4uU0RLLlByb3Rv",
          "YnVmLlNweCJ2ChFDcEF6aW11dGhCbGFua2luZxIOCgZhY3RpdmUYASABKAUS",
          "EQoJdGhyZXNob2xkGAIgASgFEhIKCm1heGltdW1iaW4YAyABKAUSFAoMYmlu",
          "dG9sZXJhbmNlGAQgASgFEhQKDHNob3dibGFua2luZxgFIAEoBUIcqgIZVHVu",
          "Z3N0ZW4uU0RLLlByb3RvYnVmLlNweGIGcHJvdG8z"));
    // The empty array means this descriptor depends on no other file. The outer type info lists no
    // file-level enums or extensions and exactly one message. The four nulls on the inner entry
    // declare no oneofs, nested enums, extensions or nested types for that message.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.Spx.CpAzimuthBlanking), global::Pelnetor.SDK.Protobuf.Spx.CpAzimuthBlanking.Parser, new[]{ "Active", "Threshold", "Maximumbin", "Bintolerance", "Showblanking" }, null, null, null, null)
        }));
  }
  #endregion

}
#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed partial class CpAzimuthBlanking : pb::IMessage<CpAzimuthBlanking>
{
  /// <summary>
  /// A shared parser whose factory gives each parse a fresh instance with all five fields at zero.
  /// </summary>
  private static readonly pb::MessageParser<CpAzimuthBlanking> _parser = new pb::MessageParser<CpAzimuthBlanking>(() => new CpAzimuthBlanking());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<CpAzimuthBlanking> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 is the only message type registered by the reflection class above.
    get { return global::Pelnetor.SDK.Protobuf.Spx.CpazimuthblankingReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CpAzimuthBlanking() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CpAzimuthBlanking(CpAzimuthBlanking other) : this() {
    active_ = other.active_;
    threshold_ = other.threshold_;
    maximumbin_ = other.maximumbin_;
    bintolerance_ = other.bintolerance_;
    showblanking_ = other.showblanking_;
    // Every field is a value type, so plain assignment copies it. Only the unknown-field set is
    // cloned, to keep the copy independent of the source.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CpAzimuthBlanking Clone() {
    return new CpAzimuthBlanking(this);
  }

  /// <summary>Field number for the "active" field.</summary>
  public const int ActiveFieldNumber = 1;
  private int active_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Active {
    get { return active_; }
    set {
      // No range check is made: any int32, negatives included, is stored, and only a nonzero value
      // is serialised.
      active_ = value;
    }
  }

  /// <summary>Field number for the "threshold" field.</summary>
  public const int ThresholdFieldNumber = 2;
  private int threshold_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Threshold {
    get { return threshold_; }
    set {
      threshold_ = value;
    }
  }

  /// <summary>Field number for the "maximumbin" field.</summary>
  public const int MaximumbinFieldNumber = 3;
  private int maximumbin_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Maximumbin {
    get { return maximumbin_; }
    set {
      maximumbin_ = value;
    }
  }

  /// <summary>Field number for the "bintolerance" field.</summary>
  public const int BintoleranceFieldNumber = 4;
  private int bintolerance_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Bintolerance {
    get { return bintolerance_; }
    set {
      bintolerance_ = value;
    }
  }

  /// <summary>Field number for the "showblanking" field.</summary>
  public const int ShowblankingFieldNumber = 5;
  private int showblanking_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Showblanking {
    get { return showblanking_; }
    set {
      showblanking_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as CpAzimuthBlanking);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(CpAzimuthBlanking other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Active != other.Active) return false;
    if (Threshold != other.Threshold) return false;
    if (Maximumbin != other.Maximumbin) return false;
    if (Bintolerance != other.Bintolerance) return false;
    if (Showblanking != other.Showblanking) return false;
    // Two null unknown-field sets compare equal, so messages without unknown fields are equal
    // exactly when all five integers match.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // The hash starts at 1 and XORs in only nonzero fields, matching Equals. For example, Active =
    // 3 and Threshold = 3 cancel and return 1, like an empty message.
    if (Active != 0) hash ^= Active.GetHashCode();
    if (Threshold != 0) hash ^= Threshold.GetHashCode();
    if (Maximumbin != 0) hash ^= Maximumbin.GetHashCode();
    if (Bintolerance != 0) hash ^= Bintolerance.GetHashCode();
    if (Showblanking != 0) hash ^= Showblanking.GetHashCode();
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
    if (Active != 0) {
      // Tags 8, 16, 24, 32 and 40 are (n << 3) | 0 for fields 1 to 5, so every field here uses the
      // varint wire type.
      output.WriteRawTag(8);
      output.WriteInt32(Active);
    }
    if (Threshold != 0) {
      output.WriteRawTag(16);
      output.WriteInt32(Threshold);
    }
    if (Maximumbin != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Maximumbin);
    }
    if (Bintolerance != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(Bintolerance);
    }
    if (Showblanking != 0) {
      output.WriteRawTag(40);
      output.WriteInt32(Showblanking);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Active != 0) {
      // Each present field costs one tag byte plus its varint. Threshold = 1 costs 1 + 1 = 2
      // bytes, Threshold = 128 costs 1 + 2 = 3, and a negative value costs 1 + 10 = 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Active);
    }
    if (Threshold != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Threshold);
    }
    if (Maximumbin != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Maximumbin);
    }
    if (Bintolerance != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Bintolerance);
    }
    if (Showblanking != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Showblanking);
    }
    // Unknown fields add their stored size so that the total matches what WriteTo emits.
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(CpAzimuthBlanking other) {
    if (other == null) {
      return;
    }
    // Zero in other means "not set", so a merge cannot clear a field to zero; such a value keeps
    // this message's current value.
    if (other.Active != 0) {
      Active = other.Active;
    }
    if (other.Threshold != 0) {
      Threshold = other.Threshold;
    }
    if (other.Maximumbin != 0) {
      Maximumbin = other.Maximumbin;
    }
    if (other.Bintolerance != 0) {
      Bintolerance = other.Bintolerance;
    }
    if (other.Showblanking != 0) {
      Showblanking = other.Showblanking;
    }
    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // Reads until ReadTag returns 0 at the end of input. When a field repeats, the last value wins
    // because each case simply assigns.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // An unmatched tag, including a known field number with a non-varint wire type, is
          // stored and later written back by WriteTo.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 8: {
          Active = input.ReadInt32();
          break;
        }
        case 16: {
          Threshold = input.ReadInt32();
          break;
        }
        case 24: {
          Maximumbin = input.ReadInt32();
          break;
        }
        case 32: {
          Bintolerance = input.ReadInt32();
          break;
        }
        case 40: {
          Showblanking = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
