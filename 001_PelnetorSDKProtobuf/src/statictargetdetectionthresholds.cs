/*
 * Describes a message that pairs one sensor string with a map from string keys to
 * StaticTargetDetectionThresholdData values, and converts it to and from protobuf wire bytes. A
 * static holder decodes the embedded descriptor once, with the record type's descriptor as its
 * dependency, and the message class reads its Descriptor from that holder. WriteTo writes the
 * sensor string, then each map entry through a shared codec, then any unknown fields. Parsing adds
 * map entries one tag at a time. Merging copies a non-empty sensor string and adds the source's
 * entries.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Pelnetor.SDK.Protobuf {

  /// <summary>Holder for reflection information generated from statictargetdetectionthresholds.proto</summary>
  public static class StatictargetdetectionthresholdsReflection {

    #region Descriptor
    /// <summary>File descriptor for statictargetdetectionthresholds.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The field is set by the static constructor, which the runtime runs before the first access
      // to any static member of this holder.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static StatictargetdetectionthresholdsReflection() {
      // The descriptor is embedded as base64 text. It is decoded to bytes here and parsed a single
      // time in the static constructor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "CiVzdGF0aWN0YXJnZXRkZXRlY3Rpb250aHJlc2hvbGRzLnByb3RvEhVUdW5n",
            "c3Rlbi5TREsuUHJvdG9idWYaKHN0YXRpY3RhcmdldGRldGVjdGlvbnRocmVz",
            "aG9sZGRhdGEucHJvdG8igwIKH1N0YXRpY1RhcmdldERldGVjdGlvblRocmVz",
            "aG9sZHMSFgoOc2Vuc29ydW5pcXVlaWQYASABKAkSWgoKdGhyZXNob2xkcxgC",
            "IAMoCzJGLlR1bmdzdGVuLlNESy5Qcm90b2J1Zi5TdGF0aWNUYXJnZXREZXRl",
            "Y3Rpb25UaHJlc2hvbGRzLlRocmVzaG9sZHNFbnRyeRpsCg9UaHJlc2hvbGRz",
            "RW50cnkSCwoDa2V5GAEgASgJEkgKBXZhbHVlGAIgASgLMjkuVHVuZ3N0ZW4u",
            "U0RLLlByb3RvYnVmLlN0YXRpY1RhcmdldERldGVjdGlvblRocmVzaG9sZERh",
            "dGE6AjgBQhiqAhVUdW5nc3Rlbi5TREsuUHJvdG9idWZiBnByb3RvMw=="));
      // The dependency list names the record type's descriptor, so that holder is initialised
      // first. The property names must follow the descriptor's field order. The single null nested
      // slot binds no CLR class to that nested type.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Pelnetor.SDK.Protobuf.StatictargetdetectionthresholddataReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.StaticTargetDetectionThresholds), global::Pelnetor.SDK.Protobuf.StaticTargetDetectionThresholds.Parser, new[]{ "Sensoruniqueid", "Thresholds" }, null, null, null, new pbr::GeneratedClrTypeInfo[] { null, })
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  ///Container for static target detection thresholds
  /// </summary>
  public sealed class StaticTargetDetectionThresholds : pb::IMessage<StaticTargetDetectionThresholds>
  {
    /// <summary>
    /// Shared parser. Its factory gives each parse a fresh, all-default instance, and the incoming
    /// bytes are merged into it.
    /// </summary>
    private static readonly pb::MessageParser<StaticTargetDetectionThresholds> _parser = new pb::MessageParser<StaticTargetDetectionThresholds>(() => new StaticTargetDetectionThresholds());
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<StaticTargetDetectionThresholds> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 0 of this holder's message list. Reading it triggers the holder's static setup
      // described above.
      get { return global::Pelnetor.SDK.Protobuf.StatictargetdetectionthresholdsReflection.Descriptor.MessageTypes[0]; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StaticTargetDetectionThresholds() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StaticTargetDetectionThresholds(StaticTargetDetectionThresholds other) : this() {
      sensoruniqueid_ = other.sensoruniqueid_;
      // Clone gives the copy its own map, so adding or removing keys on either instance leaves the
      // other untouched.
      thresholds_ = other.thresholds_.Clone();
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public StaticTargetDetectionThresholds Clone() {
      return new StaticTargetDetectionThresholds(this);
    }

    /// <summary>Field number for the "sensoruniqueid" field.</summary>
    public const int SensoruniqueidFieldNumber = 1;
    private string sensoruniqueid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Sensoruniqueid {
      get { return sensoruniqueid_; }
      set {
        // CheckNotNull rejects null. An empty string is the unset value and is left off the wire.
        sensoruniqueid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "thresholds" field.</summary>
    public const int ThresholdsFieldNumber = 2;
    /// <summary>
    /// Codec for one map entry. The key is field 1 (tag 10, default empty string) and the value is
    /// field 2 (tag 18). Each whole entry is written under tag 18, which is field 2 of this message
    /// with wire type 2.
    /// </summary>
    private static readonly pbc::MapField<string, global::Pelnetor.SDK.Protobuf.StaticTargetDetectionThresholdData>.Codec _map_thresholds_codec
        = new pbc::MapField<string, global::Pelnetor.SDK.Protobuf.StaticTargetDetectionThresholdData>.Codec(pb::FieldCodec.ForString(10, ""), pb::FieldCodec.ForMessage(18, global::Pelnetor.SDK.Protobuf.StaticTargetDetectionThresholdData.Parser), 18);
    /// <summary>
    /// The field is readonly and exposed only through a getter. Callers can change entries in place
    /// but can never swap in a different map object.
    /// </summary>
    private readonly pbc::MapField<string, global::Pelnetor.SDK.Protobuf.StaticTargetDetectionThresholdData> thresholds_ = new pbc::MapField<string, global::Pelnetor.SDK.Protobuf.StaticTargetDetectionThresholdData>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::MapField<string, global::Pelnetor.SDK.Protobuf.StaticTargetDetectionThresholdData> Thresholds {
      get { return thresholds_; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as StaticTargetDetectionThresholds);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(StaticTargetDetectionThresholds other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Sensoruniqueid != other.Sensoruniqueid) return false;
      // Maps are compared by their keys and values, not by reference.
      if (!Thresholds.Equals(other.Thresholds)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Sensoruniqueid.Length != 0) hash ^= Sensoruniqueid.GetHashCode();
      // The map is XORed into the hash even when empty, unlike the string, which is skipped when
      // empty.
      hash ^= Thresholds.GetHashCode();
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
      if (Sensoruniqueid.Length != 0) {
        // Tag 10 is (1 << 3) | 2: field 1 as a length-delimited string.
        output.WriteRawTag(10);
        output.WriteString(Sensoruniqueid);
      }
      // Each entry is written as its own tag-18 record. An empty map writes nothing.
      thresholds_.WriteTo(output, _map_thresholds_codec);
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Sensoruniqueid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Sensoruniqueid);
      }
      // Sums every entry's tag, length prefix, key bytes and value bytes through the same codec
      // WriteTo uses, so the computed size matches what WriteTo writes.
      size += thresholds_.CalculateSize(_map_thresholds_codec);
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(StaticTargetDetectionThresholds other) {
      // A null source is ignored.
      if (other == null) {
        return;
      }
      if (other.Sensoruniqueid.Length != 0) {
        Sensoruniqueid = other.Sensoruniqueid;
      }
      // Adds the source's entries to this map. The sensor string above is copied only when it is
      // non-empty.
      thresholds_.Add(other.thresholds_);
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // The loop runs until ReadTag returns 0 at the end of the input. Tags with no case are kept
      // in _unknownFields.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            Sensoruniqueid = input.ReadString();
            break;
          }
          case 18: {
            // Each tag-18 record carries one key/value entry. Further records add more entries to
            // the same map instead of replacing it.
            thresholds_.AddEntriesFrom(input, _map_thresholds_codec);
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
