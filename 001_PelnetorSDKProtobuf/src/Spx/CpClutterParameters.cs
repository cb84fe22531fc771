/*
 * Holds the schema and message type for a small clutter-parameter record: two strings, Id and
 * Name, and two doubles, Timeconstant and Slowdecay. CpclutterparametersReflection builds the
 * schema once from embedded base64 bytes. CpClutterParameters reads its descriptor from there and
 * does its own copying, comparison, hashing and wire reading and writing. Empty strings and zero
 * doubles count as absent: they are not written, hashed or merged.
 */
using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx;
#pragma warning disable 1591, 0612, 3021, 8981
/// <summary>
/// Keeps the schema in a static field, built once in the static constructor and read through
/// Descriptor.
/// </summary>
public static class CpclutterparametersReflection {

  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  private static pbr::FileDescriptor descriptor;

  /// <summary>
  /// Runs before the first read of Descriptor. The empty dependency array means this schema imports
  /// no others. Reflection finds the message's properties through the name list, which must follow
  /// field order: Id, Name, Timeconstant, Slowdecay.
  /// </summary>
  static CpclutterparametersReflection() {
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChljcGNsdXR0ZXJwYXJhbWV0ZXJzLnByb3RvEhlUdW5nc3Rlbi5TREsuUHJv",
          "dG9idWYuU3B4IlgKE0NwQ2x1dHRlclBhcmFtZXRlcnMSCgoCaWQYASABKAkS",
          "DAoEbmFtZRgCIAEoCRIUCgx0aW1lY29uc3RhbnQYAyABKAESEQoJc2xvd2Rl",
          "Y2F5GAQgASgBQhyqAhlUdW5nc3Rlbi5TREsuUHJvdG9idWYuU3B4YgZwcm90",
          "bzM="));
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.Spx.CpClutterParameters), global::Pelnetor.SDK.Protobuf.Spx.CpClutterParameters.Parser, new[]{ "Id", "Name", "Timeconstant", "Slowdecay" }, null, null, null, null)
        }));
  }
}
#region Messages
public sealed partial class CpClutterParameters : pb::IMessage<CpClutterParameters>
{
  private static readonly pb::MessageParser<CpClutterParameters> _parser = new pb::MessageParser<CpClutterParameters>(() => new CpClutterParameters());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<CpClutterParameters> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Index 0 is the only message type listed in the schema above.
    get { return global::Pelnetor.SDK.Protobuf.Spx.CpclutterparametersReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CpClutterParameters() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CpClutterParameters(CpClutterParameters other) : this() {
    id_ = other.id_;
    name_ = other.name_;
    timeconstant_ = other.timeconstant_;
    slowdecay_ = other.slowdecay_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public CpClutterParameters Clone() {
    return new CpClutterParameters(this);
  }

  /// <summary>Field number for the "id" field.</summary>
  public const int IdFieldNumber = 1;
  /// <summary>
  /// Starts as empty rather than null, and the setter throws ArgumentNullException on null, so the
  /// Length checks below never meet a null Id; Name follows the same rule.
  /// </summary>
  private string id_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Id {
    get { return id_; }
    set {
      id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "name" field.</summary>
  public const int NameFieldNumber = 2;
  private string name_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Name {
    get { return name_; }
    set {
      name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "timeconstant" field.</summary>
  public const int TimeconstantFieldNumber = 3;
  /// <summary>
  /// Plain double with no presence flag, so 0 and unset look the same.
  /// </summary>
  private double timeconstant_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double Timeconstant {
    get { return timeconstant_; }
    set {
      timeconstant_ = value;
    }
  }

  /// <summary>Field number for the "slowdecay" field.</summary>
  public const int SlowdecayFieldNumber = 4;
  private double slowdecay_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public double Slowdecay {
    get { return slowdecay_; }
    set {
      slowdecay_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as CpClutterParameters);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(CpClutterParameters other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // String == compares ordinally and is case-sensitive, so "A" and "a" make the messages
    // unequal.
    if (Id != other.Id) return false;
    if (Name != other.Name) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Timeconstant, other.Timeconstant)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Slowdecay, other.Slowdecay)) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Empty strings are skipped, consistent with their not being written.
    if (Id.Length != 0) hash ^= Id.GetHashCode();
    if (Name.Length != 0) hash ^= Name.GetHashCode();
    if (Timeconstant != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Timeconstant);
    if (Slowdecay != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Slowdecay);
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
    if (Id.Length != 0) {
      // Tag 10 is field 1 with wire type 2 (length-delimited): 1 << 3 = 8, plus 2. The string
      // follows as a length prefix and its UTF-8 bytes.
      output.WriteRawTag(10);
      output.WriteString(Id);
    }
    if (Name.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Name);
    }
    if (Timeconstant != 0D) {
      output.WriteRawTag(25);
      output.WriteDouble(Timeconstant);
    }
    if (Slowdecay != 0D) {
      // Tag 33 is field 4 with wire type 1 (fixed 64-bit): 32 + 1.
      output.WriteRawTag(33);
      output.WriteDouble(Slowdecay);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Id.Length != 0) {
      // ComputeStringSize counts the length prefix plus the UTF-8 bytes: Id = "ab" costs 1 tag + 1
      // length + 2 = 4 bytes, and each non-ASCII character takes two or more bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
    }
    if (Name.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
    }
    if (Timeconstant != 0D) {
      size += 1 + 8;
    }
    if (Slowdecay != 0D) {
      size += 1 + 8;
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(CpClutterParameters other) {
    if (other == null) {
      return;
    }
    // An empty source string leaves the current value, so a merge can never clear Id or Name.
    if (other.Id.Length != 0) {
      Id = other.Id;
    }
    if (other.Name.Length != 0) {
      Name = other.Name;
    }
    if (other.Timeconstant != 0D) {
      Timeconstant = other.Timeconstant;
    }
    if (other.Slowdecay != 0D) {
      Slowdecay = other.Slowdecay;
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
          // Unmatched tags are kept so that WriteTo passes them on.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // If a tag repeats, the last value read wins.
          Id = input.ReadString();
          break;
        }
        case 18: {
          Name = input.ReadString();
          break;
        }
        case 25: {
          Timeconstant = input.ReadDouble();
          break;
        }
        case 33: {
          Slowdecay = input.ReadDouble();
          break;
        }
      }
    }
#pragma warning restore CS0162 // Unreachable code detected
#pragma warning restore CS0219 // Variable assigned but not used
  }

}
#endregion
