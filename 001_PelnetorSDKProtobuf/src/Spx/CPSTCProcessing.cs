/*
 * Defines one protobuf message of six scalar settings, three 32-bit integers and three doubles,
 * and a static holder that builds the message's descriptor from embedded base64 bytes.
 * CpSTCProcessing keeps each value in a private backing field and treats zero as "not present".
 * WriteTo and CalculateSize skip zero fields, and MergeFrom(CpSTCProcessing) does not copy them.
 * MergeFrom(CodedInputStream) reads tags until the input ends and keeps fields it does not
 * recognise in _unknownFields, so they are written back out unchanged. Reading the message's
 * Descriptor indexes into CpstcprocessingReflection.Descriptor, which forces that class's static
 * constructor to run first.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx {

  /// <summary>Holder for reflection information generated from cpstcprocessing.proto</summary>
  public static class CpstcprocessingReflection {

    #region Descriptor
    /// <summary>File descriptor for cpstcprocessing.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Reading this getter is first use of the class, so the static constructor has already
      // assigned the field by the time it is returned.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned only in the static constructor and never changed afterwards.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the first access to the class, and turns the embedded base64 text into the
    /// bytes of the file descriptor.
    /// </summary>
    static CpstcprocessingReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChVjcHN0Y3Byb2Nlc3NpbmcucHJvdG8SGVR1bmdzdGVuLlNESy5Qcm90b2J1",
            "Zi5TcHginwEKD0NwU1RDUHJvY2Vzc2luZxIOCgZhY3RpdmUYASABKAUSFAoM",
            "Z2FpbmF0cmFuZ2UwGAIgASgBEhkKEWFjdGl2ZXJhbmdlc2FtcGxlGAMgASgF",
            "EhgKEGFjdGl2ZXJhbmdld29ybGQYBCABKAESGAoQc3RhcnRyYW5nZXNhbXBs",
            "ZRgFIAEoBRIXCg9zdGFydHJhbmdld29ybGQYBiABKAFCHKoCGVR1bmdzdGVu",
            "LlNESy5Qcm90b2J1Zi5TcHhiBnByb3RvMw=="));
      // Passes no dependency descriptors and null for enums, so this file registers exactly one
      // message type. The property-name array is matched by position to the descriptor's fields,
      // which is why its order follows field numbers 1 to 6.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.Spx.CpSTCProcessing), global::Pelnetor.SDK.Protobuf.Spx.CpSTCProcessing.Parser, new[]{ "Active", "Gainatrange0", "Activerangesample", "Activerangeworld", "Startrangesample", "Startrangeworld" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  public sealed class CpSTCProcessing : pb::IMessage<CpSTCProcessing>
  {
    /// <summary>
    /// One shared parser for all callers; its factory creates a fresh empty message for each parse,
    /// so parsed instances share no state.
    /// </summary>
    private static readonly pb::MessageParser<CpSTCProcessing> _parser = new pb::MessageParser<CpSTCProcessing>(() => new CpSTCProcessing());
    /// <summary>
    /// Stays null until a field with an unrecognised tag is read or merged in. Once present, it is
    /// written, sized, compared and hashed together with the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "active" field.</summary>
    public const int ActiveFieldNumber = 1;
    /// <summary>
    /// The backing fields start at zero, the proto3 default, and zero doubles as "absent"
    /// throughout serialisation and merging.
    /// </summary>
    private int active_;

    /// <summary>Field number for the "gainatrange0" field.</summary>
    public const int Gainatrange0FieldNumber = 2;
    private double gainatrange0_;

    /// <summary>Field number for the "activerangesample" field.</summary>
    public const int ActiverangesampleFieldNumber = 3;
    private int activerangesample_;

    /// <summary>Field number for the "activerangeworld" field.</summary>
    public const int ActiverangeworldFieldNumber = 4;
    private double activerangeworld_;

    /// <summary>Field number for the "startrangesample" field.</summary>
    public const int StartrangesampleFieldNumber = 5;
    private int startrangesample_;

    /// <summary>Field number for the "startrangeworld" field.</summary>
    public const int StartrangeworldFieldNumber = 6;
    private double startrangeworld_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CpSTCProcessing> Parser { get { return _parser; } }

    /// <summary>Metadata</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is correct because this message is the only type registered in the file
      // descriptor.
      get { return CpstcprocessingReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CpSTCProcessing() {
    }

    /// <summary>
    /// Copies each scalar by value and passes the unknown-field set through UnknownFieldSet.Clone,
    /// rather than assigning the reference, so the copy does not hold the source's set object.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CpSTCProcessing(CpSTCProcessing other) : this() {
      active_ = other.active_;
      gainatrange0_ = other.gainatrange0_;
      activerangesample_ = other.activerangesample_;
      activerangeworld_ = other.activerangeworld_;
      startrangesample_ = other.startrangesample_;
      startrangeworld_ = other.startrangeworld_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CpSTCProcessing Clone() {
      return new CpSTCProcessing(this);
    }

    /// <summary>
    /// The setters store any value without range checks; a negative Active is accepted and, being
    /// non-zero, is serialised like any other value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Active {
      get { return active_; }
      set {
        active_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Gainatrange0 {
      get { return gainatrange0_; }
      set {
        gainatrange0_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Activerangesample {
      get { return activerangesample_; }
      set {
        activerangesample_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Activerangeworld {
      get { return activerangeworld_; }
      set {
        activerangeworld_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Startrangesample {
      get { return startrangesample_; }
      set {
        startrangesample_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Startrangeworld {
      get { return startrangeworld_; }
      set {
        startrangeworld_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CpSTCProcessing);
    }

    /// <summary>
    /// The doubles are compared by bit pattern, not with ==, so two NaNs with identical bits count
    /// as equal while 0.0 and -0.0 do not. The unknown-field sets must also match for the result to
    /// be true.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CpSTCProcessing other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Active != other.Active) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Gainatrange0, other.Gainatrange0)) return false;
      if (Activerangesample != other.Activerangesample) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Activerangeworld, other.Activerangeworld)) return false;
      if (Startrangesample != other.Startrangesample) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Startrangeworld, other.Startrangeworld)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts at 1 and XORs in the hash of each non-zero field, so a default message hashes to 1.
    /// Because -0.0 == 0D, a -0.0 value adds nothing to the hash even though Equals tells it apart
    /// from 0.0.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Active != 0) hash ^= Active.GetHashCode();
      if (Gainatrange0 != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Gainatrange0);
      if (Activerangesample != 0) hash ^= Activerangesample.GetHashCode();
      if (Activerangeworld != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Activerangeworld);
      if (Startrangesample != 0) hash ^= Startrangesample.GetHashCode();
      if (Startrangeworld != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Startrangeworld);
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text for diagnostics through the descriptor, using the property names
      // registered in the static constructor.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Each raw tag is (field number &lt;&lt; 3) | wire type. For Active, field 1 as a varint gives
    /// 1&lt;&lt;3|0 = 8; for Gainatrange0, field 2 as fixed 64-bit gives 2&lt;&lt;3|1 = 17. Fields
    /// are written in field-number order, and any field equal to zero, including a double holding
    /// -0.0, is skipped.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Active != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Active);
      }
      if (Gainatrange0 != 0D) {
        output.WriteRawTag(17);
        output.WriteDouble(Gainatrange0);
      }
      if (Activerangesample != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Activerangesample);
      }
      if (Activerangeworld != 0D) {
        output.WriteRawTag(33);
        output.WriteDouble(Activerangeworld);
      }
      if (Startrangesample != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Startrangesample);
      }
      if (Startrangeworld != 0D) {
        output.WriteRawTag(49);
        output.WriteDouble(Startrangeworld);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Must predict WriteTo's output exactly: each present field costs one tag byte plus its
    /// payload. A double is always 8 bytes, and an int32 is a varint whose length ComputeInt32Size
    /// gives. For example, Active = 5 costs 1 + 1 = 2 bytes, and a negative int32 is sign-extended
    /// to 10 bytes.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Active != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Active);
      }
      if (Gainatrange0 != 0D) {
        size += 1 + 8;
      }
      if (Activerangesample != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Activerangesample);
      }
      if (Activerangeworld != 0D) {
        size += 1 + 8;
      }
      if (Startrangesample != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Startrangesample);
      }
      if (Startrangeworld != 0D) {
        size += 1 + 8;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Copies only the non-zero fields of other, so a merge can never reset a field back to zero. A
    /// null argument leaves this message unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CpSTCProcessing other) {
      if (other == null) {
        return;
      }
      if (other.Active != 0) {
        Active = other.Active;
      }
      if (other.Gainatrange0 != 0D) {
        Gainatrange0 = other.Gainatrange0;
      }
      if (other.Activerangesample != 0) {
        Activerangesample = other.Activerangesample;
      }
      if (other.Activerangeworld != 0D) {
        Activerangeworld = other.Activerangeworld;
      }
      if (other.Startrangesample != 0) {
        Startrangesample = other.Startrangesample;
      }
      if (other.Startrangeworld != 0D) {
        Startrangeworld = other.Startrangeworld;
      }
      // Combines the unknown fields of both messages instead of replacing this message's set.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Loops until ReadTag returns 0 at the end of the input. A tag that is repeated overwrites the
    /// earlier value, so the last one wins. A known field number that arrives with an unexpected
    /// wire type does not match any case and is stored as an unknown field.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            Active = input.ReadInt32();
            break;
          }
          case 17: {
            Gainatrange0 = input.ReadDouble();
            break;
          }
          case 24: {
            Activerangesample = input.ReadInt32();
            break;
          }
          case 33: {
            Activerangeworld = input.ReadDouble();
            break;
          }
          case 40: {
            Startrangesample = input.ReadInt32();
            break;
          }
          case 49: {
            Startrangeworld = input.ReadDouble();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
