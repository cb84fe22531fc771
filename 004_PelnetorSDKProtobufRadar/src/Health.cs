/*
 * Holds one status record made of eight HealthInfo sub-messages, one NetworkInfo sub-message, a
 * string list and a set of numeric, boolean and string scalars, and converts it to and from the
 * Protocol Buffers binary wire format. Reading starts at Parser, which builds an empty Health and
 * fills it through MergeFrom(CodedInputStream); writing calls CalculateSize for the length and
 * then WriteTo, and both methods check the same conditions in the same field order. Scalars
 * holding their default value (zero, false or empty string) and sub-messages set to null are left
 * out of the output. Tags the reader does not recognise are kept in _unknownFields and written
 * back, so such data survives a read and write round trip.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Radar {

  #region Messages
  /// <summary>
  /// Each field has a FieldNumber constant, and its wire tag is that number shifted left three bits
  /// plus the wire type. For example, field 1 (length-delimited, type 2) gives 8+2 = 10, and that
  /// value appears as the tag in WriteTo and as the case label in the parse switch.
  /// </summary>
  public sealed class Health : pb::IMessage<Health> {
    /// <summary>
    /// One shared parser serves every caller because it keeps no state of its own: each parse calls
    /// the factory for a fresh Health and merges the input into it.
    /// </summary>
    private static readonly pb::MessageParser<Health> _parser = new pb::MessageParser<Health>(() => new Health());
    /// <summary>
    /// Stays null until an unrecognised tag is read or merged in; WriteTo, CalculateSize, Equals
    /// and GetHashCode each include it when it is set.
    /// </summary>
    pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<Health> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Takes the entry at index 2, the third message type, from the file-level descriptor;
      // reflection and JSON formatting use it to map fields to names.
      get { return global::Pelnetor.SDK.Protobuf.Radar.ColossusradarNewReflection.Descriptor.MessageTypes[2]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Health() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Health(Health other) : this() {
      dietemperature_ = other.dietemperature_ != null ? other.dietemperature_.Clone() : null;
      soctemperature_ = other.soctemperature_ != null ? other.soctemperature_.Clone() : null;
      vcotemperature_ = other.vcotemperature_ != null ? other.vcotemperature_.Clone() : null;
      ambienttemperature_ = other.ambienttemperature_ != null ? other.ambienttemperature_.Clone() : null;
      rotation_ = other.rotation_ != null ? other.rotation_.Clone() : null;
      packetrate_ = other.packetrate_ != null ? other.packetrate_.Clone() : null;
      rfhealthcheck_ = other.rfhealthcheck_ != null ? other.rfhealthcheck_.Clone() : null;
      transmitting_ = other.transmitting_;
      expectedrotation_ = other.expectedrotation_;
      expectedpacketrate_ = other.expectedpacketrate_;
      macaddress_ = other.macaddress_;
      encodererrorcount_ = other.encodererrorcount_;
      systemuptime_ = other.systemuptime_;
      motorcurrent_ = other.motorcurrent_ != null ? other.motorcurrent_.Clone() : null;
      softwareuptime_ = other.softwareuptime_;
      totaluptime_ = other.totaluptime_;
      networkstate_ = other.networkstate_ != null ? other.networkstate_.Clone() : null;
      maxclientsallowed_ = other.maxclientsallowed_;
      // The list is rebuilt by cloning rather than shared, so adding to the copy's Ipclients
      // leaves the source list unchanged; no null check is needed because the field is set at
      // construction and has no setter.
      ipclients_ = other.ipclients_.Clone();
      expectedrxpacketrate_ = other.expectedrxpacketrate_;
      uplinkerrors_ = other.uplinkerrors_;
      downlinkerrors_ = other.downlinkerrors_;
      uplinkmissed_ = other.uplinkmissed_;
      downlinkmissed_ = other.downlinkmissed_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public Health Clone() {
      // Runs the copy constructor, so the result can be modified freely without affecting this
      // instance.
      return new Health(this);
    }

    /// <summary>Field number for the "dietemperature" field.</summary>
    public const int DietemperatureFieldNumber = 1;
    /// <summary>
    /// For the sub-message fields, null means absent: WriteTo skips the field, Equals compares it
    /// as null, and MergeFrom creates an empty instance only when the other side has one. Setting
    /// the property to null clears the field.
    /// </summary>
    private global::Pelnetor.SDK.Protobuf.Radar.HealthInfo dietemperature_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Radar.HealthInfo Dietemperature {
      get { return dietemperature_; }
      set {
        dietemperature_ = value;
      }
    }

    /// <summary>Field number for the "soctemperature" field.</summary>
    public const int SoctemperatureFieldNumber = 2;
    private global::Pelnetor.SDK.Protobuf.Radar.HealthInfo soctemperature_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Radar.HealthInfo Soctemperature {
      get { return soctemperature_; }
      set {
        soctemperature_ = value;
      }
    }

    /// <summary>Field number for the "vcotemperature" field.</summary>
    public const int VcotemperatureFieldNumber = 3;
    private global::Pelnetor.SDK.Protobuf.Radar.HealthInfo vcotemperature_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Radar.HealthInfo Vcotemperature {
      get { return vcotemperature_; }
      set {
        vcotemperature_ = value;
      }
    }

    /// <summary>Field number for the "ambienttemperature" field.</summary>
    public const int AmbienttemperatureFieldNumber = 4;
    private global::Pelnetor.SDK.Protobuf.Radar.HealthInfo ambienttemperature_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Radar.HealthInfo Ambienttemperature {
      get { return ambienttemperature_; }
      set {
        ambienttemperature_ = value;
      }
    }

    /// <summary>Field number for the "rotation" field.</summary>
    public const int RotationFieldNumber = 5;
    private global::Pelnetor.SDK.Protobuf.Radar.HealthInfo rotation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Radar.HealthInfo Rotation {
      get { return rotation_; }
      set {
        rotation_ = value;
      }
    }

    /// <summary>Field number for the "packetrate" field.</summary>
    public const int PacketrateFieldNumber = 6;
    private global::Pelnetor.SDK.Protobuf.Radar.HealthInfo packetrate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Radar.HealthInfo Packetrate {
      get { return packetrate_; }
      set {
        packetrate_ = value;
      }
    }

    /// <summary>Field number for the "rfhealthcheck" field.</summary>
    public const int RfhealthcheckFieldNumber = 7;
    private global::Pelnetor.SDK.Protobuf.Radar.HealthInfo rfhealthcheck_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Radar.HealthInfo Rfhealthcheck {
      get { return rfhealthcheck_; }
      set {
        rfhealthcheck_ = value;
      }
    }

    /// <summary>Field number for the "transmitting" field.</summary>
    public const int TransmittingFieldNumber = 8;
    /// <summary>
    /// False is the default value and is not written, so after a round trip an explicit false
    /// cannot be told apart from a field that was never set.
    /// </summary>
    private bool transmitting_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Transmitting {
      get { return transmitting_; }
      set {
        transmitting_ = value;
      }
    }

    /// <summary>Field number for the "expectedrotation" field.</summary>
    public const int ExpectedrotationFieldNumber = 9;
    /// <summary>
    /// For this and the other uint fields, 0 is the default and is left out of the output; other
    /// values are written as varints of 1 to 5 bytes.
    /// </summary>
    private uint expectedrotation_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Expectedrotation {
      get { return expectedrotation_; }
      set {
        expectedrotation_ = value;
      }
    }

    /// <summary>Field number for the "expectedpacketrate" field.</summary>
    public const int ExpectedpacketrateFieldNumber = 10;
    private uint expectedpacketrate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Expectedpacketrate {
      get { return expectedpacketrate_; }
      set {
        expectedpacketrate_ = value;
      }
    }

    /// <summary>Field number for the "macaddress" field.</summary>
    public const int MacaddressFieldNumber = 11;
    /// <summary>
    /// Starts as the empty string, not null, so Macaddress.Length can be read without a null check.
    /// The setter passes the value to CheckNotNull, which throws on null, and an empty string is
    /// treated as unset and is not written.
    /// </summary>
    private string macaddress_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Macaddress {
      get { return macaddress_; }
      set {
        macaddress_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "encodererrorcount" field.</summary>
    public const int EncodererrorcountFieldNumber = 12;
    /// <summary>
    /// Signed int32 written as a plain varint, so a negative count takes 10 bytes on the wire,
    /// while a small positive value such as 3 takes 1 byte.
    /// </summary>
    private int encodererrorcount_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Encodererrorcount {
      get { return encodererrorcount_; }
      set {
        encodererrorcount_ = value;
      }
    }

    /// <summary>Field number for the "systemuptime" field.</summary>
    public const int SystemuptimeFieldNumber = 13;
    /// <summary>
    /// Written as fixed32 (wire type 5), so it always takes exactly 4 bytes after its tag; only the
    /// exact value 0F is treated as unset.
    /// </summary>
    private float systemuptime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Systemuptime {
      get { return systemuptime_; }
      set {
        systemuptime_ = value;
      }
    }

    /// <summary>Field number for the "motorcurrent" field.</summary>
    public const int MotorcurrentFieldNumber = 14;
    private global::Pelnetor.SDK.Protobuf.Radar.HealthInfo motorcurrent_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Radar.HealthInfo Motorcurrent {
      get { return motorcurrent_; }
      set {
        motorcurrent_ = value;
      }
    }

    /// <summary>Field number for the "softwareuptime" field.</summary>
    public const int SoftwareuptimeFieldNumber = 15;
    /// <summary>
    /// ulong varint; 0UL is the default and is left out of the output.
    /// </summary>
    private ulong softwareuptime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong Softwareuptime {
      get { return softwareuptime_; }
      set {
        softwareuptime_ = value;
      }
    }

    /// <summary>Field number for the "totaluptime" field.</summary>
    public const int TotaluptimeFieldNumber = 16;
    private ulong totaluptime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public ulong Totaluptime {
      get { return totaluptime_; }
      set {
        totaluptime_ = value;
      }
    }

    /// <summary>Field number for the "networkstate" field.</summary>
    public const int NetworkstateFieldNumber = 17;
    /// <summary>
    /// Nullable sub-message of a different type from the HealthInfo fields; the same presence rules
    /// apply, with null meaning absent.
    /// </summary>
    private global::Pelnetor.SDK.Protobuf.Radar.NetworkInfo networkstate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Radar.NetworkInfo Networkstate {
      get { return networkstate_; }
      set {
        networkstate_ = value;
      }
    }

    /// <summary>Field number for the "maxclientsallowed" field.</summary>
    public const int MaxclientsallowedFieldNumber = 18;
    private int maxclientsallowed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Maxclientsallowed {
      get { return maxclientsallowed_; }
      set {
        maxclientsallowed_ = value;
      }
    }

    /// <summary>Field number for the "ipclients" field.</summary>
    public const int IpclientsFieldNumber = 19;
    /// <summary>
    /// The codec carries tag 154 = (19 &lt;&lt; 3) | 2 for a length-delimited string. It must match
    /// IpclientsFieldNumber, because WriteTo, CalculateSize and the parse case 154 all go through
    /// this one codec.
    /// </summary>
    private static readonly pb::FieldCodec<string> _repeated_ipclients_codec
        = pb::FieldCodec.ForString(154);
    /// <summary>
    /// Readonly with a getter only: callers change the list in place through Ipclients. Each
    /// element goes on the wire as its own tagged string, in list order.
    /// </summary>
    private readonly pbc::RepeatedField<string> ipclients_ = new pbc::RepeatedField<string>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<string> Ipclients {
      get { return ipclients_; }
    }

    /// <summary>Field number for the "expectedrxpacketrate" field.</summary>
    public const int ExpectedrxpacketrateFieldNumber = 20;
    private uint expectedrxpacketrate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Expectedrxpacketrate {
      get { return expectedrxpacketrate_; }
      set {
        expectedrxpacketrate_ = value;
      }
    }

    /// <summary>Field number for the "uplinkerrors" field.</summary>
    public const int UplinkerrorsFieldNumber = 21;
    private uint uplinkerrors_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Uplinkerrors {
      get { return uplinkerrors_; }
      set {
        uplinkerrors_ = value;
      }
    }

    /// <summary>Field number for the "downlinkerrors" field.</summary>
    public const int DownlinkerrorsFieldNumber = 22;
    private uint downlinkerrors_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Downlinkerrors {
      get { return downlinkerrors_; }
      set {
        downlinkerrors_ = value;
      }
    }

    /// <summary>Field number for the "uplinkmissed" field.</summary>
    public const int UplinkmissedFieldNumber = 23;
    private uint uplinkmissed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Uplinkmissed {
      get { return uplinkmissed_; }
      set {
        uplinkmissed_ = value;
      }
    }

    /// <summary>Field number for the "downlinkmissed" field.</summary>
    public const int DownlinkmissedFieldNumber = 24;
    private uint downlinkmissed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public uint Downlinkmissed {
      get { return downlinkmissed_; }
      set {
        downlinkmissed_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // A non-Health argument becomes null through the as cast, so the typed overload returns
      // false.
      return Equals(other as Health);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(Health other) {
      // Checks for null and for the same instance first, then compares fields one by one in
      // field-number order and stops at the first difference.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // object.Equals treats two null sub-messages as equal and null against non-null as unequal;
      // when both are set it falls through to the sub-message's own Equals.
      if (!object.Equals(Dietemperature, other.Dietemperature)) return false;
      if (!object.Equals(Soctemperature, other.Soctemperature)) return false;
      if (!object.Equals(Vcotemperature, other.Vcotemperature)) return false;
      if (!object.Equals(Ambienttemperature, other.Ambienttemperature)) return false;
      if (!object.Equals(Rotation, other.Rotation)) return false;
      if (!object.Equals(Packetrate, other.Packetrate)) return false;
      if (!object.Equals(Rfhealthcheck, other.Rfhealthcheck)) return false;
      if (Transmitting != other.Transmitting) return false;
      if (Expectedrotation != other.Expectedrotation) return false;
      if (Expectedpacketrate != other.Expectedpacketrate) return false;
      if (Macaddress != other.Macaddress) return false;
      if (Encodererrorcount != other.Encodererrorcount) return false;
      // Compares the float bit patterns instead of using ==, so two NaNs with the same bits count
      // as equal and 0.0F against -0.0F counts as different; GetHashCode uses the same comparer so
      // the two methods agree.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Systemuptime, other.Systemuptime)) return false;
      if (!object.Equals(Motorcurrent, other.Motorcurrent)) return false;
      if (Softwareuptime != other.Softwareuptime) return false;
      if (Totaluptime != other.Totaluptime) return false;
      if (!object.Equals(Networkstate, other.Networkstate)) return false;
      if (Maxclientsallowed != other.Maxclientsallowed) return false;
      // RepeatedField equality compares elements in order, so the same addresses in a different
      // order make the messages unequal.
      if(!ipclients_.Equals(other.ipclients_)) return false;
      if (Expectedrxpacketrate != other.Expectedrxpacketrate) return false;
      if (Uplinkerrors != other.Uplinkerrors) return false;
      if (Downlinkerrors != other.Downlinkerrors) return false;
      if (Uplinkmissed != other.Uplinkmissed) return false;
      if (Downlinkmissed != other.Downlinkmissed) return false;
      // Unknown fields count too, so two records that differ only in fields the reader did not
      // recognise are not equal.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Starts from 1 and XORs in the hash of each field that is not at its default. A
      // default-valued field contributes nothing, so objects that Equals treats as equal produce
      // the same hash.
      int hash = 1;
      if (dietemperature_ != null) hash ^= Dietemperature.GetHashCode();
      if (soctemperature_ != null) hash ^= Soctemperature.GetHashCode();
      if (vcotemperature_ != null) hash ^= Vcotemperature.GetHashCode();
      if (ambienttemperature_ != null) hash ^= Ambienttemperature.GetHashCode();
      if (rotation_ != null) hash ^= Rotation.GetHashCode();
      if (packetrate_ != null) hash ^= Packetrate.GetHashCode();
      if (rfhealthcheck_ != null) hash ^= Rfhealthcheck.GetHashCode();
      if (Transmitting != false) hash ^= Transmitting.GetHashCode();
      if (Expectedrotation != 0) hash ^= Expectedrotation.GetHashCode();
      if (Expectedpacketrate != 0) hash ^= Expectedpacketrate.GetHashCode();
      if (Macaddress.Length != 0) hash ^= Macaddress.GetHashCode();
      if (Encodererrorcount != 0) hash ^= Encodererrorcount.GetHashCode();
      // Uses the bitwise comparer's hash to match the float comparison in Equals.
      if (Systemuptime != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Systemuptime);
      if (motorcurrent_ != null) hash ^= Motorcurrent.GetHashCode();
      if (Softwareuptime != 0UL) hash ^= Softwareuptime.GetHashCode();
      if (Totaluptime != 0UL) hash ^= Totaluptime.GetHashCode();
      if (networkstate_ != null) hash ^= Networkstate.GetHashCode();
      if (Maxclientsallowed != 0) hash ^= Maxclientsallowed.GetHashCode();
      // The list hash is mixed in without a presence check, because an empty list is its own valid
      // state rather than an absent value.
      hash ^= ipclients_.GetHashCode();
      if (Expectedrxpacketrate != 0) hash ^= Expectedrxpacketrate.GetHashCode();
      if (Uplinkerrors != 0) hash ^= Uplinkerrors.GetHashCode();
      if (Downlinkerrors != 0) hash ^= Downlinkerrors.GetHashCode();
      if (Uplinkmissed != 0) hash ^= Uplinkmissed.GetHashCode();
      if (Downlinkmissed != 0) hash ^= Downlinkmissed.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Renders the record as diagnostic JSON through the library formatter; it is meant for logs
      // and debugging, not as the wire format.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (dietemperature_ != null) {
        output.WriteRawTag(10);
        output.WriteMessage(Dietemperature);
      }
      if (soctemperature_ != null) {
        output.WriteRawTag(18);
        output.WriteMessage(Soctemperature);
      }
      if (vcotemperature_ != null) {
        output.WriteRawTag(26);
        output.WriteMessage(Vcotemperature);
      }
      if (ambienttemperature_ != null) {
        output.WriteRawTag(34);
        output.WriteMessage(Ambienttemperature);
      }
      if (rotation_ != null) {
        output.WriteRawTag(42);
        output.WriteMessage(Rotation);
      }
      if (packetrate_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(Packetrate);
      }
      if (rfhealthcheck_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(Rfhealthcheck);
      }
      if (Transmitting != false) {
        // Tag 64 = (8 << 3) | 0, a varint; WriteBool writes a single byte.
        output.WriteRawTag(64);
        output.WriteBool(Transmitting);
      }
      if (Expectedrotation != 0) {
        output.WriteRawTag(72);
        output.WriteUInt32(Expectedrotation);
      }
      if (Expectedpacketrate != 0) {
        output.WriteRawTag(80);
        output.WriteUInt32(Expectedpacketrate);
      }
      if (Macaddress.Length != 0) {
        output.WriteRawTag(90);
        output.WriteString(Macaddress);
      }
      if (Encodererrorcount != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(Encodererrorcount);
      }
      if (Systemuptime != 0F) {
        // Tag 109 = (13 << 3) | 5, marking fixed32 so that readers know to take exactly 4 bytes.
        output.WriteRawTag(109);
        output.WriteFloat(Systemuptime);
      }
      if (motorcurrent_ != null) {
        output.WriteRawTag(114);
        output.WriteMessage(Motorcurrent);
      }
      if (Softwareuptime != 0UL) {
        output.WriteRawTag(120);
        output.WriteUInt64(Softwareuptime);
      }
      if (Totaluptime != 0UL) {
        // From field 16 upward, the tag no longer fits in one varint byte. For example, 16 << 3 =
        // 128 splits into a low byte of 0 with the continuation bit set (128) and then 1, hence
        // the two bytes 128, 1.
        output.WriteRawTag(128, 1);
        output.WriteUInt64(Totaluptime);
      }
      if (networkstate_ != null) {
        // (17 << 3) | 2 = 138; its low seven bits are 10, plus the continuation bit that gives
        // 138, followed by 138 >> 7 = 1.
        output.WriteRawTag(138, 1);
        output.WriteMessage(Networkstate);
      }
      if (Maxclientsallowed != 0) {
        output.WriteRawTag(144, 1);
        output.WriteInt32(Maxclientsallowed);
      }
      // Writes each element with its own two-byte tag (154, 1) and a length-prefixed UTF-8 string;
      // an empty list writes nothing.
      ipclients_.WriteTo(output, _repeated_ipclients_codec);
      if (Expectedrxpacketrate != 0) {
        output.WriteRawTag(160, 1);
        output.WriteUInt32(Expectedrxpacketrate);
      }
      if (Uplinkerrors != 0) {
        output.WriteRawTag(168, 1);
        output.WriteUInt32(Uplinkerrors);
      }
      if (Downlinkerrors != 0) {
        output.WriteRawTag(176, 1);
        output.WriteUInt32(Downlinkerrors);
      }
      if (Uplinkmissed != 0) {
        output.WriteRawTag(184, 1);
        output.WriteUInt32(Uplinkmissed);
      }
      if (Downlinkmissed != 0) {
        output.WriteRawTag(192, 1);
        output.WriteUInt32(Downlinkmissed);
      }
      if (_unknownFields != null) {
        // Unknown fields go last, after all known fields, whatever their field numbers.
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // Must match WriteTo exactly, field by field and condition by condition; a mismatch would
      // give a wrong length prefix when this record is nested in another message. For example,
      // Expectedrotation = 300 adds 1 tag byte plus 2 varint bytes, which is 3.
      int size = 0;
      if (dietemperature_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Dietemperature);
      }
      if (soctemperature_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Soctemperature);
      }
      if (vcotemperature_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Vcotemperature);
      }
      if (ambienttemperature_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Ambienttemperature);
      }
      if (rotation_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Rotation);
      }
      if (packetrate_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Packetrate);
      }
      if (rfhealthcheck_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Rfhealthcheck);
      }
      if (Transmitting != false) {
        // One tag byte plus one byte for the bool value.
        size += 1 + 1;
      }
      if (Expectedrotation != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Expectedrotation);
      }
      if (Expectedpacketrate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeUInt32Size(Expectedpacketrate);
      }
      if (Macaddress.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Macaddress);
      }
      if (Encodererrorcount != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Encodererrorcount);
      }
      if (Systemuptime != 0F) {
        // One tag byte plus the fixed four bytes of a float, whatever the value.
        size += 1 + 4;
      }
      if (motorcurrent_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Motorcurrent);
      }
      if (Softwareuptime != 0UL) {
        size += 1 + pb::CodedOutputStream.ComputeUInt64Size(Softwareuptime);
      }
      if (Totaluptime != 0UL) {
        // The 2 is the two-byte tag needed for field numbers 16 and above, matching the two raw
        // bytes written in WriteTo.
        size += 2 + pb::CodedOutputStream.ComputeUInt64Size(Totaluptime);
      }
      if (networkstate_ != null) {
        size += 2 + pb::CodedOutputStream.ComputeMessageSize(Networkstate);
      }
      if (Maxclientsallowed != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Maxclientsallowed);
      }
      // The library's size for the list already includes the tag and length prefix of each
      // element, so no tag bytes are added here.
      size += ipclients_.CalculateSize(_repeated_ipclients_codec);
      if (Expectedrxpacketrate != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Expectedrxpacketrate);
      }
      if (Uplinkerrors != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Uplinkerrors);
      }
      if (Downlinkerrors != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Downlinkerrors);
      }
      if (Uplinkmissed != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Uplinkmissed);
      }
      if (Downlinkmissed != 0) {
        size += 2 + pb::CodedOutputStream.ComputeUInt32Size(Downlinkmissed);
      }
      if (_unknownFields != null) {
        // The size of the kept unknown fields is added so the total covers everything that WriteTo
        // writes.
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(Health other) {
      if (other == null) {
        return;
      }
      if (other.dietemperature_ != null) {
        if (dietemperature_ == null) {
          Dietemperature = new global::Pelnetor.SDK.Protobuf.Radar.HealthInfo();
        }
        Dietemperature.MergeFrom(other.Dietemperature);
      }
      if (other.soctemperature_ != null) {
        if (soctemperature_ == null) {
          Soctemperature = new global::Pelnetor.SDK.Protobuf.Radar.HealthInfo();
        }
        Soctemperature.MergeFrom(other.Soctemperature);
      }
      if (other.vcotemperature_ != null) {
        if (vcotemperature_ == null) {
          Vcotemperature = new global::Pelnetor.SDK.Protobuf.Radar.HealthInfo();
        }
        Vcotemperature.MergeFrom(other.Vcotemperature);
      }
      if (other.ambienttemperature_ != null) {
        if (ambienttemperature_ == null) {
          Ambienttemperature = new global::Pelnetor.SDK.Protobuf.Radar.HealthInfo();
        }
        Ambienttemperature.MergeFrom(other.Ambienttemperature);
      }
      if (other.rotation_ != null) {
        if (rotation_ == null) {
          Rotation = new global::Pelnetor.SDK.Protobuf.Radar.HealthInfo();
        }
        Rotation.MergeFrom(other.Rotation);
      }
      if (other.packetrate_ != null) {
        if (packetrate_ == null) {
          Packetrate = new global::Pelnetor.SDK.Protobuf.Radar.HealthInfo();
        }
        Packetrate.MergeFrom(other.Packetrate);
      }
      if (other.rfhealthcheck_ != null) {
        if (rfhealthcheck_ == null) {
          Rfhealthcheck = new global::Pelnetor.SDK.Protobuf.Radar.HealthInfo();
        }
        Rfhealthcheck.MergeFrom(other.Rfhealthcheck);
      }
      if (other.Transmitting != false) {
        Transmitting = other.Transmitting;
      }
      if (other.Expectedrotation != 0) {
        Expectedrotation = other.Expectedrotation;
      }
      if (other.Expectedpacketrate != 0) {
        Expectedpacketrate = other.Expectedpacketrate;
      }
      if (other.Macaddress.Length != 0) {
        Macaddress = other.Macaddress;
      }
      if (other.Encodererrorcount != 0) {
        Encodererrorcount = other.Encodererrorcount;
      }
      if (other.Systemuptime != 0F) {
        Systemuptime = other.Systemuptime;
      }
      if (other.motorcurrent_ != null) {
        if (motorcurrent_ == null) {
          Motorcurrent = new global::Pelnetor.SDK.Protobuf.Radar.HealthInfo();
        }
        Motorcurrent.MergeFrom(other.Motorcurrent);
      }
      if (other.Softwareuptime != 0UL) {
        Softwareuptime = other.Softwareuptime;
      }
      if (other.Totaluptime != 0UL) {
        Totaluptime = other.Totaluptime;
      }
      if (other.networkstate_ != null) {
        if (networkstate_ == null) {
          Networkstate = new global::Pelnetor.SDK.Protobuf.Radar.NetworkInfo();
        }
        Networkstate.MergeFrom(other.Networkstate);
      }
      if (other.Maxclientsallowed != 0) {
        Maxclientsallowed = other.Maxclientsallowed;
      }
      // The other list is appended, not substituted, so merging the same record twice doubles its
      // entries.
      ipclients_.Add(other.ipclients_);
      if (other.Expectedrxpacketrate != 0) {
        Expectedrxpacketrate = other.Expectedrxpacketrate;
      }
      if (other.Uplinkerrors != 0) {
        Uplinkerrors = other.Uplinkerrors;
      }
      if (other.Downlinkerrors != 0) {
        Downlinkerrors = other.Downlinkerrors;
      }
      if (other.Uplinkmissed != 0) {
        Uplinkmissed = other.Uplinkmissed;
      }
      if (other.Downlinkmissed != 0) {
        Downlinkmissed = other.Downlinkmissed;
      }
      // The library combines the two unknown-field sets so that unrecognised data from both sides
      // is kept.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Any tag without a case, including one with a known field number but an unexpected
            // wire type, is read into _unknownFields rather than dropped.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            if (dietemperature_ == null) {
              Dietemperature = new global::Pelnetor.SDK.Protobuf.Radar.HealthInfo();
            }
            // ReadMessage reads the length prefix and merges that many bytes into the existing
            // instance, which is why the instance is created just above when it is still null.
            input.ReadMessage(Dietemperature);
            break;
          }
          case 18: {
            if (soctemperature_ == null) {
              Soctemperature = new global::Pelnetor.SDK.Protobuf.Radar.HealthInfo();
            }
            input.ReadMessage(Soctemperature);
            break;
          }
          case 26: {
            if (vcotemperature_ == null) {
              Vcotemperature = new global::Pelnetor.SDK.Protobuf.Radar.HealthInfo();
            }
            input.ReadMessage(Vcotemperature);
            break;
          }
          case 34: {
            if (ambienttemperature_ == null) {
              Ambienttemperature = new global::Pelnetor.SDK.Protobuf.Radar.HealthInfo();
            }
            input.ReadMessage(Ambienttemperature);
            break;
          }
          case 42: {
            if (rotation_ == null) {
              Rotation = new global::Pelnetor.SDK.Protobuf.Radar.HealthInfo();
            }
            input.ReadMessage(Rotation);
            break;
          }
          case 50: {
            if (packetrate_ == null) {
              Packetrate = new global::Pelnetor.SDK.Protobuf.Radar.HealthInfo();
            }
            input.ReadMessage(Packetrate);
            break;
          }
          case 58: {
            if (rfhealthcheck_ == null) {
              Rfhealthcheck = new global::Pelnetor.SDK.Protobuf.Radar.HealthInfo();
            }
            input.ReadMessage(Rfhealthcheck);
            break;
          }
          case 64: {
            Transmitting = input.ReadBool();
            break;
          }
          case 72: {
            Expectedrotation = input.ReadUInt32();
            break;
          }
          case 80: {
            Expectedpacketrate = input.ReadUInt32();
            break;
          }
          case 90: {
            Macaddress = input.ReadString();
            break;
          }
          case 96: {
            Encodererrorcount = input.ReadInt32();
            break;
          }
          case 109: {
            // Reads exactly four bytes as a float, matching the fixed32 tag 109 used by WriteTo.
            Systemuptime = input.ReadFloat();
            break;
          }
          case 114: {
            if (motorcurrent_ == null) {
              Motorcurrent = new global::Pelnetor.SDK.Protobuf.Radar.HealthInfo();
            }
            input.ReadMessage(Motorcurrent);
            break;
          }
          case 120: {
            Softwareuptime = input.ReadUInt64();
            break;
          }
          case 128: {
            // ReadTag returns the whole decoded varint, so the two wire bytes 128, 1 arrive here
            // as the single value 128.
            Totaluptime = input.ReadUInt64();
            break;
          }
          case 138: {
            if (networkstate_ == null) {
              Networkstate = new global::Pelnetor.SDK.Protobuf.Radar.NetworkInfo();
            }
            input.ReadMessage(Networkstate);
            break;
          }
          case 144: {
            Maxclientsallowed = input.ReadInt32();
            break;
          }
          case 154: {
            // Each occurrence of tag 154 reads one length-prefixed string and appends it, so list
            // entries spread through the stream are kept in stream order.
            ipclients_.AddEntriesFrom(input, _repeated_ipclients_codec);
            break;
          }
          case 160: {
            Expectedrxpacketrate = input.ReadUInt32();
            break;
          }
          case 168: {
            Uplinkerrors = input.ReadUInt32();
            break;
          }
          case 176: {
            Downlinkerrors = input.ReadUInt32();
            break;
          }
          case 184: {
            Uplinkmissed = input.ReadUInt32();
            break;
          }
          case 192: {
            Downlinkmissed = input.ReadUInt32();
            // Last case in the switch: tag 192 = (24 << 3) | 0, arriving on the wire as the two
            // bytes 192, 1.
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
