/*
 * Holds one sighting record of 25 fields and converts it to and from protobuf wire bytes. The
 * fields mix strings, unsigned and signed integers, a 64-bit integer, three enums, many doubles, a
 * repeated string list and a nested Vector3. A static holder decodes the embedded descriptor after
 * Vector3's and registers the three enum types and the message's property names. WriteTo emits
 * fields in field-number order, skipping any at their default, then unknown fields, and
 * CalculateSize mirrors it byte for byte. MergeFrom(CodedInputStream) dispatches on the decoded
 * tag value. MergeFrom(TrackSighting) overlays non-default values, appends list items and merges
 * the nested position instead of replacing it.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;

namespace Pelnetor.SDK.Protobuf {

  /// <summary>Holder for reflection information generated from tracksighting.proto</summary>
  public static class TracksightingReflection {

    #region Descriptor
    /// <summary>File descriptor for tracksighting.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The field is set by the static constructor, which runs before any static member of this
      // holder is first used.
      get { return descriptor; }
    }
    private static pbr::FileDescriptor descriptor;

    static TracksightingReflection() {
      // The descriptor bytes are embedded as base64 text and decoded once, here in the static
      // constructor.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "ChN0cmFja3NpZ2h0aW5nLnByb3RvEhVUdW5nc3Rlbi5TREsuUHJvdG9idWYa",
            "DXZlY3RvcjMucHJvdG8ilgUKDVRyYWNrU2lnaHRpbmcSCgoCaWQYASABKAkS",
            "EAoIc2VuZGVyaWQYAiABKAkSFAoMY2hhbm5lbGluZGV4GAMgASgNEgwKBHNl",
            "ZW4YBCABKA0SRgoSY2xhc3NpZmljYXRpb250eXBlGAUgASgOMiouVHVuZ3N0",
            "ZW4uU0RLLlByb3RvYnVmLkNsYXNzaWZpY2F0aW9uVHlwZXMSIQoZY2xhc3Np",
            "ZmljYXRpb25wcm9iYWJpbGl0eRgGIAEoARINCgVzcGVlZBgHIAEoARIQCghs",
            "YXN0c2VlbhgIIAEoAxIOCgZjb3Vyc2UYCSABKAESMAoIcG9zaXRpb24YCiAB",
            "KAsyHi5UdW5nc3Rlbi5TREsuUHJvdG9idWYuVmVjdG9yMxI1CgZzdGF0dXMY",
            "CyABKA4yJS5UdW5nc3Rlbi5TREsuUHJvdG9idWYuU2lnaHRpbmdTdGF0dXMS",
            "PAoOZGVsZXRpb25yZWFzb24YDCABKA4yJC5UdW5nc3Rlbi5TREsuUHJvdG9i",
            "dWYuRGVsZXRlZFJlYXNvbhINCgVhcmVhcxgNIAMoCRIUCgxleHBpcmVwZXJp",
            "b2QYDiABKAUSEwoLcmFuZ2VtZXRyZXMYDyABKAESFgoOYmVhcmluZ2RlZ3Jl",
            "ZXMYECABKAESDgoGY29hc3RzGBEgASgFEhIKCmlzY29hc3RpbmcYEiABKAUS",
            "FwoPc2l6ZXJhbmdlbWV0cmVzGBMgASgBEhkKEXNpemVhemltdXRobWV0cmVz",
            "GBQgASgBEg4KBndlaWdodBgVIAEoDRIQCghzdHJlbmd0aBgWIAEoDRIQCghs",
            "YXRpdHVkZRgXIAEoARIRCglsb25naXR1ZGUYGCABKAESDwoHdHJhY2tpZBgj",
            "IAEoDSpHCg5TaWdodGluZ1N0YXR1cxIOCgpTU19ERUxFVEVEEAASEQoNU1Nf",
            "UFJPVklTT05BTBABEhIKDlNTX0VTVEFCTElTSEVEEAIqOgoNRGVsZXRlZFJl",
            "YXNvbhIOCgpEUl9ERUxFVEVEEAASCwoHRFJfTE9TVBABEgwKCERSX1NUQUxF",
            "EAIqoQEKE0NsYXNzaWZpY2F0aW9uVHlwZXMSEwoPQ0xfVU5DTEFTU0lGSUVE",
            "EAASEwoGQ0xfQU5ZEP///////////wESDgoKQ0xfVkVISUNMRRABEg0KCUNM",
            "X1BFUlNPThACEg0KCUNMX0RFQlJJUxAEEhAKDENMX0FFUk9QTEFORRAIEgsK",
            "B0NMX0JPQVQQEBITCg9DTF9MQVJHRVZFSElDTEUQIEIYqgIVVHVuZ3N0ZW4u",
            "U0RLLlByb3RvYnVmYgZwcm90bzM="));
      // Vector3's descriptor is listed as a dependency, so its holder is initialised first. The
      // three enum types are bound in the first argument. The 25 property names must follow the
      // descriptor's field order, or reflection maps values to the wrong properties.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Pelnetor.SDK.Protobuf.Vector3Reflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(new[] {typeof(global::Pelnetor.SDK.Protobuf.SightingStatus), typeof(global::Pelnetor.SDK.Protobuf.DeletedReason), typeof(global::Pelnetor.SDK.Protobuf.ClassificationTypes), }, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.TrackSighting), global::Pelnetor.SDK.Protobuf.TrackSighting.Parser, new[]{ "Id", "Senderid", "Channelindex", "Seen", "Classificationtype", "Classificationprobability", "Speed", "Lastseen", "Course", "Position", "Status", "Deletionreason", "Areas", "Expireperiod", "Rangemetres", "Bearingdegrees", "Coasts", "Iscoasting", "Sizerangemetres", "Sizeazimuthmetres", "Weight", "Strength", "Latitude", "Longitude", "Trackid" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  public sealed class TrackSighting : pb::IMessage<TrackSighting>
  {
    /// <summary>
    /// Shared parser. Its factory gives each parse a fresh, all-default instance, and the incoming
    /// bytes are merged into it.
    /// </summary>
    private static readonly pb::MessageParser<TrackSighting> _parser = new pb::MessageParser<TrackSighting>(() => new TrackSighting());
    /// <summary>
    /// Holds fields whose tags match no case in the parse switch. It stays null until one arrives,
    /// and WriteTo writes it back last.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<TrackSighting> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Entry 0 of the holder's message list. Reading it triggers the holder's static setup.
      get { return global::Pelnetor.SDK.Protobuf.TracksightingReflection.Descriptor.MessageTypes[0]; }
    }
    
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TrackSighting() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TrackSighting(TrackSighting other) : this() {
      // Strings, numbers and enums are copied by plain assignment. The nested message and the list
      // are cloned below, so the copy shares no mutable state with the source.
      id_ = other.id_;
      senderid_ = other.senderid_;
      channelindex_ = other.channelindex_;
      seen_ = other.seen_;
      classificationtype_ = other.classificationtype_;
      classificationprobability_ = other.classificationprobability_;
      speed_ = other.speed_;
      lastseen_ = other.lastseen_;
      course_ = other.course_;
      // Position is deep-cloned when present. A null position stays null, so the copy also has the
      // field absent.
      position_ = other.position_ != null ? other.position_.Clone() : null;
      status_ = other.status_;
      deletionreason_ = other.deletionreason_;
      // The list is cloned, so adding or removing areas on one instance does not affect the other.
      areas_ = other.areas_.Clone();
      expireperiod_ = other.expireperiod_;
      rangemetres_ = other.rangemetres_;
      bearingdegrees_ = other.bearingdegrees_;
      coasts_ = other.coasts_;
      iscoasting_ = other.iscoasting_;
      sizerangemetres_ = other.sizerangemetres_;
      sizeazimuthmetres_ = other.sizeazimuthmetres_;
      weight_ = other.weight_;
      strength_ = other.strength_;
      latitude_ = other.latitude_;
      longitude_ = other.longitude_;
      trackid_ = other.trackid_;
      // Unknown fields are cloned as well, so editing them on either instance leaves the other
      // alone.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public TrackSighting Clone() {
      return new TrackSighting(this);
    }

    /// <summary>Field number for the "id" field.</summary>
    public const int IdFieldNumber = 1;
    private string id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Id {
      get { return id_; }
      set {
        // CheckNotNull rejects null. Senderid applies the same rule, and an empty string is the
        // unset value.
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "senderid" field.</summary>
    public const int SenderidFieldNumber = 2;
    private string senderid_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Senderid {
      get { return senderid_; }
      set {
        senderid_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "channelindex" field.</summary>
    public const int ChannelindexFieldNumber = 3;
    /// <summary>
    /// Field 3 is written as a varint. The value 0 is the unset value and is never written.
    /// </summary>
    private uint channelindex_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Channelindex {
      get { return channelindex_; }
      set {
        channelindex_ = value;
      }
    }

    /// <summary>Field number for the "seen" field.</summary>
    public const int SeenFieldNumber = 4;
    private uint seen_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Seen {
      get { return seen_; }
      set {
        seen_ = value;
      }
    }

    /// <summary>Field number for the "classificationtype" field.</summary>
    public const int ClassificationtypeFieldNumber = 5;
    /// <summary>
    /// The initial value is ClUnclassified. Every method treats that value as unset, so it is never
    /// written, hashed or merged.
    /// </summary>
    private global::Pelnetor.SDK.Protobuf.ClassificationTypes classificationtype_ = global::Pelnetor.SDK.Protobuf.ClassificationTypes.ClUnclassified;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.ClassificationTypes Classificationtype {
      get { return classificationtype_; }
      set {
        classificationtype_ = value;
      }
    }

    /// <summary>Field number for the "classificationprobability" field.</summary>
    public const int ClassificationprobabilityFieldNumber = 6;
    private double classificationprobability_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Classificationprobability {
      get { return classificationprobability_; }
      set {
        classificationprobability_ = value;
      }
    }

    /// <summary>Field number for the "speed" field.</summary>
    public const int SpeedFieldNumber = 7;
    private double speed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Speed {
      get { return speed_; }
      set {
        speed_ = value;
      }
    }

    /// <summary>Field number for the "lastseen" field.</summary>
    public const int LastseenFieldNumber = 8;
    /// <summary>
    /// A signed 64-bit field written as a plain varint. A negative value always takes 10 bytes on
    /// the wire.
    /// </summary>
    private long lastseen_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public long Lastseen {
      get { return lastseen_; }
      set {
        lastseen_ = value;
      }
    }

    /// <summary>Field number for the "course" field.</summary>
    public const int CourseFieldNumber = 9;
    private double course_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Course {
      get { return course_; }
      set {
        course_ = value;
      }
    }

    /// <summary>Field number for the "position" field.</summary>
    public const int PositionFieldNumber = 10;
    /// <summary>
    /// Null means the field is absent. The setter accepts null, and assigning it removes field 10
    /// from the output.
    /// </summary>
    private global::Pelnetor.SDK.Protobuf.Vector3 position_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Vector3 Position {
      get { return position_; }
      set {
        position_ = value;
      }
    }

    /// <summary>Field number for the "status" field.</summary>
    public const int StatusFieldNumber = 11;
    /// <summary>
    /// SsDeleted is the unset value. A sighting whose Status is SsDeleted is sent without field 11
    /// and parses back with SsDeleted all the same.
    /// </summary>
    private global::Pelnetor.SDK.Protobuf.SightingStatus status_ = global::Pelnetor.SDK.Protobuf.SightingStatus.SsDeleted;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.SightingStatus Status {
      get { return status_; }
      set {
        status_ = value;
      }
    }

    /// <summary>Field number for the "deletionreason" field.</summary>
    public const int DeletionreasonFieldNumber = 12;
    /// <summary>
    /// DrDeleted is the unset value for field 12, in the same way as Status above.
    /// </summary>
    private global::Pelnetor.SDK.Protobuf.DeletedReason deletionreason_ = global::Pelnetor.SDK.Protobuf.DeletedReason.DrDeleted;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.DeletedReason Deletionreason {
      get { return deletionreason_; }
      set {
        deletionreason_ = value;
      }
    }

    /// <summary>Field number for the "areas" field.</summary>
    public const int AreasFieldNumber = 13;
    /// <summary>
    /// Tag 106 is (13 &lt;&lt; 3) | 2. Each string is written under its own tag, since strings
    /// cannot be packed.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_areas_codec
        = pb::FieldCodec.ForString(106);
    /// <summary>
    /// The list is readonly and exposed only through a getter. Callers edit it in place but cannot
    /// swap in another list.
    /// </summary>
    private readonly pbc::RepeatedField<string> areas_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> Areas {
      get { return areas_; }
    }

    /// <summary>Field number for the "expireperiod" field.</summary>
    public const int ExpireperiodFieldNumber = 14;
    /// <summary>
    /// A signed 32-bit field. A negative value is sign-extended to 64 bits on the wire and takes 10
    /// bytes.
    /// </summary>
    private int expireperiod_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Expireperiod {
      get { return expireperiod_; }
      set {
        expireperiod_ = value;
      }
    }

    /// <summary>Field number for the "rangemetres" field.</summary>
    public const int RangemetresFieldNumber = 15;
    private double rangemetres_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Rangemetres {
      get { return rangemetres_; }
      set {
        rangemetres_ = value;
      }
    }

    /// <summary>Field number for the "bearingdegrees" field.</summary>
    public const int BearingdegreesFieldNumber = 16;
    private double bearingdegrees_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Bearingdegrees {
      get { return bearingdegrees_; }
      set {
        bearingdegrees_ = value;
      }
    }

    /// <summary>Field number for the "coasts" field.</summary>
    public const int CoastsFieldNumber = 17;
    private int coasts_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Coasts {
      get { return coasts_; }
      set {
        coasts_ = value;
      }
    }

    /// <summary>Field number for the "iscoasting" field.</summary>
    public const int IscoastingFieldNumber = 18;
    private int iscoasting_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Iscoasting {
      get { return iscoasting_; }
      set {
        iscoasting_ = value;
      }
    }

    /// <summary>Field number for the "sizerangemetres" field.</summary>
    public const int SizerangemetresFieldNumber = 19;
    private double sizerangemetres_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Sizerangemetres {
      get { return sizerangemetres_; }
      set {
        sizerangemetres_ = value;
      }
    }

    /// <summary>Field number for the "sizeazimuthmetres" field.</summary>
    public const int SizeazimuthmetresFieldNumber = 20;
    private double sizeazimuthmetres_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Sizeazimuthmetres {
      get { return sizeazimuthmetres_; }
      set {
        sizeazimuthmetres_ = value;
      }
    }

    /// <summary>Field number for the "weight" field.</summary>
    public const int WeightFieldNumber = 21;
    private uint weight_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Weight {
      get { return weight_; }
      set {
        weight_ = value;
      }
    }

    /// <summary>Field number for the "strength" field.</summary>
    public const int StrengthFieldNumber = 22;
    private uint strength_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Strength {
      get { return strength_; }
      set {
        strength_ = value;
      }
    }

    /// <summary>Field number for the "latitude" field.</summary>
    public const int LatitudeFieldNumber = 23;
    private double latitude_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Latitude {
      get { return latitude_; }
      set {
        latitude_ = value;
      }
    }

    /// <summary>Field number for the "longitude" field.</summary>
    public const int LongitudeFieldNumber = 24;
    private double longitude_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Longitude {
      get { return longitude_; }
      set {
        longitude_ = value;
      }
    }

    /// <summary>Field number for the "trackid" field.</summary>
    public const int TrackidFieldNumber = 35;
    /// <summary>
    /// Field number 35 is above 15, so its tag needs two varint bytes on the wire.
    /// </summary>
    private uint trackid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Trackid {
      get { return trackid_; }
      set {
        trackid_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as TrackSighting);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(TrackSighting other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // Fields are compared in field order and the first mismatch returns false. Doubles use the
      // bit-pattern comparer, so 0.0 and -0.0 differ while identical NaNs match.
      if (Id != other.Id) return false;
      if (Senderid != other.Senderid) return false;
      if (Channelindex != other.Channelindex) return false;
      if (Seen != other.Seen) return false;
      if (Classificationtype != other.Classificationtype) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Classificationprobability, other.Classificationprobability)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Speed, other.Speed)) return false;
      if (Lastseen != other.Lastseen) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Course, other.Course)) return false;
      // object.Equals treats two null positions as equal and one null as unequal. Otherwise it
      // defers to Vector3's own Equals.
      if (!object.Equals(Position, other.Position)) return false;
      if (Status != other.Status) return false;
      if (Deletionreason != other.Deletionreason) return false;
      // List equality compares the count and each element in order. ["a","b"] and ["b","a"] are
      // therefore unequal.
      if(!areas_.Equals(other.areas_)) return false;
      if (Expireperiod != other.Expireperiod) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Rangemetres, other.Rangemetres)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Bearingdegrees, other.Bearingdegrees)) return false;
      if (Coasts != other.Coasts) return false;
      if (Iscoasting != other.Iscoasting) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Sizerangemetres, other.Sizerangemetres)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Sizeazimuthmetres, other.Sizeazimuthmetres)) return false;
      if (Weight != other.Weight) return false;
      if (Strength != other.Strength) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Latitude, other.Latitude)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Longitude, other.Longitude)) return false;
      if (Trackid != other.Trackid) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1 and XORs in only non-default fields. An all-default instance with an
      // empty list and no unknown fields hashes to 1 XOR the empty list's hash.
      int hash = 1;
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      if (Senderid.Length != 0) hash ^= Senderid.GetHashCode();
      if (Channelindex != 0) hash ^= Channelindex.GetHashCode();
      if (Seen != 0) hash ^= Seen.GetHashCode();
      // Enum fields count as default when they equal the value the field starts with.
      if (Classificationtype != global::Pelnetor.SDK.Protobuf.ClassificationTypes.ClUnclassified) hash ^= Classificationtype.GetHashCode();
      if (Classificationprobability != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Classificationprobability);
      if (Speed != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Speed);
      if (Lastseen != 0L) hash ^= Lastseen.GetHashCode();
      if (Course != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Course);
      // Position contributes to the hash only when present, matching the null handling in Equals.
      if (position_ != null) hash ^= Position.GetHashCode();
      if (Status != global::Pelnetor.SDK.Protobuf.SightingStatus.SsDeleted) hash ^= Status.GetHashCode();
      if (Deletionreason != global::Pelnetor.SDK.Protobuf.DeletedReason.DrDeleted) hash ^= Deletionreason.GetHashCode();
      // The list is XORed into the hash even when empty.
      hash ^= areas_.GetHashCode();
      if (Expireperiod != 0) hash ^= Expireperiod.GetHashCode();
      if (Rangemetres != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Rangemetres);
      if (Bearingdegrees != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Bearingdegrees);
      if (Coasts != 0) hash ^= Coasts.GetHashCode();
      if (Iscoasting != 0) hash ^= Iscoasting.GetHashCode();
      if (Sizerangemetres != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Sizerangemetres);
      if (Sizeazimuthmetres != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Sizeazimuthmetres);
      if (Weight != 0) hash ^= Weight.GetHashCode();
      if (Strength != 0) hash ^= Strength.GetHashCode();
      if (Latitude != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Latitude);
      if (Longitude != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Longitude);
      if (Trackid != 0) hash ^= Trackid.GetHashCode();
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
      // Fields go out in ascending field number, each guarded by the same default test used in the
      // hash and in CalculateSize.
      if (Id.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
      if (Senderid.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Senderid);
      }
      if (Channelindex != 0) {
        // Tag 24 is (3 << 3) | 0 for field 3 as a varint. Field 4 below uses tag 32 in the same
        // way.
        output.WriteRawTag(24);
        output.WriteUInt32(Channelindex);
      }
      if (Seen != 0) {
        output.WriteRawTag(32);
        output.WriteUInt32(Seen);
      }
      if (Classificationtype != global::Pelnetor.SDK.Protobuf.ClassificationTypes.ClUnclassified) {
        // Tag 40 is (5 << 3) | 0. The enum is written as its int value in varint form.
        output.WriteRawTag(40);
        output.WriteEnum((int) Classificationtype);
      }
      if (Classificationprobability != 0D) {
        // Tag 49 is (6 << 3) | 1 for an 8-byte double. Tags 57, 73 and 121 follow the same pattern
        // for fields 7, 9 and 15.
        output.WriteRawTag(49);
        output.WriteDouble(Classificationprobability);
      }
      if (Speed != 0D) {
        output.WriteRawTag(57);
        output.WriteDouble(Speed);
      }
      if (Lastseen != 0L) {
        // Tag 64 is (8 << 3) | 0 for the 64-bit varint.
        output.WriteRawTag(64);
        output.WriteInt64(Lastseen);
      }
      if (Course != 0D) {
        output.WriteRawTag(73);
        output.WriteDouble(Course);
      }
      if (position_ != null) {
        // Tag 82 is (10 << 3) | 2. WriteMessage writes the Vector3's length first, then its own
        // bytes.
        output.WriteRawTag(82);
        output.WriteMessage(Position);
      }
      if (Status != global::Pelnetor.SDK.Protobuf.SightingStatus.SsDeleted) {
        output.WriteRawTag(88);
        output.WriteEnum((int) Status);
      }
      if (Deletionreason != global::Pelnetor.SDK.Protobuf.DeletedReason.DrDeleted) {
        output.WriteRawTag(96);
        output.WriteEnum((int) Deletionreason);
      }
      // Each area is written as a separate tag-106 record. An empty list writes nothing.
      areas_.WriteTo(output, _repeated_areas_codec);
      if (Expireperiod != 0) {
        output.WriteRawTag(112);
        output.WriteInt32(Expireperiod);
      }
      if (Rangemetres != 0D) {
        output.WriteRawTag(121);
        output.WriteDouble(Rangemetres);
      }
      if (Bearingdegrees != 0D) {
        // Field 16 gives tag (16 << 3) | 1 = 129, which as a varint is the two bytes 129 and 1.
        // The first byte is the low seven bits (1) with the high bit set, and the second is 129 >>
        // 7 = 1.
        output.WriteRawTag(129, 1);
        output.WriteDouble(Bearingdegrees);
      }
      if (Coasts != 0) {
        // Tag 136 is (17 << 3) | 0, split into the two varint bytes 136 and 1.
        output.WriteRawTag(136, 1);
        output.WriteInt32(Coasts);
      }
      if (Iscoasting != 0) {
        output.WriteRawTag(144, 1);
        output.WriteInt32(Iscoasting);
      }
      if (Sizerangemetres != 0D) {
        output.WriteRawTag(153, 1);
        output.WriteDouble(Sizerangemetres);
      }
      if (Sizeazimuthmetres != 0D) {
        output.WriteRawTag(161, 1);
        output.WriteDouble(Sizeazimuthmetres);
      }
      if (Weight != 0) {
        output.WriteRawTag(168, 1);
        output.WriteUInt32(Weight);
      }
      if (Strength != 0) {
        output.WriteRawTag(176, 1);
        output.WriteUInt32(Strength);
      }
      if (Latitude != 0D) {
        output.WriteRawTag(185, 1);
        output.WriteDouble(Latitude);
      }
      if (Longitude != 0D) {
        output.WriteRawTag(193, 1);
        output.WriteDouble(Longitude);
      }
      if (Trackid != 0) {
        // Field 35 gives tag 35 << 3 = 280. Its varint bytes are (280 & 127) | 128 = 152 and 280
        // >> 7 = 2.
        output.WriteRawTag(152, 2);
        output.WriteUInt32(Trackid);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Every branch below must stay in step with WriteTo, or the size reported to callers will
      // not match the bytes written.
      int size = 0;
      if (Id.Length != 0) {
        // Adds one tag byte plus the length prefix and the UTF-8 bytes. An Id of "t1" adds 1 + (1
        // + 2) = 4.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      if (Senderid.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Senderid);
      }
      if (Channelindex != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Channelindex);
      }
      if (Seen != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Seen);
      }
      if (Classificationtype != global::Pelnetor.SDK.Protobuf.ClassificationTypes.ClUnclassified) {
        // Enums are sized as the varint of their int value, plus one tag byte.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Classificationtype);
      }
      if (Classificationprobability != 0D) {
        // Adds one tag byte plus a fixed 8 bytes, whatever the double holds.
        size += 1 + 8;
      }
      if (Speed != 0D) {
        size += 1 + 8;
      }
      if (Lastseen != 0L) {
        // The int64 varint takes 1 to 10 bytes. Any negative Lastseen adds 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt64Size(Lastseen);
      }
      if (Course != 0D) {
        size += 1 + 8;
      }
      if (position_ != null) {
        // ComputeMessageSize counts the length prefix plus the Vector3's own size.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Position);
      }
      if (Status != global::Pelnetor.SDK.Protobuf.SightingStatus.SsDeleted) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Status);
      }
      if (Deletionreason != global::Pelnetor.SDK.Protobuf.DeletedReason.DrDeleted) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Deletionreason);
      }
      // Counts one tag, one length prefix and the bytes for each element. For ["a","bc"] that is
      // (1+1+1) + (1+1+2) = 7.
      size += areas_.CalculateSize(_repeated_areas_codec);
      if (Expireperiod != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Expireperiod);
      }
      if (Rangemetres != 0D) {
        size += 1 + 8;
      }
      if (Bearingdegrees != 0D) {
        // Fields 16 and above cost two tag bytes, so a double here adds 2 + 8 = 10.
        size += 2 + 8;
      }
      if (Coasts != 0) {
        // A negative Coasts is sign-extended to 10 bytes, giving 2 + 10 = 12.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Coasts);
      }
      if (Iscoasting != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Iscoasting);
      }
      if (Sizerangemetres != 0D) {
        size += 2 + 8;
      }
      if (Sizeazimuthmetres != 0D) {
        size += 2 + 8;
      }
      if (Weight != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Weight);
      }
      if (Strength != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Strength);
      }
      if (Latitude != 0D) {
        size += 2 + 8;
      }
      if (Longitude != 0D) {
        size += 2 + 8;
      }
      if (Trackid != 0) {
        // Trackid uses a two-byte tag, so a value of 1 adds 2 + 1 = 3.
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Trackid);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(TrackSighting other) {
      // A null source leaves this instance unchanged.
      if (other == null) {
        return;
      }
      // Only non-default source values overwrite. A source with Speed 0 keeps this instance's
      // Speed.
      if (other.Id.Length != 0) {
        Id = other.Id;
      }
      if (other.Senderid.Length != 0) {
        Senderid = other.Senderid;
      }
      if (other.Channelindex != 0) {
        Channelindex = other.Channelindex;
      }
      if (other.Seen != 0) {
        Seen = other.Seen;
      }
      if (other.Classificationtype != global::Pelnetor.SDK.Protobuf.ClassificationTypes.ClUnclassified) {
        Classificationtype = other.Classificationtype;
      }
      if (other.Classificationprobability != 0D) {
        Classificationprobability = other.Classificationprobability;
      }
      if (other.Speed != 0D) {
        Speed = other.Speed;
      }
      if (other.Lastseen != 0L) {
        Lastseen = other.Lastseen;
      }
      if (other.Course != 0D) {
        Course = other.Course;
      }
      if (other.position_ != null) {
        // An empty Vector3 is created first if needed, so a present but all-default source
        // position still leaves a non-null Position here.
        if (position_ == null) {
          Position = new global::Pelnetor.SDK.Protobuf.Vector3();
        }
        // The source position is merged field by field into the existing one rather than replacing
        // it.
        Position.MergeFrom(other.Position);
      }
      if (other.Status != global::Pelnetor.SDK.Protobuf.SightingStatus.SsDeleted) {
        Status = other.Status;
      }
      if (other.Deletionreason != global::Pelnetor.SDK.Protobuf.DeletedReason.DrDeleted) {
        Deletionreason = other.Deletionreason;
      }
      // Areas are appended, not replaced or de-duplicated. Merging ["a","b"] into ["a"] gives
      // ["a","a","b"].
      areas_.Add(other.areas_);
      if (other.Expireperiod != 0) {
        Expireperiod = other.Expireperiod;
      }
      if (other.Rangemetres != 0D) {
        Rangemetres = other.Rangemetres;
      }
      if (other.Bearingdegrees != 0D) {
        Bearingdegrees = other.Bearingdegrees;
      }
      if (other.Coasts != 0) {
        Coasts = other.Coasts;
      }
      if (other.Iscoasting != 0) {
        Iscoasting = other.Iscoasting;
      }
      if (other.Sizerangemetres != 0D) {
        Sizerangemetres = other.Sizerangemetres;
      }
      if (other.Sizeazimuthmetres != 0D) {
        Sizeazimuthmetres = other.Sizeazimuthmetres;
      }
      if (other.Weight != 0) {
        Weight = other.Weight;
      }
      if (other.Strength != 0) {
        Strength = other.Strength;
      }
      if (other.Latitude != 0D) {
        Latitude = other.Latitude;
      }
      if (other.Longitude != 0D) {
        Longitude = other.Longitude;
      }
      if (other.Trackid != 0) {
        Trackid = other.Trackid;
      }
      // Unknown fields from both instances are combined.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // ReadTag returns 0 at the end of the input or the length limit, which ends the loop. Scalar
      // fields seen twice keep their last value.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Tags with no case are preserved here and written back by WriteTo. This includes a
            // known field sent under a different wire type.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            Id = input.ReadString();
            break;
          }
          case 18: {
            Senderid = input.ReadString();
            break;
          }
          case 24: {
            Channelindex = input.ReadUInt32();
            break;
          }
          case 32: {
            Seen = input.ReadUInt32();
            break;
          }
          case 40: {
            // The int is cast straight to the enum. A number outside the named members is kept as
            // that raw value, not rejected.
            Classificationtype = (global::Pelnetor.SDK.Protobuf.ClassificationTypes) input.ReadEnum();
            break;
          }
          case 49: {
            Classificationprobability = input.ReadDouble();
            break;
          }
          case 57: {
            Speed = input.ReadDouble();
            break;
          }
          case 64: {
            Lastseen = input.ReadInt64();
            break;
          }
          case 73: {
            Course = input.ReadDouble();
            break;
          }
          case 82: {
            // ReadMessage merges into the existing Position, so two tag-82 records combine rather
            // than the second replacing the first.
            if (position_ == null) {
              Position = new global::Pelnetor.SDK.Protobuf.Vector3();
            }
            input.ReadMessage(Position);
            break;
          }
          case 88: {
            Status = (global::Pelnetor.SDK.Protobuf.SightingStatus) input.ReadEnum();
            break;
          }
          case 96: {
            Deletionreason = (global::Pelnetor.SDK.Protobuf.DeletedReason) input.ReadEnum();
            break;
          }
          case 106: {
            // Each tag-106 record appends one more string to the list.
            areas_.AddEntriesFrom(input, _repeated_areas_codec);
            break;
          }
          case 112: {
            Expireperiod = input.ReadInt32();
            break;
          }
          case 121: {
            Rangemetres = input.ReadDouble();
            break;
          }
          // The switch matches the decoded tag value. The bytes 129 and 1 decode to 129, which is
          // field 16 with wire type 1.
          case 129: {
            Bearingdegrees = input.ReadDouble();
            break;
          }
          case 136: {
            // Tag 136 is (17 << 3) | 0. A negative count arrives sign-extended and is cut back to
            // 32 bits.
            Coasts = input.ReadInt32();
            break;
          }
          case 144: {
            Iscoasting = input.ReadInt32();
            break;
          }
          case 153: {
            Sizerangemetres = input.ReadDouble();
            break;
          }
          case 161: {
            Sizeazimuthmetres = input.ReadDouble();
            break;
          }
          case 168: {
            Weight = input.ReadUInt32();
            break;
          }
          case 176: {
            Strength = input.ReadUInt32();
            break;
          }
          case 185: {
            // Tags 185 and 193 are fields 23 and 24 with wire type 1, read as 8-byte doubles.
            Latitude = input.ReadDouble();
            break;
          }
          case 193: {
            Longitude = input.ReadDouble();
            break;
          }
          // 280 is field 35 with wire type 0, decoded from the two bytes 152 and 2.
          case 280: {
            Trackid = input.ReadUInt32();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
