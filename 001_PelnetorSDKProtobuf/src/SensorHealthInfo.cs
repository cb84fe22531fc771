/*
 * Declares the descriptor for SensorHealthInfo and its SensorHealthStatus enum, along with the
 * SensorHealthInfo message itself: three floats and a status. The message supports copy, equality,
 * size calculation, writing and merging. SensorhealthinfoReflection's static constructor builds
 * the file descriptor once, on first use, and SensorHealthInfo.Descriptor reads the first message
 * type from it. Floats use the fixed 4-byte wire type. The code treats Unhealthy as the unset
 * status, so that status is never written.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf {

public static partial class SensorhealthinfoReflection {

  #region Descriptor
  public static pbr::FileDescriptor Descriptor {
    get { return descriptor; }
  }
  /// <summary>
  /// Set only by the static constructor and read through Descriptor.
  /// </summary>
  private static pbr::FileDescriptor descriptor;

  static SensorhealthinfoReflection() {
    // The serialized file descriptor is kept as Base64 text and decoded to bytes here before
    // parsing.
    byte[] descriptorData = global::System.Convert.FromBase64String(
        string.Concat(
          "ChZzZW5zb3JoZWFsdGhpbmZvLnByb3RvEhVUdW5nc3Rlbi5TREsuUHJvdG9i",
          "dWYigAEKEFNlbnNvckhlYWx0aEluZm8SEAoIbWludmFsdWUYASABKAISEAoI",
          "bWF4dmFsdWUYAiABKAISDQoFdmFsdWUYAyABKAISOQoGc3RhdHVzGAQgASgO",
          "MikuVHVuZ3N0ZW4uU0RLLlByb3RvYnVmLlNlbnNvckhlYWx0aFN0YXR1cypK",
          "ChJTZW5zb3JIZWFsdGhTdGF0dXMSDQoJVU5IRUFMVEhZEAASCwoHV0FSTklO",
          "RxABEgsKB0hFQUxUSFkQAhILCgdVTktOT1dOEANCGKoCFVR1bmdzdGVuLlNE",
          "Sy5Qcm90b2J1ZmIGcHJvdG8z"));
    // Builds the descriptor with no dependencies. It registers the enum type, the message type,
    // its parser and the four property names that reflection uses to find each field's accessor.
    descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
        new pbr::FileDescriptor[] { },
        new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Pelnetor.SDK.Protobuf.SensorHealthStatus), }, null, new pbr::GeneratedClrTypeInfo[] {
          new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.SensorHealthInfo), global::Pelnetor.SDK.Protobuf.SensorHealthInfo.Parser, new[]{ "Minvalue", "Maxvalue", "Value", "Status" }, null, null, null, null)
        }));
  }
  #endregion

}
#region Messages
public sealed partial class SensorHealthInfo : pb::IMessage<SensorHealthInfo>
{
  /// <summary>
  /// The factory returns an empty message for parsing to fill.
  /// </summary>
  private static readonly pb::MessageParser<SensorHealthInfo> _parser = new pb::MessageParser<SensorHealthInfo>(() => new SensorHealthInfo());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<SensorHealthInfo> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Reading this property runs SensorhealthinfoReflection's static constructor if it has not run
    // yet.
    get { return global::Pelnetor.SDK.Protobuf.SensorhealthinfoReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SensorHealthInfo() {
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SensorHealthInfo(SensorHealthInfo other) : this() {
    // All four fields are value types, so plain assignment copies them fully.
    minvalue_ = other.minvalue_;
    maxvalue_ = other.maxvalue_;
    value_ = other.value_;
    status_ = other.status_;
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SensorHealthInfo Clone() {
    return new SensorHealthInfo(this);
  }

  /// <summary>Field number for the "minvalue" field.</summary>
  public const int MinvalueFieldNumber = 1;
  private float minvalue_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float Minvalue {
    get { return minvalue_; }
    set {
      minvalue_ = value;
    }
  }

  /// <summary>Field number for the "maxvalue" field.</summary>
  public const int MaxvalueFieldNumber = 2;
  private float maxvalue_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float Maxvalue {
    get { return maxvalue_; }
    set {
      maxvalue_ = value;
    }
  }

  /// <summary>Field number for the "value" field.</summary>
  public const int ValueFieldNumber = 3;
  private float value_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public float Value {
    get { return value_; }
    set {
      value_ = value;
    }
  }

  /// <summary>Field number for the "status" field.</summary>
  public const int StatusFieldNumber = 4;
  /// <summary>
  /// Starts at Unhealthy, the value that every method here treats as the default.
  /// </summary>
  private global::Pelnetor.SDK.Protobuf.SensorHealthStatus status_ = global::Pelnetor.SDK.Protobuf.SensorHealthStatus.Unhealthy;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Pelnetor.SDK.Protobuf.SensorHealthStatus Status {
    get { return status_; }
    set {
      status_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    return Equals(other as SensorHealthInfo);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(SensorHealthInfo other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    // Floats are compared by bit pattern, so two NaN values with the same bits count as equal.
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Minvalue, other.Minvalue)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Maxvalue, other.Maxvalue)) return false;
    if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Value, other.Value)) return false;
    if (Status != other.Status) return false;
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Uses the same bitwise comparer as Equals, so equal messages hash alike. Zero values are
    // skipped, as in WriteTo.
    if (Minvalue != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Minvalue);
    if (Maxvalue != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Maxvalue);
    if (Value != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Value);
    if (Status != global::Pelnetor.SDK.Protobuf.SensorHealthStatus.Unhealthy) hash ^= Status.GetHashCode();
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
    if (Minvalue != 0F) {
      // Field 1 with the 32-bit wire type 5 gives 1*8+5 = 13; fields 2 and 3 give 21 and 29.
      output.WriteRawTag(13);
      output.WriteFloat(Minvalue);
    }
    if (Maxvalue != 0F) {
      output.WriteRawTag(21);
      output.WriteFloat(Maxvalue);
    }
    if (Value != 0F) {
      output.WriteRawTag(29);
      output.WriteFloat(Value);
    }
    if (Status != global::Pelnetor.SDK.Protobuf.SensorHealthStatus.Unhealthy) {
      // Field 4 as a varint gives 4*8+0 = 32. The enum is written as its integer value.
      output.WriteRawTag(32);
      output.WriteEnum((int) Status);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    int size = 0;
    if (Minvalue != 0F) {
      // One tag byte plus four bytes, because a float always takes a fixed 32 bits.
      size += 1 + 4;
    }
    if (Maxvalue != 0F) {
      size += 1 + 4;
    }
    if (Value != 0F) {
      size += 1 + 4;
    }
    if (Status != global::Pelnetor.SDK.Protobuf.SensorHealthStatus.Unhealthy) {
      // The enum is sized as a varint of its integer value.
      size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(SensorHealthInfo other) {
    if (other == null) {
      return;
    }
    // A zero in other never overwrites a nonzero value here, and an Unhealthy status in other
    // never replaces a different status.
    if (other.Minvalue != 0F) {
      Minvalue = other.Minvalue;
    }
    if (other.Maxvalue != 0F) {
      Maxvalue = other.Maxvalue;
    }
    if (other.Value != 0F) {
      Value = other.Value;
    }
    if (other.Status != global::Pelnetor.SDK.Protobuf.SensorHealthStatus.Unhealthy) {
      Status = other.Status;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    while ((tag = input.ReadTag()) != 0) {
    // Tags other than the four known ones are kept in _unknownFields. For each known field, the
    // last occurrence wins.
    switch(tag) {
        default:
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 13: {
          Minvalue = input.ReadFloat();
          break;
        }
        case 21: {
          Maxvalue = input.ReadFloat();
          break;
        }
        case 29: {
          Value = input.ReadFloat();
          break;
        }
        case 32: {
          // The cast keeps any integer read, including values that are not named members of the
          // enum.
          Status = (global::Pelnetor.SDK.Protobuf.SensorHealthStatus) input.ReadEnum();
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
