/*
 * Defines a three-field message, holding two identifier strings and a playback percentage,
 * together with the static holder that builds its file descriptor from embedded serialized bytes.
 * CpPlaybackInfo.Descriptor reads entry 0 of that descriptor, so the holder's static constructor
 * runs before any reflection on the message. Serialisation works as it does in CpPlayback: WriteTo
 * and CalculateSize skip empty strings and a zero percentage, MergeFrom(CodedInputStream) loops
 * over tags until the input ends, and unmatched tags are carried in _unknownFields. Unlike
 * CpPlayback, the string setters reject null.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx {

  /// <summary>Holder for reflection information generated from cpplaybackinfo.proto</summary>
  public static class CpplaybackinfoReflection {

    #region Descriptor
    /// <summary>File descriptor for cpplaybackinfo.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned by the static constructor, which runs before the getter can be reached.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Decodes the joined Base64 pieces into descriptor bytes once, on first use of this class.
    /// </summary>
    static CpplaybackinfoReflection() {
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChRjcHBsYXliYWNraW5mby5wcm90bxIZVHVuZ3N0ZW4uU0RLLlByb3RvYnVm",
            "LlNweCJdCg5DcFBsYXliYWNrSW5mbxIWCg5zZW5zb3J1bmlxdWVpZBgBIAEo",
            "CRIXCg90cmFja2VydW5pcXVlaWQYAiABKAkSGgoScGxheWJhY2twZXJjZW50",
            "YWdlGAMgASgBQhyqAhlUdW5nc3Rlbi5TREsuUHJvdG9idWYuU3B4YgZwcm90",
            "bzM="));
      // The first null means the file declares no enums; the message entry lists its three
      // property names in field-number order.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.Spx.CpPlaybackInfo), global::Pelnetor.SDK.Protobuf.Spx.CpPlaybackInfo.Parser, new[]{ "Sensoruniqueid", "Trackeruniqueid", "Playbackpercentage" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// Strings start empty and their setters reject null, so the Length checks elsewhere need no null
  /// test.
  /// </summary>
  public sealed class CpPlaybackInfo : pb::IMessage<CpPlaybackInfo>
      , pb::IDeepCloneable<CpPlaybackInfo>
      , global::System.IEquatable<CpPlaybackInfo>
  {
    /// <summary>
    /// One shared parser; its factory makes an empty message for MergeFrom to fill.
    /// </summary>
    private static readonly pb::MessageParser<CpPlaybackInfo> _parser = new pb::MessageParser<CpPlaybackInfo>(() => new CpPlaybackInfo());
    /// <summary>
    /// Stays null until an unknown tag is read or merged in, so every use is guarded by a null
    /// check.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<CpPlaybackInfo> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      get { return global::Pelnetor.SDK.Protobuf.Spx.CpplaybackinfoReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public CpPlaybackInfo() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public CpPlaybackInfo(CpPlaybackInfo other) : this() {
      // Strings are immutable, so sharing the references still gives an independent copy; only the
      // unknown field set is cloned.
      sensoruniqueid_ = other.sensoruniqueid_;
      trackeruniqueid_ = other.trackeruniqueid_;
      playbackpercentage_ = other.playbackpercentage_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public CpPlaybackInfo Clone() {
      return new CpPlaybackInfo(this);
    }

    /// <summary>Field number for the "sensoruniqueid" field.</summary>
    public const int SensoruniqueidFieldNumber = 1;
    private string sensoruniqueid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string Sensoruniqueid {
      get { return sensoruniqueid_; }
      set {
        // CheckNotNull throws ArgumentNullException for null. To clear the field, assign an empty
        // string, which is also the value WriteTo treats as unset.
        sensoruniqueid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "trackeruniqueid" field.</summary>
    public const int TrackeruniqueidFieldNumber = 2;
    private string trackeruniqueid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCode]
    public string Trackeruniqueid {
      get { return trackeruniqueid_; }
      set {
        trackeruniqueid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "playbackpercentage" field.</summary>
    public const int PlaybackpercentageFieldNumber = 3;
    private double playbackpercentage_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public double Playbackpercentage {
      get { return playbackpercentage_; }
      set {
        playbackpercentage_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override bool Equals(object other) {
      return Equals(other as CpPlaybackInfo);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(CpPlaybackInfo other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // String != is an ordinal comparison, so ids that differ only in letter case are not equal.
      if (Sensoruniqueid != other.Sensoruniqueid) return false;
      if (Trackeruniqueid != other.Trackeruniqueid) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Playbackpercentage, other.Playbackpercentage)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      // Empty strings are skipped. String hash codes in .NET can differ between processes, so this
      // value is only good for in-memory lookups.
      if (Sensoruniqueid.Length != 0) hash ^= Sensoruniqueid.GetHashCode();
      if (Trackeruniqueid.Length != 0) hash ^= Trackeruniqueid.GetHashCode();
      if (Playbackpercentage != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Playbackpercentage);
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void WriteTo(pb::CodedOutputStream output) {
      // Tag 10 is field 1 with wire type 2 (length-delimited), 18 is field 2 with the same type,
      // and 25 is field 3 as a fixed 64-bit double.
      if (Sensoruniqueid.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Sensoruniqueid);
      }
      if (Trackeruniqueid.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Trackeruniqueid);
      }
      if (Playbackpercentage != 0D) {
        output.WriteRawTag(25);
        output.WriteDouble(Playbackpercentage);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (Sensoruniqueid.Length != 0) {
        // ComputeStringSize counts the UTF-8 byte length plus its varint length prefix: "abc"
        // gives 1 + (1 + 3) = 5 bytes, including the tag.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Sensoruniqueid);
      }
      if (Trackeruniqueid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Trackeruniqueid);
      }
      if (Playbackpercentage != 0D) {
        // One tag byte plus a fixed eight-byte double.
        size += 1 + 8;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(CpPlaybackInfo other) {
      if (other == null) {
        return;
      }
      // An empty id in other leaves this message's id unchanged, so a merge can fill in ids but
      // never clear them.
      if (other.Sensoruniqueid.Length != 0) {
        Sensoruniqueid = other.Sensoruniqueid;
      }
      if (other.Trackeruniqueid.Length != 0) {
        Trackeruniqueid = other.Trackeruniqueid;
      }
      if (other.Playbackpercentage != 0D) {
        Playbackpercentage = other.Playbackpercentage;
      }
      // Unknown fields from other are appended to this message's set rather than replacing it.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; a repeated tag overwrites the
      // earlier value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Unmatched tags, including a known field number with a different wire type, are kept
            // so that WriteTo emits them again.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // ReadString reads a length-prefixed UTF-8 value, which replaces any earlier value for
            // this field.
            Sensoruniqueid = input.ReadString();
            break;
          }
          case 18: {
            Trackeruniqueid = input.ReadString();
            break;
          }
          case 25: {
            Playbackpercentage = input.ReadDouble();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
