/*
 * Holds a protobuf message of two strings and two 32-bit integers, and moves it to and from the
 * protobuf wire format. Parser makes empty instances, and MergeFrom(CodedInputStream) fills them
 * tag by tag. WriteTo emits only fields that differ from their defaults, and CalculateSize must
 * predict exactly those bytes, so the two methods have to change together. Tags the reader does
 * not recognise are kept in _unknownFields and written back after the known fields. Clone, Equals
 * and GetHashCode all take those unknown fields into account.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx;

#region Messages
[global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
public sealed partial class CpAreaTrackingParamsPair : pb::IMessage<CpAreaTrackingParamsPair>
{
  /// <summary>
  /// One parser is shared by every caller; its factory starts each parse from a fresh instance
  /// whose strings are "" and whose integers are zero.
  /// </summary>
  private static readonly pb::MessageParser<CpAreaTrackingParamsPair> _parser = new pb::MessageParser<CpAreaTrackingParamsPair>(() => new CpAreaTrackingParamsPair());
  private pb::UnknownFieldSet _unknownFields;

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pb::MessageParser<CpAreaTrackingParamsPair> Parser { get { return _parser; } }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public static pbr::MessageDescriptor Descriptor {
    // Returns the first message type of the reflection class's file descriptor, looked up again on
    // each access.
    get { return global::Pelnetor.SDK.Protobuf.Spx.CpareatrackingparamspairReflection.Descriptor.MessageTypes[0]; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  pbr::MessageDescriptor pb::IMessage.Descriptor {
    get { return Descriptor; }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CpAreaTrackingParamsPair() {
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CpAreaTrackingParamsPair(CpAreaTrackingParamsPair other) : this() {
    areaid_ = other.areaid_;
    parameterid_ = other.parameterid_;
    order_ = other.order_;
    typeorder_ = other.typeorder_;
    // Strings are immutable, so copying the references is enough. The unknown-field set is cloned
    // so that later merges into the copy leave the source unchanged.
    _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public CpAreaTrackingParamsPair Clone() {
    return new CpAreaTrackingParamsPair(this);
  }

  /// <summary>Field number for the "areaid" field.</summary>
  public const int AreaidFieldNumber = 1;
  private string areaid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Areaid {
    get { return areaid_; }
    set {
      // A null value throws; the empty string is the unset value and is left off the wire.
      areaid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "parameterid" field.</summary>
  public const int ParameteridFieldNumber = 2;
  private string parameterid_ = "";
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public string Parameterid {
    get { return parameterid_; }
    set {
      parameterid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
    }
  }

  /// <summary>Field number for the "order" field.</summary>
  public const int OrderFieldNumber = 3;
  private int order_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Order {
    get { return order_; }
    set {
      order_ = value;
    }
  }

  /// <summary>Field number for the "typeorder" field.</summary>
  public const int TypeorderFieldNumber = 4;
  private int typeorder_;
  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int Typeorder {
    get { return typeorder_; }
    set {
      typeorder_ = value;
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override bool Equals(object other) {
    return Equals(other as CpAreaTrackingParamsPair);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public bool Equals(CpAreaTrackingParamsPair other) {
    if (ReferenceEquals(other, null)) {
      return false;
    }
    if (ReferenceEquals(other, this)) {
      return true;
    }
    if (Areaid != other.Areaid) return false;
    if (Parameterid != other.Parameterid) return false;
    if (Order != other.Order) return false;
    if (Typeorder != other.Typeorder) return false;
    // The static object.Equals treats two null unknown-field sets as equal, so messages without
    // unknown fields compare on the four fields alone.
    return Equals(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public override int GetHashCode() {
    int hash = 1;
    // The hash starts at 1 and XORs in only non-default fields, so equal messages always hash
    // alike. Two equal integers cancel: Order = 5 and Typeorder = 5 give 1 ^ 5 ^ 5 = 1.
    if (Areaid.Length != 0) hash ^= Areaid.GetHashCode();
    if (Parameterid.Length != 0) hash ^= Parameterid.GetHashCode();
    if (Order != 0) hash ^= Order.GetHashCode();
    if (Typeorder != 0) hash ^= Typeorder.GetHashCode();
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
    if (Areaid.Length != 0) {
      // Each tag is the field number shifted left three bits, OR the wire type. Here 10 = (1 << 3)
      // | 2 is length-delimited field 1 and 18 is field 2; 24 and 32 are fields 3 and 4 with
      // varint type 0.
      output.WriteRawTag(10);
      output.WriteString(Areaid);
    }
    if (Parameterid.Length != 0) {
      output.WriteRawTag(18);
      output.WriteString(Parameterid);
    }
    // Zero is the default and is skipped, so an all-default message writes nothing except its
    // unknown fields.
    if (Order != 0) {
      output.WriteRawTag(24);
      output.WriteInt32(Order);
    }
    if (Typeorder != 0) {
      output.WriteRawTag(32);
      output.WriteInt32(Typeorder);
    }
    if (_unknownFields != null) {
      _unknownFields.WriteTo(output);
    }
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public int CalculateSize() {
    int size = 0;
    if (Areaid.Length != 0) {
      // Field numbers below 16 fit a one-byte tag. A string then adds its length prefix and UTF-8
      // bytes, so Areaid = "abc" costs 1 + 1 + 3 = 5 bytes.
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Areaid);
    }
    if (Parameterid.Length != 0) {
      size += 1 + pb::CodedOutputStream.ComputeStringSize(Parameterid);
    }
    if (Order != 0) {
      // An int32 is written as a varint. Order = 300 takes 2 bytes, for 3 in total; a negative
      // value is sign-extended to 64 bits and takes 10 bytes, for 11.
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Order);
    }
    if (Typeorder != 0) {
      size += 1 + pb::CodedOutputStream.ComputeInt32Size(Typeorder);
    }
    if (_unknownFields != null) {
      size += _unknownFields.CalculateSize();
    }
    return size;
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(CpAreaTrackingParamsPair other) {
    if (other == null) {
      return;
    }
    // Only non-default values overwrite, so merging can never reset a field back to "" or 0;
    // assign the property directly to do that.
    if (other.Areaid.Length != 0) {
      Areaid = other.Areaid;
    }
    if (other.Parameterid.Length != 0) {
      Parameterid = other.Parameterid;
    }
    if (other.Order != 0) {
      Order = other.Order;
    }
    if (other.Typeorder != 0) {
      Typeorder = other.Typeorder;
    }
    _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
  }

  [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
  public void MergeFrom(pb::CodedInputStream input) {
    uint tag;
    // ReadTag returns 0 at the end of input, which ends the loop. A field that appears twice keeps
    // its last value, because each case simply assigns.
    while ((tag = input.ReadTag()) != 0) {
    switch(tag) {
        default:
          // Unrecognised tags are stored rather than dropped so they survive re-serialisation.
          // This includes a known field number sent with another wire type, such as tag 8 for
          // field 1.
          _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
          break;
        case 10: {
          Areaid = input.ReadString();
          break;
        }
        case 18: {
          Parameterid = input.ReadString();
          break;
        }
        case 24: {
          Order = input.ReadInt32();
          break;
        }
        case 32: {
          Typeorder = input.ReadInt32();
          break;
        }
      }
    }
  }

}

#endregion


#endregion Designer generated code
