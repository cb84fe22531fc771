/*
 * Defines one protobuf message with three 32-bit integer settings and one double threshold, plus a
 * static holder that builds its descriptor from embedded base64 bytes. CpStaticTargetDetection
 * stores each value in a private backing field and treats zero as absent. Serialisation skips zero
 * fields, and MergeFrom(CpStaticTargetDetection) does not copy them. Parsing walks tags until the
 * stream ends and keeps unrecognised fields so they round-trip. The message's Descriptor reads
 * MessageTypes[0] from CpstatictargetdetectionReflection, so that class's static constructor runs
 * before the descriptor is used.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx {

  /// <summary>Holder for reflection information generated from cpstatictargetdetection.proto</summary>
  public static class CpstatictargetdetectionReflection {

    #region Descriptor
    /// <summary>File descriptor for cpstatictargetdetection.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // Accessing this getter triggers the static constructor, so the field is set before it is
      // returned.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, on first access to the class, and decodes the embedded base64 text into
    /// descriptor bytes.
    /// </summary>
    static CpstatictargetdetectionReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1jcHN0YXRpY3RhcmdldGRldGVjdGlvbi5wcm90bxIZVHVuZ3N0ZW4uU0RL",
            "LlByb3RvYnVmLlNweCJqChdDcFN0YXRpY1RhcmdldERldGVjdGlvbhIOCgZh",
            "Y3RpdmUYASABKAUSFwoPYmFzZWxpbmVzYW1wbGVzGAIgASgFEhMKC2xpdmVz",
            "YW1wbGVzGAMgASgFEhEKCXRocmVzaG9sZBgEIAEoAUIcqgIZVHVuZ3N0ZW4u",
            "U0RLLlByb3RvYnVmLlNweGIGcHJvdG8z"));
      // Registers no dependencies and no enums, only this one message. Its four property names are
      // matched by position to fields 1 to 4 of the descriptor.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.Spx.CpStaticTargetDetection), global::Pelnetor.SDK.Protobuf.Spx.CpStaticTargetDetection.Parser, new[]{ "Active", "Baselinesamples", "Livesamples", "Threshold" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  public sealed class CpStaticTargetDetection : pb::IMessage<CpStaticTargetDetection>
  {
    /// <summary>
    /// One shared parser; its factory gives each parse a new empty instance.
    /// </summary>
    private static readonly pb::MessageParser<CpStaticTargetDetection> _parser = new pb::MessageParser<CpStaticTargetDetection>(() => new CpStaticTargetDetection());
    /// <summary>
    /// Null until an unrecognised field is read or merged. It is then kept and written back out
    /// with the known fields.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    /// <summary>Field number for the "active" field.</summary>
    public const int ActiveFieldNumber = 1;
    /// <summary>
    /// Proto3 defaults of zero; a zero value is treated as not present when writing, sizing and
    /// merging.
    /// </summary>
    private int active_;

    /// <summary>Field number for the "baselinesamples" field.</summary>
    public const int BaselinesamplesFieldNumber = 2;
    private int baselinesamples_;

    /// <summary>Field number for the "livesamples" field.</summary>
    public const int LivesamplesFieldNumber = 3;
    private int livesamples_;

    /// <summary>Field number for the "threshold" field.</summary>
    public const int ThresholdFieldNumber = 4;
    private double threshold_;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CpStaticTargetDetection> Parser { get { return _parser; } }

    /// <summary>Metadata</summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      get { return CpstatictargetdetectionReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CpStaticTargetDetection() {
    }

    /// <summary>
    /// Copies the four scalars by value and passes the unknown fields through UnknownFieldSet.Clone
    /// instead of sharing the reference.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CpStaticTargetDetection(CpStaticTargetDetection other) : this() {
      active_ = other.active_;
      baselinesamples_ = other.baselinesamples_;
      livesamples_ = other.livesamples_;
      threshold_ = other.threshold_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CpStaticTargetDetection Clone() {
      return new CpStaticTargetDetection(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Active {
      get { return active_; }
      set {
        active_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Baselinesamples {
      get { return baselinesamples_; }
      set {
        baselinesamples_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Livesamples {
      get { return livesamples_; }
      set {
        livesamples_ = value;
      }
    }

    /// <summary>
    /// Stored without validation; a NaN threshold is accepted and, since NaN != 0D, it is
    /// serialised.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Threshold {
      get { return threshold_; }
      set {
        threshold_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as CpStaticTargetDetection);
    }

    /// <summary>
    /// Threshold is compared by its bits, so NaN matches an identical NaN and 0.0 differs from
    /// -0.0. The unknown fields must match too.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CpStaticTargetDetection other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Active != other.Active) return false;
      if (Baselinesamples != other.Baselinesamples) return false;
      if (Livesamples != other.Livesamples) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Threshold, other.Threshold)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// XORs the hash of each non-zero field into a seed of 1. Fields left at their default
    /// therefore do not change the result.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Active != 0) hash ^= Active.GetHashCode();
      if (Baselinesamples != 0) hash ^= Baselinesamples.GetHashCode();
      if (Livesamples != 0) hash ^= Livesamples.GetHashCode();
      if (Threshold != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Threshold);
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
    /// Tags follow (field &lt;&lt; 3) | wire type. Baselinesamples, field 2 as a varint, gives 16;
    /// Threshold, field 4 as fixed 64-bit, gives 4&lt;&lt;3|1 = 33. Zero values, including a
    /// Threshold of -0.0, are left out.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Active != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Active);
      }
      if (Baselinesamples != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Baselinesamples);
      }
      if (Livesamples != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Livesamples);
      }
      if (Threshold != 0D) {
        output.WriteRawTag(33);
        output.WriteDouble(Threshold);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Must match WriteTo byte for byte. For example, Livesamples = 300 needs a 2-byte varint,
    /// giving 1 + 2 = 3 bytes, while Threshold always costs 1 + 8.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Active != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Active);
      }
      if (Baselinesamples != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Baselinesamples);
      }
      if (Livesamples != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Livesamples);
      }
      if (Threshold != 0D) {
        size += 1 + 8;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Only the non-zero fields of other are copied, so merging cannot clear a value. A null
    /// argument does nothing.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CpStaticTargetDetection other) {
      if (other == null) {
        return;
      }
      if (other.Active != 0) {
        Active = other.Active;
      }
      if (other.Baselinesamples != 0) {
        Baselinesamples = other.Baselinesamples;
      }
      if (other.Livesamples != 0) {
        Livesamples = other.Livesamples;
      }
      if (other.Threshold != 0D) {
        Threshold = other.Threshold;
      }
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads until ReadTag returns 0. A repeated tag overwrites the earlier value, and a tag with
    /// an unexpected wire type for a known field goes to the default branch and is kept as an
    /// unknown field.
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
          case 16: {
            Baselinesamples = input.ReadInt32();
            break;
          }
          case 24: {
            Livesamples = input.ReadInt32();
            break;
          }
          case 33: {
            Threshold = input.ReadDouble();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
