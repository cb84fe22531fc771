/*
 * Holds a radar description as eighteen numbered fields (ten strings, five 32-bit integers and
 * three doubles) and reads and writes them in the protocol buffers wire format. Parser creates an
 * empty instance, and MergeFrom(CodedInputStream) fills it tag by tag. WriteTo and CalculateSize
 * walk the same fields in field-number order and skip every field left at its default ("" or
 * zero), so the two must stay in step byte for byte. Tags the switch does not know are kept in
 * _unknownFields, which is copied, merged, compared, hashed and written back out, so those fields
 * survive a read-then-write round trip.
 */
using Google.Protobuf;
using System;
using System.Diagnostics;

namespace Pelnetor.SDK.Protobuf.Spx {
  public sealed class SPxRadarDetails : IMessage<SPxRadarDetails> {
    /// <summary>
    /// Stays null until an unrecognised tag is read or another instance's unknown fields are merged
    /// in; each method either null-checks it or passes it to UnknownFieldSet helpers that accept
    /// null.
    /// </summary>
    Google.Protobuf.UnknownFieldSet _unknownFields;
    /// <summary>
    /// Wire field numbers. Each tag in WriteTo and MergeFrom is (number &lt;&lt; 3) | wire type;
    /// for example, field 2 as a varint gives (2 &lt;&lt; 3) | 0 = 16.
    /// </summary>
    public const int SensoridFieldNumber = 1;
    public const int NumsamplesFieldNumber = 2;
    /// <summary>
    /// Numeric fields start at 0, which is also the value that WriteTo omits and that
    /// MergeFrom(other) treats as "not set".
    /// </summary>
    int numsamples_;
    public const int NumazimuthsFieldNumber = 3;
    int numazimuths_;
    public const int RangeresolutionFieldNumber = 4;
    double rangeresolution_;
    public const int RangeFieldNumber = 5;
    double range_;
    public const int ExpectedrotationspeedFieldNumber = 6;
    double expectedrotationspeed_;
    public const int ExpectedpacketrateFieldNumber = 7;
    int expectedpacketrate_;
    public const int RadarserialFieldNumber = 8;
    int radarserial_;
    public const int LicenseidFieldNumber = 9;
    public const int OsFieldNumber = 10;
    public const int FirmwareFieldNumber = 11;
    public const int UiFieldNumber = 12;
    public const int OnboardosFieldNumber = 13;
    public const int OnboardfirmwareFieldNumber = 14;
    public const int RadarfpgaFieldNumber = 15;
    public const int AnalogueboardfpgaFieldNumber = 16;
    public const int DigitalboardfpgaFieldNumber = 17;
    public const int ServicedateFieldNumber = 18;
    int servicedate_;
    [DebuggerNonUserCode]
    public static MessageParser<SPxRadarDetails> Parser { get { return _parser; } }

    [DebuggerNonUserCode]
    public static Google.Protobuf.Reflection.MessageDescriptor Descriptor {
      // Takes the first message type from the SpxradardetailsReflection file descriptor, so this
      // message must stay at index 0 in that descriptor.
      get { return global::Pelnetor.SDK.Protobuf.Spx.SpxradardetailsReflection.Descriptor.MessageTypes[0]; }
    }

    [DebuggerNonUserCode]
    Google.Protobuf.Reflection.MessageDescriptor IMessage.Descriptor {
      // Explicit interface member that forwards to the static Descriptor, so callers holding only
      // an IMessage reach the same descriptor.
      get { return Descriptor; }
    }

    /// <summary>
    /// Strings start as "" rather than null, which lets the Length checks in WriteTo,
    /// CalculateSize, GetHashCode and MergeFrom run without null tests; the setters keep this rule
    /// by rejecting null.
    /// </summary>
    string sensorid_ = "";
    string licenseid_ = "";
    string os_ = "";
    string firmware_ = "";
    string ui_ = "";
    string onboardos_ = "";
    string onboardfirmware_ = "";
    string radarfpga_ = "";
    string analogueboardfpga_ = "";
    string digitalboardfpga_ = "";

    [DebuggerNonUserCode]
    public SPxRadarDetails() {
    }

