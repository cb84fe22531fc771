/*
 * Holds a playback command message with four scalar fields (mode, speed, loop count and
 * percentage) and converts it to and from the protobuf binary wire format. WriteTo and
 * CalculateSize walk the fields in the same order and skip any field left at its default, so the
 * size reported matches the bytes written. MergeFrom(CodedInputStream) reads tags back until the
 * input ends. Unrecognised tags are kept in _unknownFields and written again after the known
 * fields, so a read-then-write cycle preserves them. Descriptor metadata comes from
 * CpplaybackReflection.
 */
#pragma warning disable 1591, 0612, 3021, 8981
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx {

  #region Messages
  /// <summary>
  /// Setters store values directly with no validation, so any double or int, including NaN or a
  /// negative number, is accepted and serialised as given.
  /// </summary>
  public sealed class CpPlayback : pb::IMessage<CpPlayback>
      , pb::IDeepCloneable<CpPlayback>
      , global::System.IEquatable<CpPlayback>
  {
    /// <summary>
    /// One shared parser; its factory makes an empty message, which the parser then fills through
    /// MergeFrom.
    /// </summary>
    private static readonly pb::MessageParser<CpPlayback> _parser = new pb::MessageParser<CpPlayback>(() => new CpPlayback());
    /// <summary>
    /// Stays null until an unknown tag is read or merged in; WriteTo, CalculateSize and GetHashCode
    /// check for null before using it.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pb::MessageParser<CpPlayback> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is this message's position among the message types of the file descriptor; the
      // first read runs CpplaybackReflection's static constructor.
      get { return global::Pelnetor.SDK.Protobuf.Spx.CpplaybackReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public CpPlayback() {
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public CpPlayback(CpPlayback other) : this() {
      // All four fields are value types, so copying them is enough; only the unknown field set
      // needs its own clone to keep the copy independent.
      playmode_ = other.playmode_;
      playbackspeed_ = other.playbackspeed_;
      playbackloop_ = other.playbackloop_;
      playbackpercentage_ = other.playbackpercentage_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public CpPlayback Clone() {
      return new CpPlayback(this);
    }

    /// <summary>Field number for the "playmode" field.</summary>
    public const int PlaymodeFieldNumber = 1;
    /// <summary>
    /// Starts at Pause, the value that WriteTo, CalculateSize and MergeFrom treat as unset.
    /// </summary>
    private global::Pelnetor.SDK.Protobuf.Spx.PlaybackCommand playmode_ = global::Pelnetor.SDK.Protobuf.Spx.PlaybackCommand.Pause;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public global::Pelnetor.SDK.Protobuf.Spx.PlaybackCommand Playmode {
      get { return playmode_; }
      set {
        playmode_ = value;
      }
    }

    /// <summary>Field number for the "playbackspeed" field.</summary>
    public const int PlaybackspeedFieldNumber = 2;
    private double playbackspeed_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public double Playbackspeed {
      get { return playbackspeed_; }
      set {
        playbackspeed_ = value;
      }
    }

    /// <summary>Field number for the "playbackloop" field.</summary>
    public const int PlaybackloopFieldNumber = 3;
    private int playbackloop_;
    [global::System.Diagnostics.DebuggerNonUserCode]
    public int Playbackloop {
      get { return playbackloop_; }
      set {
        playbackloop_ = value;
      }
    }

    /// <summary>Field number for the "playbackpercentage" field.</summary>
    public const int PlaybackpercentageFieldNumber = 4;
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
      return Equals(other as CpPlayback);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public bool Equals(CpPlayback other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Doubles are compared by bit pattern, so two NaN values with the same bits count as equal
      // here, although == would call them unequal.
      if (Playmode != other.Playmode) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Playbackspeed, other.Playbackspeed)) return false;
      if (Playbackloop != other.Playbackloop) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Playbackpercentage, other.Playbackpercentage)) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public override int GetHashCode() {
      int hash = 1;
      // Only non-default fields are mixed into the hash, which starts at 1; a default message with
      // no unknown fields hashes to 1.
      if (Playmode != global::Pelnetor.SDK.Protobuf.Spx.PlaybackCommand.Pause) hash ^= Playmode.GetHashCode();
      if (Playbackspeed != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Playbackspeed);
      if (Playbackloop != 0) hash ^= Playbackloop.GetHashCode();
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
      // Each raw tag is (field number << 3) | wire type: 8 is field 1 as a varint, 17 is field 2
      // as 64-bit, 24 is field 3 as a varint and 33 is field 4 as 64-bit. A message with every
      // field at default writes zero bytes.
      if (Playmode != global::Pelnetor.SDK.Protobuf.Spx.PlaybackCommand.Pause) {
        output.WriteRawTag(8);
        output.WriteEnum((int) Playmode);
      }
      if (Playbackspeed != 0D) {
        output.WriteRawTag(17);
        output.WriteDouble(Playbackspeed);
      }
      if (Playbackloop != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Playbackloop);
      }
      if (Playbackpercentage != 0D) {
        output.WriteRawTag(33);
        output.WriteDouble(Playbackpercentage);
      }
      // Unknown fields go last, after the known ones, in the order they were read.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public int CalculateSize() {
      int size = 0;
      if (Playmode != global::Pelnetor.SDK.Protobuf.Spx.PlaybackCommand.Pause) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Playmode);
      }
      if (Playbackspeed != 0D) {
        // One tag byte plus a fixed eight-byte double, whatever the value.
        size += 1 + 8;
      }
      if (Playbackloop != 0) {
        // ComputeInt32Size counts varint bytes: 3 takes 1, 300 takes 2 and any negative value
        // takes 10, so a loop count of 300 adds 1 + 2 = 3 bytes.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Playbackloop);
      }
      if (Playbackpercentage != 0D) {
        size += 1 + 8;
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(CpPlayback other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite, so a merge cannot reset a field: if this.Playbackloop
      // is 5 and other.Playbackloop is 0, the result keeps 5.
      if (other.Playmode != global::Pelnetor.SDK.Protobuf.Spx.PlaybackCommand.Pause) {
        Playmode = other.Playmode;
      }
      if (other.Playbackspeed != 0D) {
        Playbackspeed = other.Playbackspeed;
      }
      if (other.Playbackloop != 0) {
        Playbackloop = other.Playbackloop;
      }
      if (other.Playbackpercentage != 0D) {
        Playbackpercentage = other.Playbackpercentage;
      }
      // Unknown fields from other are added to this message's set rather than replacing it.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCode]
    public void MergeFrom(pb::CodedInputStream input) {
            uint tag;
      // ReadTag returns 0 at the end of input, which ends the loop; a later occurrence of the same
      // tag overwrites the earlier value.
      while ((tag = input.ReadTag()) != 0) {
        switch(tag) {
          default:
            // Any tag not matched below is stored here rather than dropped, including a known
            // field number sent with a different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 8: {
            // The int is cast without a check, so a number not defined in PlaybackCommand is kept
            // as it is and written back out by WriteTo.
            Playmode = (global::Pelnetor.SDK.Protobuf.Spx.PlaybackCommand) input.ReadEnum();
            break;
          }
          case 17: {
            Playbackspeed = input.ReadDouble();
            break;
          }
          case 24: {
            Playbackloop = input.ReadInt32();
            break;
          }
          case 33: {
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
