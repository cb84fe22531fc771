/*
 * Holds one track record as a proto3 message with twenty fields and provides copying, equality,
 * hashing, binary encoding, size calculation and merging for it. WriteTo, CalculateSize and both
 * MergeFrom overloads walk the same fields in field-number order and skip any field still at its
 * default (zero or empty string), so any change to the schema must touch all of them together.
 * MergeFrom(CodedInputStream) reverses WriteTo by switching on each wire tag. Tags it does not
 * recognize are kept in _unknownFields, which are cloned, compared, hashed and written back after
 * the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf {

  public sealed partial class DistributionTrack : pb::IMessage<DistributionTrack>
  {
    /// <summary>
    /// One shared parser for all callers; its factory starts each parse from a fresh empty
    /// instance, which MergeFrom(CodedInputStream) then fills.
    /// </summary>
    private static readonly pb::MessageParser<DistributionTrack> _parser = new pb::MessageParser<DistributionTrack>(() => new DistributionTrack());
    /// <summary>
    /// Stays null until an unrecognized tag is read or merged; every use below checks for null or
    /// goes through UnknownFieldSet helpers that accept null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pb::MessageParser<DistributionTrack> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public static pbr::MessageDescriptor Descriptor {
      // The schema for this message is the first message type in the DistributiontrackReflection
      // file descriptor.
      get { return global::Pelnetor.SDK.Protobuf.DistributiontrackReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DistributionTrack() {
      // OnConstruction is a partial hook; if no other part of the class implements it, the
      // language removes the call entirely.
      OnConstruction();
    }

    partial void OnConstruction();

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DistributionTrack(DistributionTrack other) : this() {
      // Copying field by field is a full copy here, because every field is a value type or an
      // immutable string.
      uniqueid_ = other.uniqueid_;
      trackid_ = other.trackid_;
      senderid_ = other.senderid_;
      channelid_ = other.channelid_;
      speedmps_ = other.speedmps_;
      coursedegrees_ = other.coursedegrees_;
      classification_ = other.classification_;
      classificationprobability_ = other.classificationprobability_;
      xposition_ = other.xposition_;
      yposition_ = other.yposition_;
      latitude_ = other.latitude_;
      longitude_ = other.longitude_;
      tag_ = other.tag_;
      sizeinaz_ = other.sizeinaz_;
      sizeinrange_ = other.sizeinrange_;
      seen_ = other.seen_;
      coasts_ = other.coasts_;
      laneuserid_ = other.laneuserid_;
      sectionuserid_ = other.sectionuserid_;
      carriagewayname_ = other.carriagewayname_;
      // Unknown fields are cloned rather than shared, so merging into the copy later cannot change
      // the source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public DistributionTrack Clone() {
      // Returns an independent copy through the copy constructor.
      return new DistributionTrack(this);
    }

    /// <summary>Field number for the "uniqueid" field.</summary>
    public const int UniqueidFieldNumber = 1;
    /// <summary>
    /// String fields start as empty strings, so the Length checks in WriteTo, CalculateSize and
    /// MergeFrom never meet null.
    /// </summary>
    private string uniqueid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Uniqueid {
      get { return uniqueid_; }
      set {
        // ProtoPreconditions.CheckNotNull throws ArgumentNullException for null; callers must pass
        // an empty string to clear the field.
        uniqueid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "trackid" field.</summary>
    public const int TrackidFieldNumber = 2;
    private int trackid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Trackid {
      get { return trackid_; }
      set {
        trackid_ = value;
      }
    }

    /// <summary>Field number for the "senderid" field.</summary>
    public const int SenderidFieldNumber = 3;
    private long senderid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long Senderid {
      get { return senderid_; }
      set {
        senderid_ = value;
      }
    }

    /// <summary>Field number for the "channelid" field.</summary>
    public const int ChannelidFieldNumber = 4;
    /// <summary>
    /// Encoded as an unsigned varint under tag 32 (field 4 shifted left three bits, wire type 0).
    /// </summary>
    private uint channelid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Channelid {
      get { return channelid_; }
      set {
        channelid_ = value;
      }
    }

    /// <summary>Field number for the "speedmps" field.</summary>
    public const int SpeedmpsFieldNumber = 5;
    /// <summary>
    /// Every double field goes on the wire as a fixed 8-byte value (wire type 1), so its cost does
    /// not depend on its magnitude.
    /// </summary>
    private double speedmps_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double Speedmps {
      get { return speedmps_; }
      set {
        speedmps_ = value;
      }
    }

    /// <summary>Field number for the "coursedegrees" field.</summary>
    public const int CoursedegreesFieldNumber = 6;
    private double coursedegrees_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double Coursedegrees {
      get { return coursedegrees_; }
      set {
        coursedegrees_ = value;
      }
    }

    /// <summary>Field number for the "classification" field.</summary>
    public const int ClassificationFieldNumber = 7;
    private int classification_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Classification {
      get { return classification_; }
      set {
        classification_ = value;
      }
    }

    /// <summary>Field number for the "classificationprobability" field.</summary>
    public const int ClassificationprobabilityFieldNumber = 8;
    private double classificationprobability_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double Classificationprobability {
      get { return classificationprobability_; }
      set {
        classificationprobability_ = value;
      }
    }

    /// <summary>Field number for the "xposition" field.</summary>
    public const int XpositionFieldNumber = 9;
    private double xposition_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double Xposition {
      get { return xposition_; }
      set {
        xposition_ = value;
      }
    }

    /// <summary>Field number for the "yposition" field.</summary>
    public const int YpositionFieldNumber = 10;
    private double yposition_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double Yposition {
      get { return yposition_; }
      set {
        yposition_ = value;
      }
    }

    /// <summary>Field number for the "latitude" field.</summary>
    public const int LatitudeFieldNumber = 11;
    private double latitude_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double Latitude {
      get { return latitude_; }
      set {
        latitude_ = value;
      }
    }

    /// <summary>Field number for the "longitude" field.</summary>
    public const int LongitudeFieldNumber = 12;
    private double longitude_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double Longitude {
      get { return longitude_; }
      set {
        longitude_ = value;
      }
    }

    /// <summary>Field number for the "tag" field.</summary>
    public const int TagFieldNumber = 13;
    private string tag_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Tag {
      get { return tag_; }
      set {
        tag_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "sizeinaz" field.</summary>
    public const int SizeinazFieldNumber = 14;
    private double sizeinaz_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double Sizeinaz {
      get { return sizeinaz_; }
      set {
        sizeinaz_ = value;
      }
    }

    /// <summary>Field number for the "sizeinrange" field.</summary>
    public const int SizeinrangeFieldNumber = 15;
    private double sizeinrange_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public double Sizeinrange {
      get { return sizeinrange_; }
      set {
        sizeinrange_ = value;
      }
    }

    /// <summary>Field number for the "seen" field.</summary>
    public const int SeenFieldNumber = 16;
    /// <summary>
    /// Field 16 and above need a two-byte tag, which is why WriteTo and CalculateSize treat fields
    /// 16 to 20 differently from fields 1 to 15.
    /// </summary>
    private uint seen_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public uint Seen {
      get { return seen_; }
      set {
        seen_ = value;
      }
    }

    /// <summary>Field number for the "coasts" field.</summary>
    public const int CoastsFieldNumber = 17;
    private int coasts_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int Coasts {
      get { return coasts_; }
      set {
        coasts_ = value;
      }
    }

    /// <summary>Field number for the "laneuserid" field.</summary>
    public const int LaneuseridFieldNumber = 18;
    private long laneuserid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long Laneuserid {
      get { return laneuserid_; }
      set {
        laneuserid_ = value;
      }
    }

    /// <summary>Field number for the "sectionuserid" field.</summary>
    public const int SectionuseridFieldNumber = 19;
    private long sectionuserid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public long Sectionuserid {
      get { return sectionuserid_; }
      set {
        sectionuserid_ = value;
      }
    }

    /// <summary>Field number for the "carriagewayname" field.</summary>
    public const int CarriagewaynameFieldNumber = 20;
    private string carriagewayname_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public string Carriagewayname {
      get { return carriagewayname_; }
      set {
        carriagewayname_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override bool Equals(object other) {
      // Casting with as turns a null or a different type into null, which the typed overload then
      // rejects.
      return Equals(other as DistributionTrack);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public bool Equals(DistributionTrack other) {
      // A null argument is never equal to an instance.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Comparing against the same instance short-circuits to true without visiting the fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Uniqueid != other.Uniqueid) return false;
      if (Trackid != other.Trackid) return false;
      if (Senderid != other.Senderid) return false;
      if (Channelid != other.Channelid) return false;
      // Doubles are compared by their bit patterns. Two NaN values with identical bits count as
      // equal, while 0.0 and -0.0 count as different, unlike the == operator.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Speedmps, other.Speedmps)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Coursedegrees, other.Coursedegrees)) return false;
      if (Classification != other.Classification) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Classificationprobability, other.Classificationprobability)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Xposition, other.Xposition)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Yposition, other.Yposition)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Latitude, other.Latitude)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Longitude, other.Longitude)) return false;
      if (Tag != other.Tag) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Sizeinaz, other.Sizeinaz)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Sizeinrange, other.Sizeinrange)) return false;
      if (Seen != other.Seen) return false;
      if (Coasts != other.Coasts) return false;
      if (Laneuserid != other.Laneuserid) return false;
      if (Sectionuserid != other.Sectionuserid) return false;
      if (Carriagewayname != other.Carriagewayname) return false;
      // Messages with the same known fields still differ if their preserved unknown fields differ.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override int GetHashCode() {
      // Starts at 1 and XORs in the hash of each non-default field. Fields at their defaults add
      // nothing, so a message with every field at default hashes to 1.
      int hash = 1;
      if (Uniqueid.Length != 0) hash ^= Uniqueid.GetHashCode();
      if (Trackid != 0) hash ^= Trackid.GetHashCode();
      if (Senderid != 0L) hash ^= Senderid.GetHashCode();
      if (Channelid != 0) hash ^= Channelid.GetHashCode();
      // Uses the same bitwise double comparer as Equals, so hashing stays consistent with
      // equality.
      if (Speedmps != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Speedmps);
      if (Coursedegrees != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Coursedegrees);
      if (Classification != 0) hash ^= Classification.GetHashCode();
      if (Classificationprobability != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Classificationprobability);
      if (Xposition != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Xposition);
      if (Yposition != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Yposition);
      if (Latitude != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Latitude);
      if (Longitude != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Longitude);
      if (Tag.Length != 0) hash ^= Tag.GetHashCode();
      if (Sizeinaz != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Sizeinaz);
      if (Sizeinrange != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Sizeinrange);
      if (Seen != 0) hash ^= Seen.GetHashCode();
      if (Coasts != 0) hash ^= Coasts.GetHashCode();
      if (Laneuserid != 0L) hash ^= Laneuserid.GetHashCode();
      if (Sectionuserid != 0L) hash ^= Sectionuserid.GetHashCode();
      if (Carriagewayname.Length != 0) hash ^= Carriagewayname.GetHashCode();
      // Unknown fields join the hash because Equals also compares them.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public override string ToString() {
      // Produces JSON text meant for logging and debugging, not for wire exchange.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void WriteTo(pb::CodedOutputStream output) {
      // Proto3 omits defaults: a field at zero or at the empty string is not written, and a reader
      // restores it as its default.
      if (Uniqueid.Length != 0) {
        // The tag is (field number << 3) | wire type. For example, field 1 as a length-delimited
        // string gives (1 << 3) | 2 = 10.
        output.WriteRawTag(10);
        output.WriteString(Uniqueid);
      }
      if (Trackid != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Trackid);
      }
      if (Senderid != 0L) {
        output.WriteRawTag(24);
        output.WriteInt64(Senderid);
      }
      if (Channelid != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(Channelid);
      }
      if (Speedmps != 0D) {
        // Tag 41 is (5 << 3) | 1, where wire type 1 marks a fixed 64-bit value.
        output.WriteRawTag(41);
        output.WriteDouble(Speedmps);
      }
      if (Coursedegrees != 0D) {
        output.WriteRawTag(49);
        output.WriteDouble(Coursedegrees);
      }
      if (Classification != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Classification);
      }
      if (Classificationprobability != 0D) {
        output.WriteRawTag(65);
        output.WriteDouble(Classificationprobability);
      }
      if (Xposition != 0D) {
        output.WriteRawTag(73);
        output.WriteDouble(Xposition);
      }
      if (Yposition != 0D) {
        output.WriteRawTag(81);
        output.WriteDouble(Yposition);
      }
      if (Latitude != 0D) {
        output.WriteRawTag(89);
        output.WriteDouble(Latitude);
      }
      if (Longitude != 0D) {
        output.WriteRawTag(97);
        output.WriteDouble(Longitude);
      }
      if (Tag.Length != 0) {
        output.WriteRawTag(106);
        output.WriteString(Tag);
      }
      if (Sizeinaz != 0D) {
        output.WriteRawTag(113);
        output.WriteDouble(Sizeinaz);
      }
      if (Sizeinrange != 0D) {
        output.WriteRawTag(121);
        output.WriteDouble(Sizeinrange);
      }
      if (Seen != 0) {
        // The tag value 128 is (16 << 3) | 0. As a varint it needs two bytes: 0x80 (the low seven
        // bits, all zero, with the continuation bit set) followed by 0x01.
        output.WriteRawTag(128, 1);
        output.WriteUInt32(Seen);
      }
      if (Coasts != 0) {
        output.WriteRawTag(136, 1);
        output.WriteInt32(Coasts);
      }
      if (Laneuserid != 0L) {
        output.WriteRawTag(144, 1);
        output.WriteInt64(Laneuserid);
      }
      if (Sectionuserid != 0L) {
        output.WriteRawTag(152, 1);
        output.WriteInt64(Sectionuserid);
      }
      if (Carriagewayname.Length != 0) {
        // Tag value 162 is (20 << 3) | 2. Its varint bytes are 162 (the low seven bits, 34, plus
        // the continuation bit 128) followed by 1.
        output.WriteRawTag(162, 1);
        output.WriteString(Carriagewayname);
      }
      // Unknown fields go after all known fields, in the order they were read.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public int CalculateSize() {
      // Must mirror WriteTo exactly: the same fields, the same default checks and the same tag
      // widths. Otherwise a buffer sized from this result will not match the bytes written.
      int size = 0;
      if (Uniqueid.Length != 0) {
        // One byte for tag 10, plus ComputeStringSize, which covers the UTF-8 length prefix and
        // the bytes themselves.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Uniqueid);
      }
      if (Trackid != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Trackid);
      }
      if (Senderid != 0L) {
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Senderid);
      }
      if (Channelid != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Channelid);
      }
      if (Speedmps != 0D) {
        // One tag byte plus eight fixed bytes, so each non-default double adds 9.
        size += 1 + 8;
      }
      if (Coursedegrees != 0D) {
        size += 1 + 8;
      }
      if (Classification != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Classification);
      }
      if (Classificationprobability != 0D) {
        size += 1 + 8;
      }
      if (Xposition != 0D) {
        size += 1 + 8;
      }
      if (Yposition != 0D) {
        size += 1 + 8;
      }
      if (Latitude != 0D) {
        size += 1 + 8;
      }
      if (Longitude != 0D) {
        size += 1 + 8;
      }
      if (Tag.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Tag);
      }
      if (Sizeinaz != 0D) {
        size += 1 + 8;
      }
      if (Sizeinrange != 0D) {
        size += 1 + 8;
      }
      if (Seen != 0) {
        // Two tag bytes for field numbers 16 to 20, plus the varint length of the value.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Seen);
      }
      if (Coasts != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Coasts);
      }
      if (Laneuserid != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(Laneuserid);
      }
      if (Sectionuserid != 0L) {
        size += 2 + pb::CodedOutputStream.ComputeInt64Size(Sectionuserid);
      }
      if (Carriagewayname.Length != 0) {
        size += 2 + pb::CodedOutputStream.ComputeStringSize(Carriagewayname);
      }
      if (_unknownFields != null) {
        // Adds the encoded length of each preserved unknown field.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(DistributionTrack other) {
      // Merging null is a no-op.
      if (other == null) {
        return;
      }
      // Only non-default values overwrite this instance. A zero or empty field in other therefore
      // cannot reset a set field here; to clear a field, set its property directly.
      if (other.Uniqueid.Length != 0) {
        Uniqueid = other.Uniqueid;
      }
      if (other.Trackid != 0) {
        Trackid = other.Trackid;
      }
      if (other.Senderid != 0L) {
        Senderid = other.Senderid;
      }
      if (other.Channelid != 0) {
        Channelid = other.Channelid;
      }
      if (other.Speedmps != 0D) {
        Speedmps = other.Speedmps;
      }
      if (other.Coursedegrees != 0D) {
        Coursedegrees = other.Coursedegrees;
      }
      if (other.Classification != 0) {
        Classification = other.Classification;
      }
      if (other.Classificationprobability != 0D) {
        Classificationprobability = other.Classificationprobability;
      }
      if (other.Xposition != 0D) {
        Xposition = other.Xposition;
      }
      if (other.Yposition != 0D) {
        Yposition = other.Yposition;
      }
      if (other.Latitude != 0D) {
        Latitude = other.Latitude;
      }
      if (other.Longitude != 0D) {
        Longitude = other.Longitude;
      }
      if (other.Tag.Length != 0) {
        Tag = other.Tag;
      }
      if (other.Sizeinaz != 0D) {
        Sizeinaz = other.Sizeinaz;
      }
      if (other.Sizeinrange != 0D) {
        Sizeinrange = other.Sizeinrange;
      }
      if (other.Seen != 0) {
        Seen = other.Seen;
      }
      if (other.Coasts != 0) {
        Coasts = other.Coasts;
      }
      if (other.Laneuserid != 0L) {
        Laneuserid = other.Laneuserid;
      }
      if (other.Sectionuserid != 0L) {
        Sectionuserid = other.Sectionuserid;
      }
      if (other.Carriagewayname.Length != 0) {
        Carriagewayname = other.Carriagewayname;
      }
      // Combines both unknown-field sets; when both are null, the result remains null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute()]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input, which ends the loop. A field that appears more
      // than once takes its last value, because each case simply assigns.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          // The default case comes first but only runs when no numbered case matches; the switch
          // is not evaluated in order.
          default:
            // Any unrecognized tag, including a known field number sent with a different wire
            // type, is stored with its value so that WriteTo can send it back out unchanged.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // Each case value equals the tag that WriteTo emits for that field, so reading and
          // writing must change together.
          case 10: {
            Uniqueid = input.ReadString();
            break;
          }
          case 16: {
            Trackid = input.ReadInt32();
            break;
          }
          case 24: {
            Senderid = input.ReadInt64();
            break;
          }
          case 32: {
            Channelid = input.ReadUInt32();
            break;
          }
          case 41: {
            Speedmps = input.ReadDouble();
            break;
          }
          case 49: {
            Coursedegrees = input.ReadDouble();
            break;
          }
          case 56: {
            Classification = input.ReadInt32();
            break;
          }
          case 65: {
            Classificationprobability = input.ReadDouble();
            break;
          }
          case 73: {
            Xposition = input.ReadDouble();
            break;
          }
          case 81: {
            Yposition = input.ReadDouble();
            break;
          }
          case 89: {
            Latitude = input.ReadDouble();
            break;
          }
          case 97: {
            Longitude = input.ReadDouble();
            break;
          }
          case 106: {
            Tag = input.ReadString();
            break;
          }
          case 113: {
            Sizeinaz = input.ReadDouble();
            break;
          }
          case 121: {
            Sizeinrange = input.ReadDouble();
            break;
          }
          // ReadTag returns the decoded varint, so the two bytes 128, 1 written by WriteTo arrive
          // here as the single value 128.
          case 128: {
            Seen = input.ReadUInt32();
            break;
          }
          case 136: {
            Coasts = input.ReadInt32();
            break;
          }
          case 144: {
            Laneuserid = input.ReadInt64();
            break;
          }
          case 152: {
            Sectionuserid = input.ReadInt64();
            break;
          }
          // The last field in the schema; decoding string fields applies the same null-free
          // assignment as the property setter.
          case 162: {
            Carriagewayname = input.ReadString();
            break;
          }
        }
      }
    }

  }

  #endregion

}