    [DebuggerNonUserCode]
    public SPxRadarDetails(SPxRadarDetails other) : this() {
      sensorid_ = other.sensorid_;
      numsamples_ = other.numsamples_;
      numazimuths_ = other.numazimuths_;
      rangeresolution_ = other.rangeresolution_;
      range_ = other.range_;
      expectedrotationspeed_ = other.expectedrotationspeed_;
      expectedpacketrate_ = other.expectedpacketrate_;
      radarserial_ = other.radarserial_;
      licenseid_ = other.licenseid_;
      os_ = other.os_;
      firmware_ = other.firmware_;
      ui_ = other.ui_;
      onboardos_ = other.onboardos_;
      onboardfirmware_ = other.onboardfirmware_;
      radarfpga_ = other.radarfpga_;
      analogueboardfpga_ = other.analogueboardfpga_;
      digitalboardfpga_ = other.digitalboardfpga_;
      servicedate_ = other.servicedate_;
      _unknownFields = Google.Protobuf.UnknownFieldSet.Clone(other._unknownFields);
    }

    [DebuggerNonUserCode]
    public SPxRadarDetails Clone() {
      // Returns a copy built by the copy constructor, with the same field values and a cloned
      // unknown-field set.
      return new SPxRadarDetails(this);
    }

    [DebuggerNonUserCode]
    public string Sensorid {
      get { return sensorid_; }
      set {
        // CheckNotNull throws on null and keeps the "" invariant; an empty string is accepted and
        // is then left out of the output, the same as never setting it.
        sensorid_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [DebuggerNonUserCode]
    public int Numsamples {
      get { return numsamples_; }
      set {
        // Any int is accepted. A negative value is still written by WriteInt32 as a ten-byte
        // varint, so -1 costs 1 + 10 = 11 bytes in CalculateSize.
        numsamples_ = value;
      }
    }

    [DebuggerNonUserCode]
    public int Numazimuths {
      get { return numazimuths_; }
      set {
        numazimuths_ = value;
      }
    }

    [DebuggerNonUserCode]
    public double Rangeresolution {
      get { return rangeresolution_; }
      set {
        // Any double is accepted, including NaN; NaN != 0D is true, so NaN is written, whereas
        // -0.0 == 0D, so -0.0 is skipped like 0.
        rangeresolution_ = value;
      }
    }

    [DebuggerNonUserCode]
    public double Range {
      get { return range_; }
      set {
        range_ = value;
      }
    }

    [DebuggerNonUserCode]
    public double Expectedrotationspeed {
      get { return expectedrotationspeed_; }
      set {
        expectedrotationspeed_ = value;
      }
    }

    [DebuggerNonUserCode]
    public int Expectedpacketrate {
      get { return expectedpacketrate_; }
      set {
        expectedpacketrate_ = value;
      }
    }

    [DebuggerNonUserCode]
    public int Radarserial {
      get { return radarserial_; }
      set {
        radarserial_ = value;
      }
    }

    [DebuggerNonUserCode]
    public string Licenseid {
      get { return licenseid_; }
      set {
        licenseid_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [DebuggerNonUserCode]
    public string Os {
      get { return os_; }
      set {
        os_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [DebuggerNonUserCode]
    public string Firmware {
      get { return firmware_; }
      set {
        firmware_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [DebuggerNonUserCode]
    public string Ui {
      get { return ui_; }
      set {
        ui_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [DebuggerNonUserCode]
    public string Onboardos {
      get { return onboardos_; }
      set {
        onboardos_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [DebuggerNonUserCode]
    public string Onboardfirmware {
      get { return onboardfirmware_; }
      set {
        onboardfirmware_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [DebuggerNonUserCode]
    public string Radarfpga {
      get { return radarfpga_; }
      set {
        radarfpga_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [DebuggerNonUserCode]
    public string Analogueboardfpga {
      get { return analogueboardfpga_; }
      set {
        analogueboardfpga_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [DebuggerNonUserCode]
    public string Digitalboardfpga {
      get { return digitalboardfpga_; }
      set {
        digitalboardfpga_ = Google.Protobuf.ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [DebuggerNonUserCode]
    public int Servicedate {
      get { return servicedate_; }
      set {
        servicedate_ = value;
      }
    }

    [DebuggerNonUserCode]
    public override bool Equals(object other) {
      // The as-cast yields null for any other type, so the typed overload returns false for it.
      return Equals(other as SPxRadarDetails);
    }

    [DebuggerNonUserCode]
    public bool Equals(SPxRadarDetails other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Strings are compared by value with the string != operator, not by reference.
      if (Sensorid != other.Sensorid) return false;
      if (Numsamples != other.Numsamples) return false;
      if (Numazimuths != other.Numazimuths) return false;
      // Doubles are compared by bit pattern, so NaN equals NaN, but 0.0 and -0.0 count as
      // different.
      if (!Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Rangeresolution, other.Rangeresolution)) return false;
      if (!Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Range, other.Range)) return false;
      if (!Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Expectedrotationspeed, other.Expectedrotationspeed)) return false;
      if (Expectedpacketrate != other.Expectedpacketrate) return false;
      if (Radarserial != other.Radarserial) return false;
      if (Licenseid != other.Licenseid) return false;
      if (Os != other.Os) return false;
      if (Firmware != other.Firmware) return false;
      if (Ui != other.Ui) return false;
      if (Onboardos != other.Onboardos) return false;
      if (Onboardfirmware != other.Onboardfirmware) return false;
      if (Radarfpga != other.Radarfpga) return false;
      if (Analogueboardfpga != other.Analogueboardfpga) return false;
      if (Digitalboardfpga != other.Digitalboardfpga) return false;
      if (Servicedate != other.Servicedate) return false;
      // object.Equals treats two null sets as equal and otherwise defers to UnknownFieldSet's own
      // equality.
      return Equals(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    public override int GetHashCode() {
      // Starts at 1 and XORs in only non-default fields, so a field at its default adds nothing;
      // instances that are equal under Equals therefore get the same hash.
      int hash = 1;
      if (Sensorid.Length != 0) hash ^= Sensorid.GetHashCode();
      if (Numsamples != 0) hash ^= Numsamples.GetHashCode();
      if (Numazimuths != 0) hash ^= Numazimuths.GetHashCode();
      if (Rangeresolution != 0D) hash ^= Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Rangeresolution);
      if (Range != 0D) hash ^= Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Range);
      if (Expectedrotationspeed != 0D) hash ^= Google.Protobuf.Collections.ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Expectedrotationspeed);
      if (Expectedpacketrate != 0) hash ^= Expectedpacketrate.GetHashCode();
      if (Radarserial != 0) hash ^= Radarserial.GetHashCode();
      if (Licenseid.Length != 0) hash ^= Licenseid.GetHashCode();
      if (Os.Length != 0) hash ^= Os.GetHashCode();
      if (Firmware.Length != 0) hash ^= Firmware.GetHashCode();
      if (Ui.Length != 0) hash ^= Ui.GetHashCode();
      if (Onboardos.Length != 0) hash ^= Onboardos.GetHashCode();
      if (Onboardfirmware.Length != 0) hash ^= Onboardfirmware.GetHashCode();
      if (Radarfpga.Length != 0) hash ^= Radarfpga.GetHashCode();
      if (Analogueboardfpga.Length != 0) hash ^= Analogueboardfpga.GetHashCode();
      if (Digitalboardfpga.Length != 0) hash ^= Digitalboardfpga.GetHashCode();
      if (Servicedate != 0) hash ^= Servicedate.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [DebuggerNonUserCode]
    public override string ToString() {
      // Renders the message as diagnostic JSON through JsonFormatter.
      return Google.Protobuf.JsonFormatter.ToDiagnosticString(this);
    }

    [DebuggerNonUserCode]
    public void WriteTo(Google.Protobuf.CodedOutputStream output) {
      // Tag 10 = (1 << 3) | 2: field 1 is length-delimited, so WriteString writes the length
      // followed by the UTF-8 bytes.
      if (Sensorid.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Sensorid);
      }
      if (Numsamples != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Numsamples);
      }
      if (Numazimuths != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Numazimuths);
      }
      if (Rangeresolution != 0D) {
        // Tag 33 = (4 << 3) | 1: doubles use the fixed 64-bit wire type and always take 8 bytes.
        output.WriteRawTag(33);
        output.WriteDouble(Rangeresolution);
      }
      if (Range != 0D) {
        output.WriteRawTag(41);
        output.WriteDouble(Range);
      }
      if (Expectedrotationspeed != 0D) {
        output.WriteRawTag(49);
        output.WriteDouble(Expectedrotationspeed);
      }
      if (Expectedpacketrate != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Expectedpacketrate);
      }
      if (Radarserial != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(Radarserial);
      }
      if (Licenseid.Length != 0) {
        output.WriteRawTag(74);
        output.WriteString(Licenseid);
      }
      if (Os.Length != 0) {
        output.WriteRawTag(82);
        output.WriteString(Os);
      }
      if (Firmware.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(Firmware);
      }
      if (Ui.Length != 0) {
        output.WriteRawTag(98);
        output.WriteString(Ui);
      }
      if (Onboardos.Length != 0) {
        output.WriteRawTag(106);
        output.WriteString(Onboardos);
      }
      if (Onboardfirmware.Length != 0) {
        output.WriteRawTag(114);
        output.WriteString(Onboardfirmware);
      }
      if (Radarfpga.Length != 0) {
        output.WriteRawTag(122);
        output.WriteString(Radarfpga);
      }
      if (Analogueboardfpga.Length != 0) {
        // Field numbers from 16 upward give tags of 128 or more, which need a two-byte varint: (16
        // << 3) | 2 = 130 is written as the bytes 130 and 1.
        output.WriteRawTag(130, 1);
        output.WriteString(Analogueboardfpga);
      }
      if (Digitalboardfpga.Length != 0) {
        output.WriteRawTag(138, 1);
        output.WriteString(Digitalboardfpga);
      }
      if (Servicedate != 0) {
        // (18 << 3) | 0 = 144 is written as the bytes 144 and 1.
        output.WriteRawTag(144, 1);
        output.WriteInt32(Servicedate);
      }
      if (_unknownFields != null) {
        // Unknown fields are written after all known fields, in the form in which they were read
        // or merged.
        _unknownFields.WriteTo(output);
      }
    }

    [DebuggerNonUserCode]
    public int CalculateSize() {
      // Must match WriteTo exactly: each field present adds its tag bytes (1 for fields 1 to 15, 2
      // for fields 16 to 18) plus its value size. For example, Sensorid "ab" adds 1 + (1 length
      // byte + 2) = 4.
      int size = 0;
      if (Sensorid.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Sensorid);
      }
      if (Numsamples != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Numsamples);
      }
      if (Numazimuths != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Numazimuths);
      }
      if (Rangeresolution != 0D) {
        // A double is fixed at 8 bytes, so it adds 1 tag byte + 8 = 9 whatever its value.
        size += 1 + 8;
      }
      if (Range != 0D) {
        size += 1 + 8;
      }
      if (Expectedrotationspeed != 0D) {
        size += 1 + 8;
      }
      if (Expectedpacketrate != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Expectedpacketrate);
      }
      if (Radarserial != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Radarserial);
      }
      if (Licenseid.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Licenseid);
      }
      if (Os.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Os);
      }
      if (Firmware.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Firmware);
      }
      if (Ui.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Ui);
      }
      if (Onboardos.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Onboardos);
      }
      if (Onboardfirmware.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Onboardfirmware);
      }
      if (Radarfpga.Length != 0) {
        size += 1 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Radarfpga);
      }
      if (Analogueboardfpga.Length != 0) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Analogueboardfpga);
      }
      if (Digitalboardfpga.Length != 0) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeStringSize(Digitalboardfpga);
      }
      if (Servicedate != 0) {
        size += 2 + Google.Protobuf.CodedOutputStream.ComputeInt32Size(Servicedate);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [DebuggerNonUserCode]
    public void MergeFrom(SPxRadarDetails other) {
      // A null source is ignored, and the instance is left unchanged.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a source field set to 0 or "" cannot clear a value
      // here. For example, with this.Range = 5 and other.Range = 0, Range stays 5.
      if (other.Sensorid.Length != 0) {
        Sensorid = other.Sensorid;
      }
      if (other.Numsamples != 0) {
        Numsamples = other.Numsamples;
      }
      if (other.Numazimuths != 0) {
        Numazimuths = other.Numazimuths;
      }
      if (other.Rangeresolution != 0D) {
        Rangeresolution = other.Rangeresolution;
      }
      if (other.Range != 0D) {
        Range = other.Range;
      }
      if (other.Expectedrotationspeed != 0D) {
        Expectedrotationspeed = other.Expectedrotationspeed;
      }
      if (other.Expectedpacketrate != 0) {
        Expectedpacketrate = other.Expectedpacketrate;
      }
      if (other.Radarserial != 0) {
        Radarserial = other.Radarserial;
      }
      if (other.Licenseid.Length != 0) {
        Licenseid = other.Licenseid;
      }
      if (other.Os.Length != 0) {
        Os = other.Os;
      }
      if (other.Firmware.Length != 0) {
        Firmware = other.Firmware;
      }
      if (other.Ui.Length != 0) {
        Ui = other.Ui;
      }
      if (other.Onboardos.Length != 0) {
        Onboardos = other.Onboardos;
      }
      if (other.Onboardfirmware.Length != 0) {
        Onboardfirmware = other.Onboardfirmware;
      }
      if (other.Radarfpga.Length != 0) {
        Radarfpga = other.Radarfpga;
      }
      if (other.Analogueboardfpga.Length != 0) {
        Analogueboardfpga = other.Analogueboardfpga;
      }
      if (other.Digitalboardfpga.Length != 0) {
        Digitalboardfpga = other.Digitalboardfpga;
      }
      if (other.Servicedate != 0) {
        Servicedate = other.Servicedate;
      }
      // Merges the source's unknown fields into this instance's set, which may create it if it is
      // still null.
      _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [DebuggerNonUserCode]
    public void MergeFrom(Google.Protobuf.CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A tag that appears twice
      // is handled by the setter overwriting the field, so the last value wins.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag not listed below is kept in _unknownFields. This includes a known field
            // number sent with another wire type; for example, field 2 sent length-delimited has
            // tag 18, not 16.
            _unknownFields = Google.Protobuf.UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // The setter's null check cannot fail here, because ReadString returns a string for
            // every well-formed entry.
            Sensorid = input.ReadString();
            break;
          }
          case 16: {
            Numsamples = input.ReadInt32();
            break;
          }
          case 24: {
            Numazimuths = input.ReadInt32();
            break;
          }
          case 33: {
            Rangeresolution = input.ReadDouble();
            break;
          }
          case 41: {
            Range = input.ReadDouble();
            break;
          }
          case 49: {
            Expectedrotationspeed = input.ReadDouble();
            break;
          }
          case 56: {
            Expectedpacketrate = input.ReadInt32();
            break;
          }
          case 64: {
            Radarserial = input.ReadInt32();
            break;
          }
          case 74: {
            Licenseid = input.ReadString();
            break;
          }
          case 82: {
            Os = input.ReadString();
            break;
          }
          case 90: {
            Firmware = input.ReadString();
            break;
          }
          case 98: {
            Ui = input.ReadString();
            break;
          }
          case 106: {
            Onboardos = input.ReadString();
            break;
          }
          case 114: {
            Onboardfirmware = input.ReadString();
            break;
          }
          case 122: {
            Radarfpga = input.ReadString();
            break;
          }
          // ReadTag decodes the whole varint, so the two bytes 130 and 1 from WriteTo arrive as
          // the single value 130.
          case 130: {
            Analogueboardfpga = input.ReadString();
            break;
          }
          case 138: {
            Digitalboardfpga = input.ReadString();
            break;
          }
          case 144: {
            Servicedate = input.ReadInt32();
            break;
          }
        }
      }
    }

    /// <summary>
    /// Created once per type; its factory is the parameterless constructor, so every parse starts
    /// from the all-default state.
    /// </summary>
    private static readonly MessageParser<SPxRadarDetails> _parser = new MessageParser<SPxRadarDetails>(() => new SPxRadarDetails());
  }
}
