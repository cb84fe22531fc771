/*
 * Two protobuf message types are defined here: SoftwareVersions holds nine string fields, and
 * NVRamContents holds ten int32 fields, two enums and one float. Each type pairs a writer
 * (WriteTo, with CalculateSize computing the same byte count in advance) with a reader (MergeFrom
 * over a CodedInputStream, reached through the static Parser), and both sides agree on one tag
 * value per field. A field equal to its default is skipped when writing, hashing and merging, so
 * an absent field and a default field read back the same. Tags the reader does not recognise are
 * kept in _unknownFields and written back out after the known fields. Both Descriptor properties
 * index into ColossusradarNewReflection.Descriptor.MessageTypes, which ties each class to a fixed
 * position in that list.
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
  /// Message of nine version strings, numbered 1 to 9. Every field is a string defaulting to "",
  /// and an empty string is treated as not set: it is not written, not hashed and does not
  /// overwrite anything during a merge.
  /// </summary>
  public sealed class SoftwareVersions : pb::IMessage<SoftwareVersions> {
    /// <summary>
    /// Shared parser whose factory builds an empty SoftwareVersions; parsing creates one through
    /// this lambda and then fills it with MergeFrom(CodedInputStream).
    /// </summary>
    private static readonly pb::MessageParser<SoftwareVersions> _parser = new pb::MessageParser<SoftwareVersions>(() => new SoftwareVersions());
    /// <summary>
    /// Holds fields read from the wire whose tags match none of the known cases. It stays null
    /// until the first such field arrives, which is why every use either checks for null or passes
    /// it to UnknownFieldSet helpers that accept null.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SoftwareVersions> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 3 is this message's position in the descriptor's message list; if the message order
      // there changes, reflection and JSON formatting would describe the wrong message.
      get { return global::Pelnetor.SDK.Protobuf.Radar.ColossusradarNewReflection.Descriptor.MessageTypes[3]; }
    }

    /// <summary>
    /// Explicit IMessage implementation, so callers holding only the interface still reach the same
    /// static descriptor.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SoftwareVersions() {
    }

    /// <summary>
    /// Copies each string field by reference, which is sound because strings are immutable. The
    /// unknown-field set goes through UnknownFieldSet.Clone instead of sharing the reference, so
    /// later merges into the copy do not alter the source.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SoftwareVersions(SoftwareVersions other) : this() {
      os_ = other.os_;
      firmware_ = other.firmware_;
      ui_ = other.ui_;
      onboardos_ = other.onboardos_;
      onboardfirmware_ = other.onboardfirmware_;
      radarfpga_ = other.radarfpga_;
      analogueboardfpga_ = other.analogueboardfpga_;
      digitalboardfpga_ = other.digitalboardfpga_;
      directdrive_ = other.directdrive_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    /// <summary>
    /// Returns an independent copy built by the copy constructor above.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SoftwareVersions Clone() {
      return new SoftwareVersions(this);
    }

    /// <summary>Field number for the "OS" field.</summary>
    public const int OsFieldNumber = 1;
    /// <summary>
    /// Starts as "" rather than null so that the Length checks elsewhere never meet a null; the
    /// setter keeps that rule.
    /// </summary>
    private string os_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Os {
      get { return os_; }
      set {
        // Rejects null with an ArgumentNullException from ProtoPreconditions, keeping the
        // never-null rule that Equals, GetHashCode, WriteTo and CalculateSize rely on when they
        // read Length. Each string setter below has the same guard.
        os_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Firmware" field.</summary>
    public const int FirmwareFieldNumber = 2;
    private string firmware_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Firmware {
      get { return firmware_; }
      set {
        firmware_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "UI" field.</summary>
    public const int UiFieldNumber = 3;
    private string ui_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Ui {
      get { return ui_; }
      set {
        ui_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Onboardos" field.</summary>
    public const int OnboardosFieldNumber = 4;
    private string onboardos_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Onboardos {
      get { return onboardos_; }
      set {
        onboardos_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Onboardfirmware" field.</summary>
    public const int OnboardfirmwareFieldNumber = 5;
    private string onboardfirmware_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Onboardfirmware {
      get { return onboardfirmware_; }
      set {
        onboardfirmware_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Radarfpga" field.</summary>
    public const int RadarfpgaFieldNumber = 6;
    private string radarfpga_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Radarfpga {
      get { return radarfpga_; }
      set {
        radarfpga_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Analogueboardfpga" field.</summary>
    public const int AnalogueboardfpgaFieldNumber = 7;
    private string analogueboardfpga_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Analogueboardfpga {
      get { return analogueboardfpga_; }
      set {
        analogueboardfpga_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Digitalboardfpga" field.</summary>
    public const int DigitalboardfpgaFieldNumber = 8;
    private string digitalboardfpga_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Digitalboardfpga {
      get { return digitalboardfpga_; }
      set {
        digitalboardfpga_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Directdrive" field.</summary>
    public const int DirectdriveFieldNumber = 9;
    private string directdrive_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Directdrive {
      get { return directdrive_; }
      set {
        directdrive_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>
    /// An argument of another type becomes null through the as cast and so compares unequal.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as SoftwareVersions);
    }

    /// <summary>
    /// Compares field by field with ordinal string equality, then compares the unknown fields. The
    /// reference check lets self-comparison return at once.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SoftwareVersions other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Os != other.Os) return false;
      if (Firmware != other.Firmware) return false;
      if (Ui != other.Ui) return false;
      if (Onboardos != other.Onboardos) return false;
      if (Onboardfirmware != other.Onboardfirmware) return false;
      if (Radarfpga != other.Radarfpga) return false;
      if (Analogueboardfpga != other.Analogueboardfpga) return false;
      if (Digitalboardfpga != other.Digitalboardfpga) return false;
      if (Directdrive != other.Directdrive) return false;
      // Static object.Equals handles null on either side: two null sets are equal, while one null
      // and one present set are not.
      return Equals(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Starts from 1 and XORs in the hash of each non-empty field and of the unknown fields. Empty
    /// strings are skipped, which keeps the hash in step with Equals, since an empty field adds
    /// nothing on either side.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      int hash = 1;
      if (Os.Length != 0) hash ^= Os.GetHashCode();
      if (Firmware.Length != 0) hash ^= Firmware.GetHashCode();
      if (Ui.Length != 0) hash ^= Ui.GetHashCode();
      if (Onboardos.Length != 0) hash ^= Onboardos.GetHashCode();
      if (Onboardfirmware.Length != 0) hash ^= Onboardfirmware.GetHashCode();
      if (Radarfpga.Length != 0) hash ^= Radarfpga.GetHashCode();
      if (Analogueboardfpga.Length != 0) hash ^= Analogueboardfpga.GetHashCode();
      if (Digitalboardfpga.Length != 0) hash ^= Digitalboardfpga.GetHashCode();
      if (Directdrive.Length != 0) hash ^= Directdrive.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    /// <summary>
    /// Renders the message as JSON text for logs and debugging.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes the set fields in field-number order, each as a one-byte tag followed by a
    /// length-prefixed UTF-8 string. A tag is (field number &lt;&lt; 3) | wire type, with wire type
    /// 2 for strings: Os is field 1, so 1&lt;&lt;3 | 2 = 10, and Firmware is field 2, giving 18.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Os.Length != 0) {
        output.WriteRawTag(10);
        output.WriteString(Os);
      }
      if (Firmware.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Firmware);
      }
      if (Ui.Length != 0) {
        output.WriteRawTag(26);
        output.WriteString(Ui);
      }
      if (Onboardos.Length != 0) {
        output.WriteRawTag(34);
        output.WriteString(Onboardos);
      }
      if (Onboardfirmware.Length != 0) {
        output.WriteRawTag(42);
        output.WriteString(Onboardfirmware);
      }
      if (Radarfpga.Length != 0) {
        output.WriteRawTag(50);
        output.WriteString(Radarfpga);
      }
      if (Analogueboardfpga.Length != 0) {
        output.WriteRawTag(58);
        output.WriteString(Analogueboardfpga);
      }
      if (Digitalboardfpga.Length != 0) {
        output.WriteRawTag(66);
        output.WriteString(Digitalboardfpga);
      }
      if (Directdrive.Length != 0) {
        // Field 9 gives 9<<3 | 2 = 74. That is still below 128, so the tag fits in the single byte
        // CalculateSize counts for it.
        output.WriteRawTag(74);
        output.WriteString(Directdrive);
      }
      // Unknown fields go out last, after every known field.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Must produce exactly the byte count WriteTo emits, since callers size buffers from it. Any
    /// change to the skip conditions or tags in one method needs the same change in the other.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Os.Length != 0) {
        // The 1 is the tag byte. ComputeStringSize adds the length prefix and the UTF-8 bytes: for
        // Os = "2.1" that is 1 + 3 = 4, so the whole field takes 5 bytes.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Os);
      }
      if (Firmware.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Firmware);
      }
      if (Ui.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Ui);
      }
      if (Onboardos.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Onboardos);
      }
      if (Onboardfirmware.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Onboardfirmware);
      }
      if (Radarfpga.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Radarfpga);
      }
      if (Analogueboardfpga.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Analogueboardfpga);
      }
      if (Digitalboardfpga.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Digitalboardfpga);
      }
      if (Directdrive.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Directdrive);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Copies only non-empty strings from other, so an empty string in the source never clears a
    /// value here. A null argument leaves this message unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SoftwareVersions other) {
      if (other == null) {
        return;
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
      if (other.Directdrive.Length != 0) {
        Directdrive = other.Directdrive;
      }
      // Combines both unknown-field sets; either side may be null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Each known tag replaces the current value, so if a field appears twice the later value wins.
    /// Fields absent from the input keep whatever this message already held, which makes this a
    /// merge rather than a reset.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      // A tag of 0 is never valid on the wire, so ReadTag returns it to signal the end of input,
      // and the loop then stops with whatever fields were seen.
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // A tag matching no case is kept as an unknown field rather than dropped, so WriteTo
            // can pass it on. This includes a known field number that arrives with an unexpected
            // wire type, because that produces a different tag value.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            Os = input.ReadString();
            break;
          }
          case 18: {
            Firmware = input.ReadString();
            break;
          }
          case 26: {
            Ui = input.ReadString();
            break;
          }
          case 34: {
            Onboardos = input.ReadString();
            break;
          }
          case 42: {
            Onboardfirmware = input.ReadString();
            break;
          }
          case 50: {
            Radarfpga = input.ReadString();
            break;
          }
          case 58: {
            Analogueboardfpga = input.ReadString();
            break;
          }
          case 66: {
            Digitalboardfpga = input.ReadString();
            break;
          }
          case 74: {
            Directdrive = input.ReadString();
            break;
          }
        }
      }
    }
  }

  /// <summary>
  /// Stored hardware settings message. Each field is written only when it differs from its default
  /// (0, 0F, Flat or Normal).
  /// </summary>
  public sealed class NVRamContents : pb::IMessage<NVRamContents> {
    /// <summary>
    /// Same pattern as SoftwareVersions: the factory yields an empty NVRamContents that MergeFrom
    /// then fills.
    /// </summary>
    private static readonly pb::MessageParser<NVRamContents> _parser = new pb::MessageParser<NVRamContents>(() => new NVRamContents());
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<NVRamContents> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 4 in the same descriptor list, directly after SoftwareVersions at index 3.
      get { return global::Pelnetor.SDK.Protobuf.Radar.ColossusradarNewReflection.Descriptor.MessageTypes[4]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NVRamContents() {
    }

    /// <summary>
    /// Every field here is a value type or enum, so assignment copies the values outright; only the
    /// unknown-field set needs UnknownFieldSet.Clone.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NVRamContents(NVRamContents other) : this() {
      radar_ = other.radar_;
      digitalboard_ = other.digitalboard_;
      frontend_ = other.frontend_;
      daughterboard_ = other.daughterboard_;
      lenstype_ = other.lenstype_;
      orientation_ = other.orientation_;
      poefitted_ = other.poefitted_;
      heaterfitted_ = other.heaterfitted_;
      bossangle_ = other.bossangle_;
      profileid_ = other.profileid_;
      builddate_ = other.builddate_;
      servicedate_ = other.servicedate_;
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public NVRamContents Clone() {
      return new NVRamContents(this);
    }

    /// <summary>Field number for the "Radar" field.</summary>
    public const int RadarFieldNumber = 1;
    /// <summary>
    /// Int32 fields default to 0, and 0 counts as not set for writing, hashing and merging alike.
    /// </summary>
    private int radar_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Radar {
      get { return radar_; }
      set {
        radar_ = value;
      }
    }

    /// <summary>Field number for the "Digitalboard" field.</summary>
    public const int DigitalboardFieldNumber = 2;
    private int digitalboard_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Digitalboard {
      get { return digitalboard_; }
      set {
        digitalboard_ = value;
      }
    }

    /// <summary>Field number for the "Frontend" field.</summary>
    public const int FrontendFieldNumber = 3;
    private int frontend_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Frontend {
      get { return frontend_; }
      set {
        frontend_ = value;
      }
    }

    /// <summary>Field number for the "Daughterboard" field.</summary>
    public const int DaughterboardFieldNumber = 4;
    private int daughterboard_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Daughterboard {
      get { return daughterboard_; }
      set {
        daughterboard_ = value;
      }
    }

    /// <summary>Field number for the "Lenstype" field.</summary>
    public const int LenstypeFieldNumber = 5;
    /// <summary>
    /// Initialised to Flat, the value that WriteTo, CalculateSize, GetHashCode and MergeFrom all
    /// treat as unset. Changing the default here would require changing it in each of those methods
    /// as well.
    /// </summary>
    private global::Pelnetor.SDK.Protobuf.Radar.LensTypes lenstype_ = global::Pelnetor.SDK.Protobuf.Radar.LensTypes.Flat;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Radar.LensTypes Lenstype {
      get { return lenstype_; }
      set {
        lenstype_ = value;
      }
    }

    /// <summary>Field number for the "Orientation" field.</summary>
    public const int OrientationFieldNumber = 6;
    /// <summary>
    /// Same rule, with Normal as the unset value.
    /// </summary>
    private global::Pelnetor.SDK.Protobuf.Radar.OrientationTypes orientation_ = global::Pelnetor.SDK.Protobuf.Radar.OrientationTypes.Normal;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Radar.OrientationTypes Orientation {
      get { return orientation_; }
      set {
        orientation_ = value;
      }
    }

    /// <summary>Field number for the "Poefitted" field.</summary>
    public const int PoefittedFieldNumber = 7;
    private int poefitted_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Poefitted {
      get { return poefitted_; }
      set {
        poefitted_ = value;
      }
    }

    /// <summary>Field number for the "Heaterfitted" field.</summary>
    public const int HeaterfittedFieldNumber = 8;
    private int heaterfitted_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Heaterfitted {
      get { return heaterfitted_; }
      set {
        heaterfitted_ = value;
      }
    }

    /// <summary>Field number for the "Bossangle" field.</summary>
    public const int BossangleFieldNumber = 9;
    /// <summary>
    /// Compared against 0F everywhere. Negative zero also equals 0F, so -0.0 is treated as unset by
    /// WriteTo, CalculateSize, GetHashCode and MergeFrom.
    /// </summary>
    private float bossangle_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public float Bossangle {
      get { return bossangle_; }
      set {
        bossangle_ = value;
      }
    }

    /// <summary>Field number for the "Profileid" field.</summary>
    public const int ProfileidFieldNumber = 10;
    private int profileid_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Profileid {
      get { return profileid_; }
      set {
        profileid_ = value;
      }
    }

    /// <summary>Field number for the "Builddate" field.</summary>
    public const int BuilddateFieldNumber = 11;
    private int builddate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Builddate {
      get { return builddate_; }
      set {
        builddate_ = value;
      }
    }

    /// <summary>Field number for the "Servicedate" field.</summary>
    public const int ServicedateFieldNumber = 12;
    private int servicedate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Servicedate {
      get { return servicedate_; }
      set {
        servicedate_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      return Equals(other as NVRamContents);
    }

    /// <summary>
    /// Same shape as SoftwareVersions.Equals, with integer and enum fields compared by value.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(NVRamContents other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Radar != other.Radar) return false;
      if (Digitalboard != other.Digitalboard) return false;
      if (Frontend != other.Frontend) return false;
      if (Daughterboard != other.Daughterboard) return false;
      if (Lenstype != other.Lenstype) return false;
      if (Orientation != other.Orientation) return false;
      if (Poefitted != other.Poefitted) return false;
      if (Heaterfitted != other.Heaterfitted) return false;
      // Bossangle is compared by bit pattern rather than with ==. As a result, two NaN values with
      // the same bits count as equal, while 0.0 and -0.0 count as different.
      if (!pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.Equals(Bossangle, other.Bossangle)) return false;
      if (Profileid != other.Profileid) return false;
      if (Builddate != other.Builddate) return false;
      if (Servicedate != other.Servicedate) return false;
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // XOR of each non-default field's hash, seeded with 1. Bossangle uses the bitwise comparer's
      // hash so that it agrees with the comparison in Equals.
      int hash = 1;
      if (Radar != 0) hash ^= Radar.GetHashCode();
      if (Digitalboard != 0) hash ^= Digitalboard.GetHashCode();
      if (Frontend != 0) hash ^= Frontend.GetHashCode();
      if (Daughterboard != 0) hash ^= Daughterboard.GetHashCode();
      if (Lenstype != global::Pelnetor.SDK.Protobuf.Radar.LensTypes.Flat) hash ^= Lenstype.GetHashCode();
      if (Orientation != global::Pelnetor.SDK.Protobuf.Radar.OrientationTypes.Normal) hash ^= Orientation.GetHashCode();
      if (Poefitted != 0) hash ^= Poefitted.GetHashCode();
      if (Heaterfitted != 0) hash ^= Heaterfitted.GetHashCode();
      if (Bossangle != 0F) hash ^= pbc::ProtobufEqualityComparers.BitwiseSingleEqualityComparer.GetHashCode(Bossangle);
      if (Profileid != 0) hash ^= Profileid.GetHashCode();
      if (Builddate != 0) hash ^= Builddate.GetHashCode();
      if (Servicedate != 0) hash ^= Servicedate.GetHashCode();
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
    /// Most tags here use wire type 0 (varint): Radar is field 1, so 1&lt;&lt;3 | 0 = 8, and
    /// Servicedate, field 12, gives 96.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Radar != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Radar);
      }
      if (Digitalboard != 0) {
        output.WriteRawTag(16);
        output.WriteInt32(Digitalboard);
      }
      if (Frontend != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Frontend);
      }
      if (Daughterboard != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Daughterboard);
      }
      // Flat (Normal for orientation) is the default value, so it is never written. A reader that finds this field
      // absent takes it to be that default.
      if (Lenstype != global::Pelnetor.SDK.Protobuf.Radar.LensTypes.Flat) {
        output.WriteRawTag(40);
        // The enum is written as its int value, so any numeric value held, whether named or not,
        // goes onto the wire.
        output.WriteEnum((int) Lenstype);
      }
      if (Orientation != global::Pelnetor.SDK.Protobuf.Radar.OrientationTypes.Normal) {
        output.WriteRawTag(48);
        output.WriteEnum((int) Orientation);
      }
      if (Poefitted != 0) {
        output.WriteRawTag(56);
        output.WriteInt32(Poefitted);
      }
      if (Heaterfitted != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(Heaterfitted);
      }
      if (Bossangle != 0F) {
        // Wire type 5 marks a fixed 32-bit value: field 9 gives 9<<3 | 5 = 77, and the float
        // follows as four little-endian bytes.
        output.WriteRawTag(77);
        output.WriteFloat(Bossangle);
      }
      if (Profileid != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(Profileid);
      }
      if (Builddate != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(Builddate);
      }
      if (Servicedate != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(Servicedate);
      }
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Mirrors WriteTo's skip rules field by field; a mismatch would leave the computed size out of
    /// step with the bytes written.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Radar != 0) {
        // One tag byte plus the varint length of the value. Radar = 300 needs 2 bytes, giving 3 in
        // total. A negative int32 is sign-extended and always takes 10 bytes, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Radar);
      }
      if (Digitalboard != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Digitalboard);
      }
      if (Frontend != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Frontend);
      }
      if (Daughterboard != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Daughterboard);
      }
      if (Lenstype != global::Pelnetor.SDK.Protobuf.Radar.LensTypes.Flat) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Lenstype);
      }
      if (Orientation != global::Pelnetor.SDK.Protobuf.Radar.OrientationTypes.Normal) {
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Orientation);
      }
      if (Poefitted != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Poefitted);
      }
      if (Heaterfitted != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Heaterfitted);
      }
      if (Bossangle != 0F) {
        // A fixed32 float always takes 4 bytes whatever its value, plus the tag byte.
        size += 1 + 4;
      }
      if (Profileid != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Profileid);
      }
      if (Builddate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Builddate);
      }
      if (Servicedate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Servicedate);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// A null argument leaves this message unchanged.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(NVRamContents other) {
      if (other == null) {
        return;
      }
      // Only non-default values overwrite. A source that holds 0, Flat or Normal leaves this
      // message's current value in place, so merging cannot reset a field to zero.
      if (other.Radar != 0) {
        Radar = other.Radar;
      }
      if (other.Digitalboard != 0) {
        Digitalboard = other.Digitalboard;
      }
      if (other.Frontend != 0) {
        Frontend = other.Frontend;
      }
      if (other.Daughterboard != 0) {
        Daughterboard = other.Daughterboard;
      }
      if (other.Lenstype != global::Pelnetor.SDK.Protobuf.Radar.LensTypes.Flat) {
        Lenstype = other.Lenstype;
      }
      if (other.Orientation != global::Pelnetor.SDK.Protobuf.Radar.OrientationTypes.Normal) {
        Orientation = other.Orientation;
      }
      if (other.Poefitted != 0) {
        Poefitted = other.Poefitted;
      }
      if (other.Heaterfitted != 0) {
        Heaterfitted = other.Heaterfitted;
      }
      // Because -0.0 == 0F holds, a negative-zero angle in the source is not copied.
      if (other.Bossangle != 0F) {
        Bossangle = other.Bossangle;
      }
      if (other.Profileid != 0) {
        Profileid = other.Profileid;
      }
      if (other.Builddate != 0) {
        Builddate = other.Builddate;
      }
      if (other.Servicedate != 0) {
        Servicedate = other.Servicedate;
      }
      // Unknown fields from both sides are combined, and either side is allowed to be null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Same loop as SoftwareVersions: it reads until tag 0, later duplicates overwrite earlier
    /// ones, and unrecognised tags go to _unknownFields.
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
            Radar = input.ReadInt32();
            break;
          }
          case 16: {
            Digitalboard = input.ReadInt32();
            break;
          }
          case 24: {
            Frontend = input.ReadInt32();
            break;
          }
          case 32: {
            Daughterboard = input.ReadInt32();
            break;
          }
          case 40: {
            // The cast accepts any int, so a value outside the named LensTypes members is stored
            // as that number and written back by WriteTo.
            Lenstype = (global::Pelnetor.SDK.Protobuf.Radar.LensTypes) input.ReadEnum();
            break;
          }
          case 48: {
            Orientation = (global::Pelnetor.SDK.Protobuf.Radar.OrientationTypes) input.ReadEnum();
            break;
          }
          case 56: {
            Poefitted = input.ReadInt32();
            break;
          }
          case 64: {
            Heaterfitted = input.ReadInt32();
            break;
          }
          case 77: {
            // Reads the four bytes that tag 77 announces.
            Bossangle = input.ReadFloat();
            break;
          }
          case 80: {
            Profileid = input.ReadInt32();
            break;
          }
          case 88: {
            Builddate = input.ReadInt32();
            break;
          }
          case 96: {
            Servicedate = input.ReadInt32();
            break;
          }
        }
      }
    }
  }

  #endregion

}

#endregion Designer generated code
