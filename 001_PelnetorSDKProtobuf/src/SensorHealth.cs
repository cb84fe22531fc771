/*
 * Holds one health report as a protobuf message and converts it to and from the protobuf wire
 * format. The report has two identifier strings, four nested SensorHealthInfo readings, a flag and
 * two unsigned 64-bit counters. WriteTo emits each field that differs from its default in
 * ascending field-number order, and CalculateSize must count exactly the same bytes, since the
 * library uses that size as the length prefix when this message is nested. Reading goes through
 * MergeFrom(CodedInputStream), which dispatches on each tag and stores unrecognized tags in
 * _unknownFields so a later write keeps them. The copy constructor deep-copies nested readings,
 * and MergeFrom(SensorHealth) merges them field by field.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf {

#region Messages
public sealed partial class SensorHealth : pb::IMessage<SensorHealth>
{
  /// <summary>
  /// One shared parser for all reads; its factory creates an empty SensorHealth, which parsing then
  /// fills through MergeFrom.
  /// </summary>
  private static readonly pb::MessageParser<SensorHealth> _parser = new pb::MessageParser<SensorHealth>(() => new SensorHealth());
  /// <summary>
  /// Holds fields read from the wire whose tags this class does not recognize. It stays null until
  /// one appears and is written back after the known fields.
  /// </summary>
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pb::MessageParser<SensorHealth> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public static pbr::MessageDescriptor Descriptor {
    // Looks up the first message type in the descriptor held by SensorhealthReflection; that index
    // must match this message's position in the descriptor.
    get { return global::Pelnetor.SDK.Protobuf.SensorhealthReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SensorHealth() {
    // The language drops calls to a partial method that has no implementation, so this call does
    // nothing unless another part of the class defines OnConstruction.
    OnConstruction();
  }

  partial void OnConstruction();

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SensorHealth(SensorHealth other) : this() {
    sensoruniqueid_ = other.sensoruniqueid_;
    trackeruniqueid_ = other.trackeruniqueid_;
    // Nested readings are copied with Clone so the copy and the original never share a mutable
    // SensorHealthInfo. Strings and scalars are immutable values and are assigned directly.
    temperature_ = other.temperature_ != null ? other.temperature_.Clone() : null;
    rotation_ = other.rotation_ != null ? other.rotation_.Clone() : null;
    packetrate_ = other.packetrate_ != null ? other.packetrate_.Clone() : null;
    cluttermaperror_ = other.cluttermaperror_;
    systemruntime_ = other.systemruntime_;
    disconnectiontime_ = other.disconnectiontime_;
    rfhealth_ = other.rfhealth_ != null ? other.rfhealth_.Clone() : null;
    // Unknown fields are cloned as well, so the copy still writes them back.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public SensorHealth Clone() {
    return new SensorHealth(this);
  }

  /// <summary>Field number for the "sensoruniqueid" field.</summary>
  public const int SensoruniqueidFieldNumber = 1;
  private string sensoruniqueid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Sensoruniqueid {
    get { return sensoruniqueid_; }
    set {
      // Assigning null throws ArgumentNullException. The empty string is the unset value, and it
      // is the value WriteTo skips.
      sensoruniqueid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "trackeruniqueid" field.</summary>
  public const int TrackeruniqueidFieldNumber = 2;
  private string trackeruniqueid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public string Trackeruniqueid {
    get { return trackeruniqueid_; }
    set {
      trackeruniqueid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "temperature" field.</summary>
  public const int TemperatureFieldNumber = 3;
  private global::Pelnetor.SDK.Protobuf.SensorHealthInfo temperature_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Pelnetor.SDK.Protobuf.SensorHealthInfo Temperature {
    get { return temperature_; }
    set {
      // Unlike the strings, message fields accept null, which marks the reading as absent so
      // WriteTo, CalculateSize and GetHashCode skip it.
      temperature_ = value;
    }
  }

  /// <summary>Field number for the "rotation" field.</summary>
  public const int RotationFieldNumber = 4;
  private global::Pelnetor.SDK.Protobuf.SensorHealthInfo rotation_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Pelnetor.SDK.Protobuf.SensorHealthInfo Rotation {
    get { return rotation_; }
    set {
      rotation_ = value;
    }
  }

  /// <summary>Field number for the "packetrate" field.</summary>
  public const int PacketrateFieldNumber = 5;
  private global::Pelnetor.SDK.Protobuf.SensorHealthInfo packetrate_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Pelnetor.SDK.Protobuf.SensorHealthInfo Packetrate {
    get { return packetrate_; }
    set {
      packetrate_ = value;
    }
  }

  /// <summary>Field number for the "cluttermaperror" field.</summary>
  public const int CluttermaperrorFieldNumber = 6;
  private bool cluttermaperror_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Cluttermaperror {
    get { return cluttermaperror_; }
    set {
      cluttermaperror_ = value;
    }
  }

  /// <summary>Field number for the "systemruntime" field.</summary>
  public const int SystemruntimeFieldNumber = 7;
  private ulong systemruntime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ulong Systemruntime {
    get { return systemruntime_; }
    set {
      systemruntime_ = value;
    }
  }

  /// <summary>Field number for the "disconnectiontime" field.</summary>
  public const int DisconnectiontimeFieldNumber = 8;
  private ulong disconnectiontime_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public ulong Disconnectiontime {
    get { return disconnectiontime_; }
    set {
      disconnectiontime_ = value;
    }
  }

  /// <summary>Field number for the "rfhealth" field.</summary>
  public const int RfhealthFieldNumber = 9;
  private global::Pelnetor.SDK.Protobuf.SensorHealthInfo rfhealth_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public global::Pelnetor.SDK.Protobuf.SensorHealthInfo Rfhealth {
    get { return rfhealth_; }
    set {
      rfhealth_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override bool Equals(object other) {
    // Any object that is not a SensorHealth becomes null through the as cast and therefore
    // compares unequal.
    return Equals(other as SensorHealth);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public bool Equals(SensorHealth other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Sensoruniqueid != other.Sensoruniqueid) return false;
    if (Trackeruniqueid != other.Trackeruniqueid) return false;
    // object.Equals treats two null readings as equal; otherwise it defers to
    // SensorHealthInfo.Equals, which compares values rather than references.
    if (!object.Equals(Temperature, other.Temperature)) return false;
    if (!object.Equals(Rotation, other.Rotation)) return false;
    if (!object.Equals(Packetrate, other.Packetrate)) return false;
    if (Cluttermaperror != other.Cluttermaperror) return false;
    if (Systemruntime != other.Systemruntime) return false;
    if (Disconnectiontime != other.Disconnectiontime) return false;
    if (!object.Equals(Rfhealth, other.Rfhealth)) return false;
    // Two messages with identical known fields still differ if one carries unknown fields the
    // other lacks.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override int GetHashCode() {
    int hash = 1;
    // Default values are skipped, as in WriteTo, so an unset field and one holding its default add
    // nothing to the hash.
    if (Sensoruniqueid.Length != 0) hash ^= Sensoruniqueid.GetHashCode();
    if (Trackeruniqueid.Length != 0) hash ^= Trackeruniqueid.GetHashCode();
    if (temperature_ != null) hash ^= Temperature.GetHashCode();
    if (rotation_ != null) hash ^= Rotation.GetHashCode();
    if (packetrate_ != null) hash ^= Packetrate.GetHashCode();
    if (Cluttermaperror != false) hash ^= Cluttermaperror.GetHashCode();
    if (Systemruntime != 0UL) hash ^= Systemruntime.GetHashCode();
    if (Disconnectiontime != 0UL) hash ^= Disconnectiontime.GetHashCode();
    if (rfhealth_ != null) hash ^= Rfhealth.GetHashCode();
    if (_unknownFields != null) {
      hash ^= _unknownFields.GetHashCode();
    }
    return hash;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public override string ToString() {
    // Renders the message as JSON text for logs and debugging.
    return pb::JsonFormatter.ToDiagnosticString(this);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void WriteTo(pb::CodedOutputStream output) {
    if (Sensoruniqueid.Length != 0) {
      // A raw tag is the field number shifted left three bits, plus the wire type. Field 1 with
      // length-delimited type 2 gives 1*8+2 = 10, and field 2 gives 18.
      output.WriteRawTag(10);
      output.WriteString(Sensoruniqueid);
    }
    if (Trackeruniqueid.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Trackeruniqueid);
    }
    if (temperature_ != null) {
      // Field 3, length-delimited, gives 3*8+2 = 26. The nested reading is written behind its
      // length prefix.
      output.WriteRawTag(26);
      output.WriteMessage(Temperature);
    }
    if (rotation_ != null) {
      output.WriteRawTag(34);
      output.WriteMessage(Rotation);
    }
    if (packetrate_ != null) {
      output.WriteRawTag(42);
      output.WriteMessage(Packetrate);
    }
    if (Cluttermaperror != false) {
      // Field 6 as a varint gives 6*8+0 = 48. Only true is written, so a false value looks the
      // same as an absent one to a reader.
      output.WriteRawTag(48);
      output.WriteBool(Cluttermaperror);
    }
    if (Systemruntime != 0UL) {
      output.WriteRawTag(56);
      // Written as a varint, so small counters take few bytes; 300, for example, needs two.
      output.WriteUInt64(Systemruntime);
    }
    if (Disconnectiontime != 0UL) {
      output.WriteRawTag(64);
      output.WriteUInt64(Disconnectiontime);
    }
    if (rfhealth_ != null) {
      output.WriteRawTag(74);
      output.WriteMessage(Rfhealth);
    }
    if (_unknownFields != null) {
      // Unknown fields always go last, after every known field.
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public int CalculateSize() {
    // Must mirror WriteTo branch for branch. Each known field costs one tag byte, because every
    // field number here is below 16.
    int size = 0;
    if (Sensoruniqueid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Sensoruniqueid);
    }
    if (Trackeruniqueid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Trackeruniqueid);
    }
    if (temperature_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Temperature);
    }
    if (rotation_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Rotation);
    }
    if (packetrate_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Packetrate);
    }
    if (Cluttermaperror != false) {
      // One tag byte plus one byte for the varint encoding of true.
      size += 1 + 1;
    }
    if (Systemruntime != 0UL) {
      // ComputeUInt64Size gives the varint length, from 1 byte for values under 128 up to 10 bytes
      // for the largest. For a value of 300, the field costs 1 + 2 = 3 bytes.
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Systemruntime);
    }
    if (Disconnectiontime != 0UL) {
      size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Disconnectiontime);
    }
    if (rfhealth_ != null) {
      size += 1 + pb::CodedOutputStream.ComputeMessageSize(Rfhealth);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(SensorHealth other) {
    // Merging from null leaves this message unchanged.
    if (other == null) {
      return;
    }
    // Only non-default values from other overwrite this message. An empty string, false or zero in
    // other never clears a value already set here.
    if (other.Sensoruniqueid.Length != 0) {
      Sensoruniqueid = other.Sensoruniqueid;
    }
    if (other.Trackeruniqueid.Length != 0) {
      Trackeruniqueid = other.Trackeruniqueid;
    }
    if (other.temperature_ != null) {
      // A missing reading is created empty first. The merge then copies other's non-default fields
      // into it instead of sharing other's instance.
      if (temperature_ == null) {
        Temperature = new global::Pelnetor.SDK.Protobuf.SensorHealthInfo();
      }
      Temperature.MergeFrom(other.Temperature);
    }
    if (other.rotation_ != null) {
      if (rotation_ == null) {
        Rotation = new global::Pelnetor.SDK.Protobuf.SensorHealthInfo();
      }
      Rotation.MergeFrom(other.Rotation);
    }
    if (other.packetrate_ != null) {
      if (packetrate_ == null) {
        Packetrate = new global::Pelnetor.SDK.Protobuf.SensorHealthInfo();
      }
      Packetrate.MergeFrom(other.Packetrate);
    }
    if (other.Cluttermaperror != false) {
      Cluttermaperror = other.Cluttermaperror;
    }
    if (other.Systemruntime != 0UL) {
      Systemruntime = other.Systemruntime;
    }
    if (other.Disconnectiontime != 0UL) {
      Disconnectiontime = other.Disconnectiontime;
    }
    if (other.rfhealth_ != null) {
      if (rfhealth_ == null) {
        Rfhealth = new global::Pelnetor.SDK.Protobuf.SensorHealthInfo();
      }
      Rfhealth.MergeFrom(other.Rfhealth);
    }
    // Unknown fields from both messages are combined rather than replaced.
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of the input, which ends the loop; each other tag selects one
    // field.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unrecognized tags are stored rather than dropped. This includes a known field number
          // arriving with an unexpected wire type, such as field 1 as a varint (tag 8).
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          // A scalar field that occurs more than once is overwritten each time, so the last value
          // on the wire wins.
          Sensoruniqueid = input.ReadString();
          break;
        }
        case 18: {
          Trackeruniqueid = input.ReadString();
          break;
        }
        case 26: {
          // A message field that occurs more than once merges into the existing reading instead of
          // replacing it.
          if (temperature_ == null) {
            Temperature = new global::Pelnetor.SDK.Protobuf.SensorHealthInfo();
          }
          input.ReadMessage(Temperature);
          break;
        }
        case 34: {
          if (rotation_ == null) {
            Rotation = new global::Pelnetor.SDK.Protobuf.SensorHealthInfo();
          }
          input.ReadMessage(Rotation);
          break;
        }
        case 42: {
          if (packetrate_ == null) {
            Packetrate = new global::Pelnetor.SDK.Protobuf.SensorHealthInfo();
          }
          input.ReadMessage(Packetrate);
          break;
        }
        case 48: {
          Cluttermaperror = input.ReadBool();
          break;
        }
        case 56: {
          // Field 7 as a varint gives 7*8 = 56; field 8 below gives 64.
          Systemruntime = input.ReadUInt64();
          break;
        }
        case 64: {
          Disconnectiontime = input.ReadUInt64();
          break;
        }
        case 74: {
          // Field 9 follows the same create-then-merge pattern as fields 3 to 5.
          if (rfhealth_ == null) {
            Rfhealth = new global::Pelnetor.SDK.Protobuf.SensorHealthInfo();
          }
          input.ReadMessage(Rfhealth);
          break;
        }
      }
    }
  }

}

#endregion

}

#endregion Designer generated code
