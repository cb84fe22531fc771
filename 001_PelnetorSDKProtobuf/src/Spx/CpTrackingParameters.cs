/*
 * Holds one record of tracking settings as 66 numbered fields (two strings, one ATIDirectionMode
 * enum, 17 int32 values and 46 double values) and converts it to and from the protocol buffers
 * binary format through the Google.Protobuf runtime. Bytes come in through the static Parser,
 * which creates an empty instance and lets MergeFrom(CodedInputStream) route each tag to a
 * property setter; tags it does not recognise are kept in _unknownFields. Going out, CalculateSize
 * and WriteTo walk the same fields in field-number order and skip every field that holds its
 * default, so the two must agree byte for byte. The copy constructor, Clone, both MergeFrom
 * overloads, Equals and GetHashCode each name every field explicitly, so a field added to one of
 * them has to be added to all of them.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
#region Messages
namespace Pelnetor.SDK.Protobuf.Spx {

  /// <summary>
  /// The class is sealed and implements pb::IMessage&lt;CpTrackingParameters&gt;, so runtime code
  /// such as MessageParser and JsonFormatter works with it only through that interface. That code
  /// uses Descriptor for field metadata, MergeFrom for reading, WriteTo and CalculateSize for
  /// writing, and Equals and Clone for value handling. All state lives in the private backing
  /// fields plus _unknownFields, and no member here touches anything static except the parser and
  /// the descriptor.
  /// </summary>
  public sealed class CpTrackingParameters : pb::IMessage<CpTrackingParameters> {
    /// <summary>
    /// A single parser is shared by every parse call. Its factory lambda gives the parser a fresh
    /// instance in which all fields hold their defaults, and MergeFrom(CodedInputStream) then reads
    /// into that instance. As a result, a parsed message never carries values left over from an
    /// earlier parse, even though the parser object itself is reused.
    /// </summary>
    private static readonly pb::MessageParser<CpTrackingParameters> _parser = new pb::MessageParser<CpTrackingParameters>(() => new CpTrackingParameters());
    /// <summary>
    /// This stays null until MergeFrom meets a tag that no switch case matches, or until a merge or
    /// copy brings in another instance's set. WriteTo, CalculateSize and GetHashCode each test it
    /// for null before use. WriteTo emits it after the known fields, so data from unrecognised
    /// field numbers survives a read-then-write round trip, although its position in the output may
    /// move to the end.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<CpTrackingParameters> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Takes the first message type registered in the file descriptor held by
      // CptrackingparametersReflection. Reflection-based runtime code, such as the JSON formatting
      // used by ToString, reads field names and numbers from this descriptor, so the index has to
      // keep pointing at this message.
      get { return global::Pelnetor.SDK.Protobuf.Spx.CptrackingparametersReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CpTrackingParameters() {
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CpTrackingParameters(CpTrackingParameters other) : this() {
      id_ = other.id_;
      name_ = other.name_;
      assocmask_ = other.assocmask_;
      atiintegrationm_ = other.atiintegrationm_;
      atiintegrationn_ = other.atiintegrationn_;
      atimaxintegrationmultiplier_ = other.atimaxintegrationmultiplier_;
      atirangeratethreshold_ = other.atirangeratethreshold_;
      atiuserangerate_ = other.atiuserangerate_;
      checkaticlosetotrack_ = other.checkaticlosetotrack_;
      coastagemax_ = other.coastagemax_;
      coastagemin_ = other.coastagemin_;
      coastscans_ = other.coastscans_;
      exclude_ = other.exclude_;
      atidirectionalmode_ = other.atidirectionalmode_;
      atidirection_ = other.atidirection_;
      atidirectionerror_ = other.atidirectionerror_;
      minplotrangesize_ = other.minplotrangesize_;
      maxplotrangesize_ = other.maxplotrangesize_;
      minplotazimuthsize_ = other.minplotazimuthsize_;
      maxplotazimuthsize_ = other.maxplotazimuthsize_;
      generatereport_ = other.generatereport_;
      maxtrackgateazimuth_ = other.maxtrackgateazimuth_;
      maxtrackgateazimuthmetres_ = other.maxtrackgateazimuthmetres_;
      maxtrackgaterange_ = other.maxtrackgaterange_;
      minplotamplitudeati_ = other.minplotamplitudeati_;
      minplotamplitudetrack_ = other.minplotamplitudetrack_;
      mintrackgateazimuth_ = other.mintrackgateazimuth_;
      mintrackgateazimuthmetres_ = other.mintrackgateazimuthmetres_;
      mintrackgaterange_ = other.mintrackgaterange_;
      measuredrangeratelimit_ = other.measuredrangeratelimit_;
      atiinitialazimuthgain_ = other.atiinitialazimuthgain_;
      atiinitialrangegain_ = other.atiinitialrangegain_;
      reducedsignalgain_ = other.reducedsignalgain_;
      targetfixedgainazimuth_ = other.targetfixedgainazimuth_;
      targetfixedgainrange_ = other.targetfixedgainrange_;
      targetmaxacceleration_ = other.targetmaxacceleration_;
      targetmaxdeceleration_ = other.targetmaxdeceleration_;
      targetmaxinitiationspeed_ = other.targetmaxinitiationspeed_;
      targetmaxtrackingspeed_ = other.targetmaxtrackingspeed_;
      targetmininitiationspeed_ = other.targetmininitiationspeed_;
      targetmintrackingspeed_ = other.targetmintrackingspeed_;
      minatirange_ = other.minatirange_;
      maxatirange_ = other.maxatirange_;
      targetspeedgainmaxgainazimuth_ = other.targetspeedgainmaxgainazimuth_;
      targetspeedgainmingainazimuth_ = other.targetspeedgainmingainazimuth_;
      targetspeedgainmaxgainrange_ = other.targetspeedgainmaxgainrange_;
      targetspeedgainmingainrange_ = other.targetspeedgainmingainrange_;
      targetspeedgainmaxspeed_ = other.targetspeedgainmaxspeed_;
      targetspeedgainminspeed_ = other.targetspeedgainminspeed_;
      targetspeedscans_ = other.targetspeedscans_;
      coastextendedtime_ = other.coastextendedtime_;
      targettimegainmaxgainazimuth_ = other.targettimegainmaxgainazimuth_;
      targettimegainmaxgainrange_ = other.targettimegainmaxgainrange_;
      targettimegainmingainazimuth_ = other.targettimegainmingainazimuth_;
      targettimegainmingainrange_ = other.targettimegainmingainrange_;
      targetturnrate_ = other.targetturnrate_;
      targetturnaccel_ = other.targetturnaccel_;
      trackcanbecreated_ = other.trackcanbecreated_;
      trackcanexist_ = other.trackcanexist_;
      targetmaxinitiationspeedrev_ = other.targetmaxinitiationspeedrev_;
      reportaslost_ = other.reportaslost_;
      minplotweightati_ = other.minplotweightati_;
      cluttercontrol_ = other.cluttercontrol_;
      clutterholdmultiplier_ = other.clutterholdmultiplier_;
      coastmatureextension_ = other.coastmatureextension_;
      minplotweighttrack_ = other.minplotweighttrack_;
      // The unknown fields are cloned rather than shared, so a later MergeFrom on either instance
      // cannot change the other's set of kept fields.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public CpTrackingParameters Clone() {
      // Returns an independent instance equal to this one under Equals. The copy constructor gives
      // it its own unknown-field set, so changing any property or merging into the clone leaves
      // the original untouched.
      return new CpTrackingParameters(this);
    }

    /// <summary>Field number for the "Id" field.</summary>
    public const int IdFieldNumber = 1;
    /// <summary>
    /// Starts as "" rather than null, and the setter refuses null. Together these keep Id non-null
    /// at all times, which is what lets WriteTo, CalculateSize, GetHashCode and MergeFrom call
    /// Id.Length without a null check. Field 1 travels as tag 10, which is 1*8 plus wire type 2
    /// (length-delimited).
    /// </summary>
    private string id_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Id {
      get { return id_; }
      set {
        // ProtoPreconditions.CheckNotNull throws ArgumentNullException when value is null and
        // otherwise returns it unchanged. A caller that wants to clear the field must assign "",
        // which WriteTo then omits.
        id_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Name" field.</summary>
    public const int NameFieldNumber = 2;
    /// <summary>
    /// Name follows the same rule as id_: it starts as "" and is never null. Field 2 travels as tag
    /// 18, which is 2*8+2 for a length-delimited string.
    /// </summary>
    private string name_ = "";
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public string Name {
      get { return name_; }
      set {
        // As with Id, null is rejected with ArgumentNullException, so Name.Length elsewhere in the
        // class cannot throw.
        name_ = pb::ProtoPreconditions.CheckNotNull(value, "value");
      }
    }

    /// <summary>Field number for the "Assocmask" field.</summary>
    public const int AssocmaskFieldNumber = 3;
    /// <summary>
    /// Field 3 is an int32 sent as a varint under tag 24, which is 3*8+0. Any int is accepted,
    /// including negative values, which take ten bytes on the wire (see CalculateSize).
    /// </summary>
    private int assocmask_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Assocmask {
      get { return assocmask_; }
      set {
        // The int and double setters store whatever they are given, with no range or sign check.
        // The only value with special meaning is the default 0, which is not written and not
        // merged.
        assocmask_ = value;
      }
    }

    /// <summary>Field number for the "ATIINTEGRATIONM" field.</summary>
    public const int AtiintegrationmFieldNumber = 4;
    /// <summary>
    /// Field 4 is a varint under tag 32 (4*8+0). Like the other int fields, it reads back as 0 when
    /// absent from the input.
    /// </summary>
    private int atiintegrationm_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Atiintegrationm {
      get { return atiintegrationm_; }
      set {
        atiintegrationm_ = value;
      }
    }

    /// <summary>Field number for the "ATIINTEGRATIONN" field.</summary>
    public const int AtiintegrationnFieldNumber = 5;
    /// <summary>
    /// Field 5 is a varint under tag 40 (5*8+0).
    /// </summary>
    private int atiintegrationn_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Atiintegrationn {
      get { return atiintegrationn_; }
      set {
        atiintegrationn_ = value;
      }
    }

    /// <summary>Field number for the "ATIMAXINTEGRATIONMULTIPLIER" field.</summary>
    public const int AtimaxintegrationmultiplierFieldNumber = 6;
    /// <summary>
    /// Field 6 is a varint under tag 48 (6*8+0). It is the last int32 field before the first double
    /// field.
    /// </summary>
    private int atimaxintegrationmultiplier_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Atimaxintegrationmultiplier {
      get { return atimaxintegrationmultiplier_; }
      set {
        atimaxintegrationmultiplier_ = value;
      }
    }

    /// <summary>Field number for the "ATIRANGERATETHRESHOLD" field.</summary>
    public const int AtirangeratethresholdFieldNumber = 7;
    /// <summary>
    /// Field 7 is the first double field and uses wire type 1 (fixed 64-bit), so its tag is 7*8+1 =
    /// 57. Its payload is always exactly eight bytes, whatever the value, which is why
    /// CalculateSize adds a flat 1 + 8 for it.
    /// </summary>
    private double atirangeratethreshold_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Atirangeratethreshold {
      get { return atirangeratethreshold_; }
      set {
        // NaN and the infinities are stored as given. Because NaN != 0D and infinity != 0D are
        // both true, WriteTo sends them like any other non-zero value.
        atirangeratethreshold_ = value;
      }
    }

    /// <summary>Field number for the "ATIUSERANGERATE" field.</summary>
    public const int AtiuserangerateFieldNumber = 8;
    /// <summary>
    /// Field 8 is a varint under tag 64 (8*8+0). It is held as an int32 rather than a bool, so any
    /// integer value round-trips unchanged.
    /// </summary>
    private int atiuserangerate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Atiuserangerate {
      get { return atiuserangerate_; }
      set {
        atiuserangerate_ = value;
      }
    }

    /// <summary>Field number for the "CHECKATICLOSETOTRACK" field.</summary>
    public const int CheckaticlosetotrackFieldNumber = 9;
    /// <summary>
    /// Field 9 is a varint under tag 72 (9*8+0).
    /// </summary>
    private int checkaticlosetotrack_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Checkaticlosetotrack {
      get { return checkaticlosetotrack_; }
      set {
        checkaticlosetotrack_ = value;
      }
    }

    /// <summary>Field number for the "COASTAGEMAX" field.</summary>
    public const int CoastagemaxFieldNumber = 10;
    /// <summary>
    /// Field 10 is a varint under tag 80. The setters accept any int, and nothing in this class
    /// relates Coastagemax to Coastagemin, so a minimum above the maximum is stored, sent and
    /// compared as it stands.
    /// </summary>
    private int coastagemax_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Coastagemax {
      get { return coastagemax_; }
      set {
        coastagemax_ = value;
      }
    }

    /// <summary>Field number for the "COASTAGEMIN" field.</summary>
    public const int CoastageminFieldNumber = 11;
    /// <summary>
    /// Field 11 is a varint under tag 88 (11*8+0). It is set and checked independently of
    /// coastagemax_.
    /// </summary>
    private int coastagemin_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Coastagemin {
      get { return coastagemin_; }
      set {
        coastagemin_ = value;
      }
    }

    /// <summary>Field number for the "COASTSCANS" field.</summary>
    public const int CoastscansFieldNumber = 12;
    /// <summary>
    /// Field 12 is a varint under tag 96. As a worked size: a value of 5 costs 1 tag byte plus 1
    /// varint byte, which is 2 bytes. A value of -5 is sign-extended to 64 bits before varint
    /// encoding and costs 1 + 10 = 11 bytes.
    /// </summary>
    private int coastscans_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Coastscans {
      get { return coastscans_; }
      set {
        coastscans_ = value;
      }
    }

    /// <summary>Field number for the "EXCLUDE" field.</summary>
    public const int ExcludeFieldNumber = 13;
    /// <summary>
    /// Field 13 is a varint under tag 104 (13*8+0). It is stored as a full int32, so any value
    /// round-trips and only 0 is left off the wire.
    /// </summary>
    private int exclude_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Exclude {
      get { return exclude_; }
      set {
        exclude_ = value;
      }
    }

    /// <summary>Field number for the "ATIDIRECTIONALMODE" field.</summary>
    public const int AtidirectionalmodeFieldNumber = 14;
    /// <summary>
    /// The enum is initialised to None, its zero member. Field 14 is written as a varint under tag
    /// 112 (14*8+0) using the enum's integer value.
    /// </summary>
    private global::Pelnetor.SDK.Protobuf.Spx.ATIDirectionMode atidirectionalmode_ = global::Pelnetor.SDK.Protobuf.Spx.ATIDirectionMode.None;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Spx.ATIDirectionMode Atidirectionalmode {
      get { return atidirectionalmode_; }
      set {
        // The setter accepts any ATIDirectionMode value, including integers that match no named
        // member. Such values are written with their number and read back as the same number.
        atidirectionalmode_ = value;
      }
    }

    /// <summary>Field number for the "ATIDIRECTION" field.</summary>
    public const int AtidirectionFieldNumber = 15;
    /// <summary>
    /// Field 15 is a double under tag 121 (15*8+1). It is the highest field number whose tag still
    /// fits in one byte, because 15*8+7 = 127 is the largest one-byte varint.
    /// </summary>
    private double atidirection_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Atidirection {
      get { return atidirection_; }
      set {
        atidirection_ = value;
      }
    }

    /// <summary>Field number for the "ATIDIRECTIONERROR" field.</summary>
    public const int AtidirectionerrorFieldNumber = 16;
    /// <summary>
    /// Field 16 is the first field with a two-byte tag. Its tag is 16*8+1 = 129, which exceeds 127,
    /// so the varint encoding is 0x81 0x01. That is why WriteTo passes (129, 1) and CalculateSize
    /// counts 2 + 8 bytes for it.
    /// </summary>
    private double atidirectionerror_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Atidirectionerror {
      get { return atidirectionerror_; }
      set {
        atidirectionerror_ = value;
      }
    }

    /// <summary>Field number for the "MINPLOTRANGESIZE" field.</summary>
    public const int MinplotrangesizeFieldNumber = 17;
    /// <summary>
    /// Field 17 is a double under tag 137, written as the bytes 137 and 1. The minimum and maximum
    /// pairs in this message (plot sizes, track gates, ATI ranges and speeds) are plain independent
    /// doubles; no code here checks that a minimum stays at or below its maximum.
    /// </summary>
    private double minplotrangesize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Minplotrangesize {
      get { return minplotrangesize_; }
      set {
        minplotrangesize_ = value;
      }
    }

    /// <summary>Field number for the "MAXPLOTRANGESIZE" field.</summary>
    public const int MaxplotrangesizeFieldNumber = 18;
    /// <summary>
    /// Field 18 is a double under tag 145 (18*8+1). It is written as bytes 145 and 1, because 145
    /// &amp; 0x7F = 17 gets the continuation bit (17 | 0x80 = 145) and 145 &gt;&gt; 7 = 1.
    /// </summary>
    private double maxplotrangesize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Maxplotrangesize {
      get { return maxplotrangesize_; }
      set {
        maxplotrangesize_ = value;
      }
    }

    /// <summary>Field number for the "MINPLOTAZIMUTHSIZE" field.</summary>
    public const int MinplotazimuthsizeFieldNumber = 19;
    /// <summary>
    /// Field 19 is a double under tag 153 (19*8+1), written as bytes 153 and 1.
    /// </summary>
    private double minplotazimuthsize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Minplotazimuthsize {
      get { return minplotazimuthsize_; }
      set {
        minplotazimuthsize_ = value;
      }
    }

    /// <summary>Field number for the "MAXPLOTAZIMUTHSIZE" field.</summary>
    public const int MaxplotazimuthsizeFieldNumber = 20;
    /// <summary>
    /// Field 20 is a double under tag 161 (20*8+1), written as bytes 161 and 1.
    /// </summary>
    private double maxplotazimuthsize_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Maxplotazimuthsize {
      get { return maxplotazimuthsize_; }
      set {
        maxplotazimuthsize_ = value;
      }
    }

    /// <summary>Field number for the "GENERATEREPORT" field.</summary>
    public const int GeneratereportFieldNumber = 21;
    /// <summary>
    /// Field 21 is an int32 varint under tag 168 (21*8+0). It is written as bytes 168 and 1,
    /// because the low seven bits are 40, which with the continuation bit gives 168, and 168
    /// &gt;&gt; 7 = 1.
    /// </summary>
    private int generatereport_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Generatereport {
      get { return generatereport_; }
      set {
        generatereport_ = value;
      }
    }

    /// <summary>Field number for the "MAXTRACKGATEAZIMUTH" field.</summary>
    public const int MaxtrackgateazimuthFieldNumber = 22;
    /// <summary>
    /// Field 22 is a double under tag 177 (22*8+1). It has its own field number and tag, separate
    /// from Maxtrackgateazimuthmetres (field 23, tag 185).
    /// </summary>
    private double maxtrackgateazimuth_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Maxtrackgateazimuth {
      get { return maxtrackgateazimuth_; }
      set {
        maxtrackgateazimuth_ = value;
      }
    }

    /// <summary>Field number for the "MAXTRACKGATEAZIMUTHMETRES" field.</summary>
    public const int MaxtrackgateazimuthmetresFieldNumber = 23;
    private double maxtrackgateazimuthmetres_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Maxtrackgateazimuthmetres {
      get { return maxtrackgateazimuthmetres_; }
      set {
        maxtrackgateazimuthmetres_ = value;
      }
    }

    /// <summary>Field number for the "MAXTRACKGATERANGE" field.</summary>
    public const int MaxtrackgaterangeFieldNumber = 24;
    /// <summary>
    /// Field 24 is a double under tag 193 (24*8+1), written as bytes 193 and 1.
    /// </summary>
    private double maxtrackgaterange_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Maxtrackgaterange {
      get { return maxtrackgaterange_; }
      set {
        maxtrackgaterange_ = value;
      }
    }

    /// <summary>Field number for the "MINPLOTAMPLITUDEATI" field.</summary>
    public const int MinplotamplitudeatiFieldNumber = 25;
    private double minplotamplitudeati_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Minplotamplitudeati {
      get { return minplotamplitudeati_; }
      set {
        minplotamplitudeati_ = value;
      }
    }

    /// <summary>Field number for the "MINPLOTAMPLITUDETRACK" field.</summary>
    public const int MinplotamplitudetrackFieldNumber = 26;
    private double minplotamplitudetrack_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Minplotamplitudetrack {
      get { return minplotamplitudetrack_; }
      set {
        minplotamplitudetrack_ = value;
      }
    }

    /// <summary>Field number for the "MINTRACKGATEAZIMUTH" field.</summary>
    public const int MintrackgateazimuthFieldNumber = 27;
    /// <summary>
    /// Field 27 is a double under tag 217 (27*8+1). Its counterpart Maxtrackgateazimuth is field
    /// 22.
    /// </summary>
    private double mintrackgateazimuth_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Mintrackgateazimuth {
      get { return mintrackgateazimuth_; }
      set {
        mintrackgateazimuth_ = value;
      }
    }

    /// <summary>Field number for the "MINTRACKGATEAZIMUTHMETRES" field.</summary>
    public const int MintrackgateazimuthmetresFieldNumber = 28;
    private double mintrackgateazimuthmetres_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Mintrackgateazimuthmetres {
      get { return mintrackgateazimuthmetres_; }
      set {
        mintrackgateazimuthmetres_ = value;
      }
    }

    /// <summary>Field number for the "MINTRACKGATERANGE" field.</summary>
    public const int MintrackgaterangeFieldNumber = 29;
    private double mintrackgaterange_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Mintrackgaterange {
      get { return mintrackgaterange_; }
      set {
        mintrackgaterange_ = value;
      }
    }

    /// <summary>Field number for the "MEASUREDRANGERATELIMIT" field.</summary>
    public const int MeasuredrangeratelimitFieldNumber = 30;
    private double measuredrangeratelimit_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Measuredrangeratelimit {
      get { return measuredrangeratelimit_; }
      set {
        measuredrangeratelimit_ = value;
      }
    }

    /// <summary>Field number for the "ATIINITIALAZIMUTHGAIN" field.</summary>
    public const int AtiinitialazimuthgainFieldNumber = 31;
    /// <summary>
    /// Field 31 is a double under tag 249 (31*8+1). It is the last field whose second tag byte is
    /// 1.
    /// </summary>
    private double atiinitialazimuthgain_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Atiinitialazimuthgain {
      get { return atiinitialazimuthgain_; }
      set {
        atiinitialazimuthgain_ = value;
      }
    }

    /// <summary>Field number for the "ATIINITIALRANGEGAIN" field.</summary>
    public const int AtiinitialrangegainFieldNumber = 32;
    /// <summary>
    /// Field 32 is a double under tag 257 (32*8+1). Since 257 = 1 + 2*128, the varint bytes are 129
    /// and 2; this is the first field whose tag's second byte is 2.
    /// </summary>
    private double atiinitialrangegain_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Atiinitialrangegain {
      get { return atiinitialrangegain_; }
      set {
        atiinitialrangegain_ = value;
      }
    }

    /// <summary>Field number for the "REDUCEDSIGNALGAIN" field.</summary>
    public const int ReducedsignalgainFieldNumber = 33;
    private double reducedsignalgain_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Reducedsignalgain {
      get { return reducedsignalgain_; }
      set {
        reducedsignalgain_ = value;
      }
    }

    /// <summary>Field number for the "TARGETFIXEDGAINAZIMUTH" field.</summary>
    public const int TargetfixedgainazimuthFieldNumber = 34;
    private double targetfixedgainazimuth_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Targetfixedgainazimuth {
      get { return targetfixedgainazimuth_; }
      set {
        targetfixedgainazimuth_ = value;
      }
    }

    /// <summary>Field number for the "TARGETFIXEDGAINRANGE" field.</summary>
    public const int TargetfixedgainrangeFieldNumber = 35;
    private double targetfixedgainrange_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Targetfixedgainrange {
      get { return targetfixedgainrange_; }
      set {
        targetfixedgainrange_ = value;
      }
    }

    /// <summary>Field number for the "TARGETMAXACCELERATION" field.</summary>
    public const int TargetmaxaccelerationFieldNumber = 36;
    private double targetmaxacceleration_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Targetmaxacceleration {
      get { return targetmaxacceleration_; }
      set {
        targetmaxacceleration_ = value;
      }
    }

    /// <summary>Field number for the "TARGETMAXDECELERATION" field.</summary>
    public const int TargetmaxdecelerationFieldNumber = 37;
    private double targetmaxdeceleration_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Targetmaxdeceleration {
      get { return targetmaxdeceleration_; }
      set {
        targetmaxdeceleration_ = value;
      }
    }

    /// <summary>Field number for the "TARGETMAXINITIATIONSPEED" field.</summary>
    public const int TargetmaxinitiationspeedFieldNumber = 38;
    /// <summary>
    /// Field 38 is a double under tag 305 (38*8+1). Its range partner Targetmininitiationspeed is
    /// field 40. Field 60, Targetmaxinitiationspeedrev, is a separate double, and each of the three
    /// is written, merged and compared on its own.
    /// </summary>
    private double targetmaxinitiationspeed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Targetmaxinitiationspeed {
      get { return targetmaxinitiationspeed_; }
      set {
        targetmaxinitiationspeed_ = value;
      }
    }

    /// <summary>Field number for the "TARGETMAXTRACKINGSPEED" field.</summary>
    public const int TargetmaxtrackingspeedFieldNumber = 39;
    private double targetmaxtrackingspeed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Targetmaxtrackingspeed {
      get { return targetmaxtrackingspeed_; }
      set {
        targetmaxtrackingspeed_ = value;
      }
    }

    /// <summary>Field number for the "TARGETMININITIATIONSPEED" field.</summary>
    public const int TargetmininitiationspeedFieldNumber = 40;
    private double targetmininitiationspeed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Targetmininitiationspeed {
      get { return targetmininitiationspeed_; }
      set {
        targetmininitiationspeed_ = value;
      }
    }

    /// <summary>Field number for the "TARGETMINTRACKINGSPEED" field.</summary>
    public const int TargetmintrackingspeedFieldNumber = 41;
    private double targetmintrackingspeed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Targetmintrackingspeed {
      get { return targetmintrackingspeed_; }
      set {
        targetmintrackingspeed_ = value;
      }
    }

    /// <summary>Field number for the "MINATIRANGE" field.</summary>
    public const int MinatirangeFieldNumber = 42;
    /// <summary>
    /// Field 42 is a double under tag 337 (42*8+1). Its partner maxatirange_ is field 43 with tag
    /// 345.
    /// </summary>
    private double minatirange_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Minatirange {
      get { return minatirange_; }
      set {
        minatirange_ = value;
      }
    }

    /// <summary>Field number for the "MAXATIRANGE" field.</summary>
    public const int MaxatirangeFieldNumber = 43;
    private double maxatirange_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Maxatirange {
      get { return maxatirange_; }
      set {
        maxatirange_ = value;
      }
    }

    /// <summary>Field number for the "TARGETSPEEDGAINMAXGAINAZIMUTH" field.</summary>
    public const int TargetspeedgainmaxgainazimuthFieldNumber = 44;
    private double targetspeedgainmaxgainazimuth_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Targetspeedgainmaxgainazimuth {
      get { return targetspeedgainmaxgainazimuth_; }
      set {
        targetspeedgainmaxgainazimuth_ = value;
      }
    }

    /// <summary>Field number for the "TARGETSPEEDGAINMINGAINAZIMUTH" field.</summary>
    public const int TargetspeedgainmingainazimuthFieldNumber = 45;
    private double targetspeedgainmingainazimuth_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Targetspeedgainmingainazimuth {
      get { return targetspeedgainmingainazimuth_; }
      set {
        targetspeedgainmingainazimuth_ = value;
      }
    }

    /// <summary>Field number for the "TARGETSPEEDGAINMAXGAINRANGE" field.</summary>
    public const int TargetspeedgainmaxgainrangeFieldNumber = 46;
    private double targetspeedgainmaxgainrange_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Targetspeedgainmaxgainrange {
      get { return targetspeedgainmaxgainrange_; }
      set {
        targetspeedgainmaxgainrange_ = value;
      }
    }

    /// <summary>Field number for the "TARGETSPEEDGAINMINGAINRANGE" field.</summary>
    public const int TargetspeedgainmingainrangeFieldNumber = 47;
    private double targetspeedgainmingainrange_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Targetspeedgainmingainrange {
      get { return targetspeedgainmingainrange_; }
      set {
        targetspeedgainmingainrange_ = value;
      }
    }

    /// <summary>Field number for the "TARGETSPEEDGAINMAXSPEED" field.</summary>
    public const int TargetspeedgainmaxspeedFieldNumber = 48;
    /// <summary>
    /// Field 48 is a double under tag 385 (48*8+1). Since 385 = 1 + 3*128, it is written as bytes
    /// 129 and 3.
    /// </summary>
    private double targetspeedgainmaxspeed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Targetspeedgainmaxspeed {
      get { return targetspeedgainmaxspeed_; }
      set {
        targetspeedgainmaxspeed_ = value;
      }
    }

    /// <summary>Field number for the "TARGETSPEEDGAINMINSPEED" field.</summary>
    public const int TargetspeedgainminspeedFieldNumber = 49;
    private double targetspeedgainminspeed_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Targetspeedgainminspeed {
      get { return targetspeedgainminspeed_; }
      set {
        targetspeedgainminspeed_ = value;
      }
    }

    /// <summary>Field number for the "TARGETSPEEDSCANS" field.</summary>
    public const int TargetspeedscansFieldNumber = 50;
    /// <summary>
    /// Field 50 is an int32 under tag 400 (50*8+0). Since 400 = 16 + 3*128, it is written as bytes
    /// 16|0x80 = 144 and 3, matching WriteRawTag(144, 3).
    /// </summary>
    private int targetspeedscans_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Targetspeedscans {
      get { return targetspeedscans_; }
      set {
        targetspeedscans_ = value;
      }
    }

    /// <summary>Field number for the "COASTEXTENDEDTIME" field.</summary>
    public const int CoastextendedtimeFieldNumber = 51;
    /// <summary>
    /// Field 51 is a double under tag 409 (51*8+1), written as bytes 153 and 3.
    /// </summary>
    private double coastextendedtime_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Coastextendedtime {
      get { return coastextendedtime_; }
      set {
        coastextendedtime_ = value;
      }
    }

    /// <summary>Field number for the "TARGETTIMEGAINMAXGAINAZIMUTH" field.</summary>
    public const int TargettimegainmaxgainazimuthFieldNumber = 52;
    private double targettimegainmaxgainazimuth_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Targettimegainmaxgainazimuth {
      get { return targettimegainmaxgainazimuth_; }
      set {
        targettimegainmaxgainazimuth_ = value;
      }
    }

    /// <summary>Field number for the "TARGETTIMEGAINMAXGAINRANGE" field.</summary>
    public const int TargettimegainmaxgainrangeFieldNumber = 53;
    private double targettimegainmaxgainrange_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Targettimegainmaxgainrange {
      get { return targettimegainmaxgainrange_; }
      set {
        targettimegainmaxgainrange_ = value;
      }
    }

    /// <summary>Field number for the "TARGETTIMEGAINMINGAINAZIMUTH" field.</summary>
    public const int TargettimegainmingainazimuthFieldNumber = 54;
    private double targettimegainmingainazimuth_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Targettimegainmingainazimuth {
      get { return targettimegainmingainazimuth_; }
      set {
        targettimegainmingainazimuth_ = value;
      }
    }

    /// <summary>Field number for the "TARGETTIMEGAINMINGAINRANGE" field.</summary>
    public const int TargettimegainmingainrangeFieldNumber = 55;
    private double targettimegainmingainrange_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Targettimegainmingainrange {
      get { return targettimegainmingainrange_; }
      set {
        targettimegainmingainrange_ = value;
      }
    }

    /// <summary>Field number for the "TARGETTURNRATE" field.</summary>
    public const int TargetturnrateFieldNumber = 56;
    private double targetturnrate_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Targetturnrate {
      get { return targetturnrate_; }
      set {
        targetturnrate_ = value;
      }
    }

    /// <summary>Field number for the "TARGETTURNACCEL" field.</summary>
    public const int TargetturnaccelFieldNumber = 57;
    private double targetturnaccel_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Targetturnaccel {
      get { return targetturnaccel_; }
      set {
        targetturnaccel_ = value;
      }
    }

    /// <summary>Field number for the "TRACKCANBECREATED" field.</summary>
    public const int TrackcanbecreatedFieldNumber = 58;
    /// <summary>
    /// Field 58 is an int32 under tag 464 (58*8+0), written as bytes 208 and 3. It is held as an
    /// int rather than a bool, so any integer round-trips.
    /// </summary>
    private int trackcanbecreated_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Trackcanbecreated {
      get { return trackcanbecreated_; }
      set {
        trackcanbecreated_ = value;
      }
    }

    /// <summary>Field number for the "TRACKCANEXIST" field.</summary>
    public const int TrackcanexistFieldNumber = 59;
    /// <summary>
    /// Field 59 is an int32 under tag 472 (59*8+0), written as bytes 216 and 3.
    /// </summary>
    private int trackcanexist_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Trackcanexist {
      get { return trackcanexist_; }
      set {
        trackcanexist_ = value;
      }
    }

    /// <summary>Field number for the "TARGETMAXINITIATIONSPEEDREV" field.</summary>
    public const int TargetmaxinitiationspeedrevFieldNumber = 60;
    /// <summary>
    /// Field 60 is a double under tag 481 (60*8+1), written as bytes 225 and 3.
    /// </summary>
    private double targetmaxinitiationspeedrev_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Targetmaxinitiationspeedrev {
      get { return targetmaxinitiationspeedrev_; }
      set {
        targetmaxinitiationspeedrev_ = value;
      }
    }

    /// <summary>Field number for the "REPORTASLOST" field.</summary>
    public const int ReportaslostFieldNumber = 61;
    /// <summary>
    /// Field 61 is an int32 under tag 488 (61*8+0), written as bytes 232 and 3.
    /// </summary>
    private int reportaslost_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Reportaslost {
      get { return reportaslost_; }
      set {
        reportaslost_ = value;
      }
    }

    /// <summary>Field number for the "MINPLOTWEIGHTATI" field.</summary>
    public const int MinplotweightatiFieldNumber = 62;
    private double minplotweightati_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Minplotweightati {
      get { return minplotweightati_; }
      set {
        minplotweightati_ = value;
      }
    }

    /// <summary>Field number for the "CLUTTERCONTROL" field.</summary>
    public const int CluttercontrolFieldNumber = 63;
    /// <summary>
    /// Field 63 is an int32 under tag 504 (63*8+0), written as bytes 248 and 3. It is the last
    /// field whose tag's second byte is 3.
    /// </summary>
    private int cluttercontrol_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Cluttercontrol {
      get { return cluttercontrol_; }
      set {
        cluttercontrol_ = value;
      }
    }

    /// <summary>Field number for the "CLUTTERHOLDMULTIPLIER" field.</summary>
    public const int ClutterholdmultiplierFieldNumber = 64;
    /// <summary>
    /// Field 64 is a double under tag 513 (64*8+1). Since 513 = 1 + 4*128, it is written as bytes
    /// 129 and 4.
    /// </summary>
    private double clutterholdmultiplier_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Clutterholdmultiplier {
      get { return clutterholdmultiplier_; }
      set {
        clutterholdmultiplier_ = value;
      }
    }

    /// <summary>Field number for the "COASTMATUREEXTENSION" field.</summary>
    public const int CoastmatureextensionFieldNumber = 65;
    /// <summary>
    /// Field 65 is an int32 under tag 520 (65*8+0), written as bytes 136 and 4.
    /// </summary>
    private int coastmatureextension_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Coastmatureextension {
      get { return coastmatureextension_; }
      set {
        coastmatureextension_ = value;
      }
    }

    /// <summary>Field number for the "MINPLOTWEIGHTTRACK" field.</summary>
    public const int MinplotweighttrackFieldNumber = 66;
    /// <summary>
    /// Field 66 is the highest field number. As a double it has tag 529 (66*8+1), written as bytes
    /// 145 and 4. A new field would need a number above 66 and an entry in every method that lists
    /// fields.
    /// </summary>
    private double minplotweighttrack_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Minplotweighttrack {
      get { return minplotweighttrack_; }
      set {
        minplotweighttrack_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as-cast turns any object that is not a CpTrackingParameters, as well as null, into
      // null, and the typed overload then returns false for it.
      return Equals(other as CpTrackingParameters);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(CpTrackingParameters other) {
      // This null check is what makes Equals(null), and Equals on an object of another type,
      // return false instead of throwing.
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // The same-instance shortcut skips 66 comparisons; without it the result would be the same,
      // only slower.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      // The string != operator compares by value, ordinally, so two different string objects with
      // the same characters are treated as equal.
      if (Id != other.Id) return false;
      if (Name != other.Name) return false;
      if (Assocmask != other.Assocmask) return false;
      if (Atiintegrationm != other.Atiintegrationm) return false;
      if (Atiintegrationn != other.Atiintegrationn) return false;
      if (Atimaxintegrationmultiplier != other.Atimaxintegrationmultiplier) return false;
      // The bitwise comparer compares the raw 64-bit patterns, unlike ==. Two NaN values with
      // identical bits count as equal, so a message holding NaN still equals its own clone.
      // Meanwhile 0.0 and -0.0 count as different, even though 0.0 == -0.0 is true.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Atirangeratethreshold, other.Atirangeratethreshold)) return false;
      if (Atiuserangerate != other.Atiuserangerate) return false;
      if (Checkaticlosetotrack != other.Checkaticlosetotrack) return false;
      if (Coastagemax != other.Coastagemax) return false;
      if (Coastagemin != other.Coastagemin) return false;
      if (Coastscans != other.Coastscans) return false;
      if (Exclude != other.Exclude) return false;
      // Enum values are compared by their underlying integer, so an unnamed numeric value is equal
      // only to the same number.
      if (Atidirectionalmode != other.Atidirectionalmode) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Atidirection, other.Atidirection)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Atidirectionerror, other.Atidirectionerror)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Minplotrangesize, other.Minplotrangesize)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Maxplotrangesize, other.Maxplotrangesize)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Minplotazimuthsize, other.Minplotazimuthsize)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Maxplotazimuthsize, other.Maxplotazimuthsize)) return false;
      if (Generatereport != other.Generatereport) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Maxtrackgateazimuth, other.Maxtrackgateazimuth)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Maxtrackgateazimuthmetres, other.Maxtrackgateazimuthmetres)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Maxtrackgaterange, other.Maxtrackgaterange)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Minplotamplitudeati, other.Minplotamplitudeati)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Minplotamplitudetrack, other.Minplotamplitudetrack)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Mintrackgateazimuth, other.Mintrackgateazimuth)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Mintrackgateazimuthmetres, other.Mintrackgateazimuthmetres)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Mintrackgaterange, other.Mintrackgaterange)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Measuredrangeratelimit, other.Measuredrangeratelimit)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Atiinitialazimuthgain, other.Atiinitialazimuthgain)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Atiinitialrangegain, other.Atiinitialrangegain)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Reducedsignalgain, other.Reducedsignalgain)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Targetfixedgainazimuth, other.Targetfixedgainazimuth)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Targetfixedgainrange, other.Targetfixedgainrange)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Targetmaxacceleration, other.Targetmaxacceleration)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Targetmaxdeceleration, other.Targetmaxdeceleration)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Targetmaxinitiationspeed, other.Targetmaxinitiationspeed)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Targetmaxtrackingspeed, other.Targetmaxtrackingspeed)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Targetmininitiationspeed, other.Targetmininitiationspeed)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Targetmintrackingspeed, other.Targetmintrackingspeed)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Minatirange, other.Minatirange)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Maxatirange, other.Maxatirange)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Targetspeedgainmaxgainazimuth, other.Targetspeedgainmaxgainazimuth)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Targetspeedgainmingainazimuth, other.Targetspeedgainmingainazimuth)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Targetspeedgainmaxgainrange, other.Targetspeedgainmaxgainrange)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Targetspeedgainmingainrange, other.Targetspeedgainmingainrange)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Targetspeedgainmaxspeed, other.Targetspeedgainmaxspeed)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Targetspeedgainminspeed, other.Targetspeedgainminspeed)) return false;
      if (Targetspeedscans != other.Targetspeedscans) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Coastextendedtime, other.Coastextendedtime)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Targettimegainmaxgainazimuth, other.Targettimegainmaxgainazimuth)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Targettimegainmaxgainrange, other.Targettimegainmaxgainrange)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Targettimegainmingainazimuth, other.Targettimegainmingainazimuth)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Targettimegainmingainrange, other.Targettimegainmingainrange)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Targetturnrate, other.Targetturnrate)) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Targetturnaccel, other.Targetturnaccel)) return false;
      if (Trackcanbecreated != other.Trackcanbecreated) return false;
      if (Trackcanexist != other.Trackcanexist) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Targetmaxinitiationspeedrev, other.Targetmaxinitiationspeedrev)) return false;
      if (Reportaslost != other.Reportaslost) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Minplotweightati, other.Minplotweightati)) return false;
      if (Cluttercontrol != other.Cluttercontrol) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Clutterholdmultiplier, other.Clutterholdmultiplier)) return false;
      if (Coastmatureextension != other.Coastmatureextension) return false;
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Minplotweighttrack, other.Minplotweighttrack)) return false;
      // The static object.Equals returns true when both sets are null and false when exactly one
      // is null. Otherwise it defers to the set's own Equals, so two messages with identical known
      // fields still differ if they kept different unknown fields.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // The hash starts at 1, and each non-default field is XORed into it. An all-default instance
      // therefore hashes to 1. Because XOR is order-free and self-cancelling, Coastagemax = 5 with
      // Coastagemin = 5 hashes the same as both being 0. Such collisions are allowed, since Equals
      // makes the final decision.
      int hash = 1;
      // Fields at their defaults are skipped, so leaving a field at 0 or "" and never setting it
      // give the same hash. This matches Equals, which also sees no difference between them.
      if (Id.Length != 0) hash ^= Id.GetHashCode();
      if (Name.Length != 0) hash ^= Name.GetHashCode();
      if (Assocmask != 0) hash ^= Assocmask.GetHashCode();
      if (Atiintegrationm != 0) hash ^= Atiintegrationm.GetHashCode();
      if (Atiintegrationn != 0) hash ^= Atiintegrationn.GetHashCode();
      if (Atimaxintegrationmultiplier != 0) hash ^= Atimaxintegrationmultiplier.GetHashCode();
      // The bitwise comparer's hash pairs with its bitwise Equals. Note that -0.0 != 0D is false,
      // so a negative zero is skipped here and hashes like 0.0, even though Equals tells the two
      // apart. Unequal values sharing a hash breaks no rule.
      if (Atirangeratethreshold != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Atirangeratethreshold);
      if (Atiuserangerate != 0) hash ^= Atiuserangerate.GetHashCode();
      if (Checkaticlosetotrack != 0) hash ^= Checkaticlosetotrack.GetHashCode();
      if (Coastagemax != 0) hash ^= Coastagemax.GetHashCode();
      if (Coastagemin != 0) hash ^= Coastagemin.GetHashCode();
      if (Coastscans != 0) hash ^= Coastscans.GetHashCode();
      if (Exclude != 0) hash ^= Exclude.GetHashCode();
      // The enum is skipped when it is None, the same default test used by WriteTo and MergeFrom.
      if (Atidirectionalmode != global::Pelnetor.SDK.Protobuf.Spx.ATIDirectionMode.None) hash ^= Atidirectionalmode.GetHashCode();
      if (Atidirection != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Atidirection);
      if (Atidirectionerror != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Atidirectionerror);
      if (Minplotrangesize != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Minplotrangesize);
      if (Maxplotrangesize != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Maxplotrangesize);
      if (Minplotazimuthsize != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Minplotazimuthsize);
      if (Maxplotazimuthsize != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Maxplotazimuthsize);
      if (Generatereport != 0) hash ^= Generatereport.GetHashCode();
      if (Maxtrackgateazimuth != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Maxtrackgateazimuth);
      if (Maxtrackgateazimuthmetres != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Maxtrackgateazimuthmetres);
      if (Maxtrackgaterange != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Maxtrackgaterange);
      if (Minplotamplitudeati != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Minplotamplitudeati);
      if (Minplotamplitudetrack != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Minplotamplitudetrack);
      if (Mintrackgateazimuth != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Mintrackgateazimuth);
      if (Mintrackgateazimuthmetres != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Mintrackgateazimuthmetres);
      if (Mintrackgaterange != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Mintrackgaterange);
      if (Measuredrangeratelimit != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Measuredrangeratelimit);
      if (Atiinitialazimuthgain != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Atiinitialazimuthgain);
      if (Atiinitialrangegain != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Atiinitialrangegain);
      if (Reducedsignalgain != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Reducedsignalgain);
      if (Targetfixedgainazimuth != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Targetfixedgainazimuth);
      if (Targetfixedgainrange != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Targetfixedgainrange);
      if (Targetmaxacceleration != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Targetmaxacceleration);
      if (Targetmaxdeceleration != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Targetmaxdeceleration);
      if (Targetmaxinitiationspeed != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Targetmaxinitiationspeed);
      if (Targetmaxtrackingspeed != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Targetmaxtrackingspeed);
      if (Targetmininitiationspeed != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Targetmininitiationspeed);
      if (Targetmintrackingspeed != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Targetmintrackingspeed);
      if (Minatirange != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Minatirange);
      if (Maxatirange != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Maxatirange);
      if (Targetspeedgainmaxgainazimuth != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Targetspeedgainmaxgainazimuth);
      if (Targetspeedgainmingainazimuth != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Targetspeedgainmingainazimuth);
      if (Targetspeedgainmaxgainrange != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Targetspeedgainmaxgainrange);
      if (Targetspeedgainmingainrange != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Targetspeedgainmingainrange);
      if (Targetspeedgainmaxspeed != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Targetspeedgainmaxspeed);
      if (Targetspeedgainminspeed != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Targetspeedgainminspeed);
      if (Targetspeedscans != 0) hash ^= Targetspeedscans.GetHashCode();
      if (Coastextendedtime != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Coastextendedtime);
      if (Targettimegainmaxgainazimuth != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Targettimegainmaxgainazimuth);
      if (Targettimegainmaxgainrange != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Targettimegainmaxgainrange);
      if (Targettimegainmingainazimuth != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Targettimegainmingainazimuth);
      if (Targettimegainmingainrange != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Targettimegainmingainrange);
      if (Targetturnrate != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Targetturnrate);
      if (Targetturnaccel != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Targetturnaccel);
      if (Trackcanbecreated != 0) hash ^= Trackcanbecreated.GetHashCode();
      if (Trackcanexist != 0) hash ^= Trackcanexist.GetHashCode();
      if (Targetmaxinitiationspeedrev != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Targetmaxinitiationspeedrev);
      if (Reportaslost != 0) hash ^= Reportaslost.GetHashCode();
      if (Minplotweightati != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Minplotweightati);
      if (Cluttercontrol != 0) hash ^= Cluttercontrol.GetHashCode();
      if (Clutterholdmultiplier != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Clutterholdmultiplier);
      if (Coastmatureextension != 0) hash ^= Coastmatureextension.GetHashCode();
      if (Minplotweighttrack != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Minplotweighttrack);
      // The unknown-field set is folded in only when present, so two instances that differ only in
      // kept unknown fields normally hash differently, in line with Equals.
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // The result is JSON text from JsonFormatter's diagnostic mode, meant for logs and
      // debugging. It is built from the descriptor's field names, not from this class's property
      // names.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      // Fields holding the default (empty string, 0, 0D, None) are not written at all. A
      // reader therefore cannot tell "set to zero" from "never set", and both read back as the
      // default.
      if (Id.Length != 0) {
        // Tag 10 is field 1 with wire type 2. WriteString then emits a varint byte length followed
        // by the UTF-8 bytes.
        output.WriteRawTag(10);
        output.WriteString(Id);
      }
      if (Name.Length != 0) {
        output.WriteRawTag(18);
        output.WriteString(Name);
      }
      if (Assocmask != 0) {
        output.WriteRawTag(24);
        // WriteInt32 sign-extends negative values, so -1 goes out as ten varint bytes, while 0 is
        // never reached because of the test above.
        output.WriteInt32(Assocmask);
      }
      if (Atiintegrationm != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Atiintegrationm);
      }
      if (Atiintegrationn != 0) {
        output.WriteRawTag(40);
        output.WriteInt32(Atiintegrationn);
      }
      if (Atimaxintegrationmultiplier != 0) {
        output.WriteRawTag(48);
        output.WriteInt32(Atimaxintegrationmultiplier);
      }
      // -0.0 == 0D is true, so a negative zero is not written and reads back as +0.0. NaN != 0D is
      // true, so NaN is written with its full eight bytes.
      if (Atirangeratethreshold != 0D) {
        // Tag 57 selects field 7 with wire type 1, and WriteDouble follows it with exactly eight
        // little-endian bytes.
        output.WriteRawTag(57);
        output.WriteDouble(Atirangeratethreshold);
      }
      if (Atiuserangerate != 0) {
        output.WriteRawTag(64);
        output.WriteInt32(Atiuserangerate);
      }
      if (Checkaticlosetotrack != 0) {
        output.WriteRawTag(72);
        output.WriteInt32(Checkaticlosetotrack);
      }
      if (Coastagemax != 0) {
        output.WriteRawTag(80);
        output.WriteInt32(Coastagemax);
      }
      if (Coastagemin != 0) {
        output.WriteRawTag(88);
        output.WriteInt32(Coastagemin);
      }
      if (Coastscans != 0) {
        output.WriteRawTag(96);
        output.WriteInt32(Coastscans);
      }
      if (Exclude != 0) {
        output.WriteRawTag(104);
        output.WriteInt32(Exclude);
      }
      // None is the enum's zero default, so that mode is never put on the wire. It reads back
      // as None because that is the field initialiser's value.
      if (Atidirectionalmode != global::Pelnetor.SDK.Protobuf.Spx.ATIDirectionMode.None) {
        output.WriteRawTag(112);
        // The enum goes out as its integer value in varint form, so any number stored in the
        // property, named or not, is written unchanged.
        output.WriteEnum((int) Atidirectionalmode);
      }
      if (Atidirection != 0D) {
        output.WriteRawTag(121);
        output.WriteDouble(Atidirection);
      }
      if (Atidirectionerror != 0D) {
        // Field numbers from 16 upward need two tag bytes. The pair here is the varint form of 129
        // (16*8+1) and must match case 129 in MergeFrom(CodedInputStream).
        output.WriteRawTag(129, 1);
        output.WriteDouble(Atidirectionerror);
      }
      if (Minplotrangesize != 0D) {
        output.WriteRawTag(137, 1);
        output.WriteDouble(Minplotrangesize);
      }
      if (Maxplotrangesize != 0D) {
        output.WriteRawTag(145, 1);
        output.WriteDouble(Maxplotrangesize);
      }
      if (Minplotazimuthsize != 0D) {
        output.WriteRawTag(153, 1);
        output.WriteDouble(Minplotazimuthsize);
      }
      if (Maxplotazimuthsize != 0D) {
        output.WriteRawTag(161, 1);
        output.WriteDouble(Maxplotazimuthsize);
      }
      if (Generatereport != 0) {
        // This is the two-byte varint of tag 168, field 21 with wire type 0. It is followed by the
        // value's own varint bytes.
        output.WriteRawTag(168, 1);
        output.WriteInt32(Generatereport);
      }
      if (Maxtrackgateazimuth != 0D) {
        output.WriteRawTag(177, 1);
        output.WriteDouble(Maxtrackgateazimuth);
      }
      if (Maxtrackgateazimuthmetres != 0D) {
        output.WriteRawTag(185, 1);
        output.WriteDouble(Maxtrackgateazimuthmetres);
      }
      if (Maxtrackgaterange != 0D) {
        output.WriteRawTag(193, 1);
        output.WriteDouble(Maxtrackgaterange);
      }
      if (Minplotamplitudeati != 0D) {
        output.WriteRawTag(201, 1);
        output.WriteDouble(Minplotamplitudeati);
      }
      if (Minplotamplitudetrack != 0D) {
        output.WriteRawTag(209, 1);
        output.WriteDouble(Minplotamplitudetrack);
      }
      if (Mintrackgateazimuth != 0D) {
        output.WriteRawTag(217, 1);
        output.WriteDouble(Mintrackgateazimuth);
      }
      if (Mintrackgateazimuthmetres != 0D) {
        output.WriteRawTag(225, 1);
        output.WriteDouble(Mintrackgateazimuthmetres);
      }
      if (Mintrackgaterange != 0D) {
        output.WriteRawTag(233, 1);
        output.WriteDouble(Mintrackgaterange);
      }
      if (Measuredrangeratelimit != 0D) {
        output.WriteRawTag(241, 1);
        output.WriteDouble(Measuredrangeratelimit);
      }
      if (Atiinitialazimuthgain != 0D) {
        output.WriteRawTag(249, 1);
        output.WriteDouble(Atiinitialazimuthgain);
      }
      if (Atiinitialrangegain != 0D) {
        // This is the varint of tag 257 (field 32, wire type 1), split as 1 + 2*128 into bytes 129
        // and 2.
        output.WriteRawTag(129, 2);
        output.WriteDouble(Atiinitialrangegain);
      }
      if (Reducedsignalgain != 0D) {
        output.WriteRawTag(137, 2);
        output.WriteDouble(Reducedsignalgain);
      }
      if (Targetfixedgainazimuth != 0D) {
        output.WriteRawTag(145, 2);
        output.WriteDouble(Targetfixedgainazimuth);
      }
      if (Targetfixedgainrange != 0D) {
        output.WriteRawTag(153, 2);
        output.WriteDouble(Targetfixedgainrange);
      }
      if (Targetmaxacceleration != 0D) {
        output.WriteRawTag(161, 2);
        output.WriteDouble(Targetmaxacceleration);
      }
      if (Targetmaxdeceleration != 0D) {
        output.WriteRawTag(169, 2);
        output.WriteDouble(Targetmaxdeceleration);
      }
      if (Targetmaxinitiationspeed != 0D) {
        output.WriteRawTag(177, 2);
        output.WriteDouble(Targetmaxinitiationspeed);
      }
      if (Targetmaxtrackingspeed != 0D) {
        output.WriteRawTag(185, 2);
        output.WriteDouble(Targetmaxtrackingspeed);
      }
      if (Targetmininitiationspeed != 0D) {
        output.WriteRawTag(193, 2);
        output.WriteDouble(Targetmininitiationspeed);
      }
      if (Targetmintrackingspeed != 0D) {
        output.WriteRawTag(201, 2);
        output.WriteDouble(Targetmintrackingspeed);
      }
      if (Minatirange != 0D) {
        output.WriteRawTag(209, 2);
        output.WriteDouble(Minatirange);
      }
      if (Maxatirange != 0D) {
        output.WriteRawTag(217, 2);
        output.WriteDouble(Maxatirange);
      }
      if (Targetspeedgainmaxgainazimuth != 0D) {
        output.WriteRawTag(225, 2);
        output.WriteDouble(Targetspeedgainmaxgainazimuth);
      }
      if (Targetspeedgainmingainazimuth != 0D) {
        output.WriteRawTag(233, 2);
        output.WriteDouble(Targetspeedgainmingainazimuth);
      }
      if (Targetspeedgainmaxgainrange != 0D) {
        output.WriteRawTag(241, 2);
        output.WriteDouble(Targetspeedgainmaxgainrange);
      }
      if (Targetspeedgainmingainrange != 0D) {
        output.WriteRawTag(249, 2);
        output.WriteDouble(Targetspeedgainmingainrange);
      }
      if (Targetspeedgainmaxspeed != 0D) {
        output.WriteRawTag(129, 3);
        output.WriteDouble(Targetspeedgainmaxspeed);
      }
      if (Targetspeedgainminspeed != 0D) {
        output.WriteRawTag(137, 3);
        output.WriteDouble(Targetspeedgainminspeed);
      }
      if (Targetspeedscans != 0) {
        // This is the varint of tag 400 (field 50, wire type 0). The low seven bits, 16, with the
        // continuation bit give 144, and 400 >> 7 = 3.
        output.WriteRawTag(144, 3);
        output.WriteInt32(Targetspeedscans);
      }
      if (Coastextendedtime != 0D) {
        output.WriteRawTag(153, 3);
        output.WriteDouble(Coastextendedtime);
      }
      if (Targettimegainmaxgainazimuth != 0D) {
        output.WriteRawTag(161, 3);
        output.WriteDouble(Targettimegainmaxgainazimuth);
      }
      if (Targettimegainmaxgainrange != 0D) {
        output.WriteRawTag(169, 3);
        output.WriteDouble(Targettimegainmaxgainrange);
      }
      if (Targettimegainmingainazimuth != 0D) {
        output.WriteRawTag(177, 3);
        output.WriteDouble(Targettimegainmingainazimuth);
      }
      if (Targettimegainmingainrange != 0D) {
        output.WriteRawTag(185, 3);
        output.WriteDouble(Targettimegainmingainrange);
      }
      if (Targetturnrate != 0D) {
        output.WriteRawTag(193, 3);
        output.WriteDouble(Targetturnrate);
      }
      if (Targetturnaccel != 0D) {
        output.WriteRawTag(201, 3);
        output.WriteDouble(Targetturnaccel);
      }
      if (Trackcanbecreated != 0) {
        output.WriteRawTag(208, 3);
        output.WriteInt32(Trackcanbecreated);
      }
      if (Trackcanexist != 0) {
        output.WriteRawTag(216, 3);
        output.WriteInt32(Trackcanexist);
      }
      if (Targetmaxinitiationspeedrev != 0D) {
        output.WriteRawTag(225, 3);
        output.WriteDouble(Targetmaxinitiationspeedrev);
      }
      if (Reportaslost != 0) {
        output.WriteRawTag(232, 3);
        output.WriteInt32(Reportaslost);
      }
      if (Minplotweightati != 0D) {
        output.WriteRawTag(241, 3);
        output.WriteDouble(Minplotweightati);
      }
      if (Cluttercontrol != 0) {
        output.WriteRawTag(248, 3);
        output.WriteInt32(Cluttercontrol);
      }
      if (Clutterholdmultiplier != 0D) {
        // This is the varint of tag 513 (field 64, wire type 1), giving bytes 129 and 4.
        output.WriteRawTag(129, 4);
        output.WriteDouble(Clutterholdmultiplier);
      }
      if (Coastmatureextension != 0) {
        output.WriteRawTag(136, 4);
        output.WriteInt32(Coastmatureextension);
      }
      if (Minplotweighttrack != 0D) {
        // Field 66 is the last known field written. Its bytes 145 and 4 encode tag 529.
        output.WriteRawTag(145, 4);
        output.WriteDouble(Minplotweighttrack);
      }
      // Unknown fields go out after all known ones. Their original positions in the input are
      // therefore not kept, but a reader still recovers every field.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      // This must count exactly the bytes that WriteTo produces, using the same default tests.
      // Callers that write a length prefix before the message, or size a buffer from this value,
      // depend on the two agreeing.
      int size = 0;
      if (Id.Length != 0) {
        // The leading 1 is the one-byte tag. ComputeStringSize adds the length varint plus the
        // UTF-8 byte count, so Id = "abc" costs 1 + (1 + 3) = 5 bytes. Characters outside ASCII
        // take more than one byte each.
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Id);
      }
      if (Name.Length != 0) {
        size += 1 + pb::CodedOutputStream.ComputeStringSize(Name);
      }
      if (Assocmask != 0) {
        // The tag is one byte, plus the varint size of the value. Assocmask = 300 needs two varint
        // bytes, giving 3 in total, and Assocmask = -1 needs ten, giving 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Assocmask);
      }
      if (Atiintegrationm != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Atiintegrationm);
      }
      if (Atiintegrationn != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Atiintegrationn);
      }
      if (Atimaxintegrationmultiplier != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Atimaxintegrationmultiplier);
      }
      if (Atirangeratethreshold != 0D) {
        // A double always takes eight bytes regardless of its value, so only the tag width varies:
        // 1 byte here for field 7, 2 bytes from field 16 on.
        size += 1 + 8;
      }
      if (Atiuserangerate != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Atiuserangerate);
      }
      if (Checkaticlosetotrack != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Checkaticlosetotrack);
      }
      if (Coastagemax != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Coastagemax);
      }
      if (Coastagemin != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Coastagemin);
      }
      if (Coastscans != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Coastscans);
      }
      if (Exclude != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Exclude);
      }
      if (Atidirectionalmode != global::Pelnetor.SDK.Protobuf.Spx.ATIDirectionMode.None) {
        // An enum is sized as the varint of its integer value, the same way WriteTo encodes it.
        size += 1 + pb::CodedOutputStream.ComputeEnumSize((int) Atidirectionalmode);
      }
      if (Atidirection != 0D) {
        size += 1 + 8;
      }
      if (Atidirectionerror != 0D) {
        // Two tag bytes are counted from field 16 onward, because every tag from 129 up needs two
        // varint bytes, as the pairs passed to WriteRawTag show.
        size += 2 + 8;
      }
      if (Minplotrangesize != 0D) {
        size += 2 + 8;
      }
      if (Maxplotrangesize != 0D) {
        size += 2 + 8;
      }
      if (Minplotazimuthsize != 0D) {
        size += 2 + 8;
      }
      if (Maxplotazimuthsize != 0D) {
        size += 2 + 8;
      }
      if (Generatereport != 0) {
        // An int32 with a two-byte tag: for example, Generatereport = 1 adds 2 + 1 = 3 bytes.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Generatereport);
      }
      if (Maxtrackgateazimuth != 0D) {
        size += 2 + 8;
      }
      if (Maxtrackgateazimuthmetres != 0D) {
        size += 2 + 8;
      }
      if (Maxtrackgaterange != 0D) {
        size += 2 + 8;
      }
      if (Minplotamplitudeati != 0D) {
        size += 2 + 8;
      }
      if (Minplotamplitudetrack != 0D) {
        size += 2 + 8;
      }
      if (Mintrackgateazimuth != 0D) {
        size += 2 + 8;
      }
      if (Mintrackgateazimuthmetres != 0D) {
        size += 2 + 8;
      }
      if (Mintrackgaterange != 0D) {
        size += 2 + 8;
      }
      if (Measuredrangeratelimit != 0D) {
        size += 2 + 8;
      }
      if (Atiinitialazimuthgain != 0D) {
        size += 2 + 8;
      }
      if (Atiinitialrangegain != 0D) {
        size += 2 + 8;
      }
      if (Reducedsignalgain != 0D) {
        size += 2 + 8;
      }
      if (Targetfixedgainazimuth != 0D) {
        size += 2 + 8;
      }
      if (Targetfixedgainrange != 0D) {
        size += 2 + 8;
      }
      if (Targetmaxacceleration != 0D) {
        size += 2 + 8;
      }
      if (Targetmaxdeceleration != 0D) {
        size += 2 + 8;
      }
      if (Targetmaxinitiationspeed != 0D) {
        size += 2 + 8;
      }
      if (Targetmaxtrackingspeed != 0D) {
        size += 2 + 8;
      }
      if (Targetmininitiationspeed != 0D) {
        size += 2 + 8;
      }
      if (Targetmintrackingspeed != 0D) {
        size += 2 + 8;
      }
      if (Minatirange != 0D) {
        size += 2 + 8;
      }
      if (Maxatirange != 0D) {
        size += 2 + 8;
      }
      if (Targetspeedgainmaxgainazimuth != 0D) {
        size += 2 + 8;
      }
      if (Targetspeedgainmingainazimuth != 0D) {
        size += 2 + 8;
      }
      if (Targetspeedgainmaxgainrange != 0D) {
        size += 2 + 8;
      }
      if (Targetspeedgainmingainrange != 0D) {
        size += 2 + 8;
      }
      if (Targetspeedgainmaxspeed != 0D) {
        size += 2 + 8;
      }
      if (Targetspeedgainminspeed != 0D) {
        size += 2 + 8;
      }
      if (Targetspeedscans != 0) {
        // The two tag bytes 144 and 3 plus the value's varint: for example, 200 needs two bytes,
        // for 4 in total.
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Targetspeedscans);
      }
      if (Coastextendedtime != 0D) {
        size += 2 + 8;
      }
      if (Targettimegainmaxgainazimuth != 0D) {
        size += 2 + 8;
      }
      if (Targettimegainmaxgainrange != 0D) {
        size += 2 + 8;
      }
      if (Targettimegainmingainazimuth != 0D) {
        size += 2 + 8;
      }
      if (Targettimegainmingainrange != 0D) {
        size += 2 + 8;
      }
      if (Targetturnrate != 0D) {
        size += 2 + 8;
      }
      if (Targetturnaccel != 0D) {
        size += 2 + 8;
      }
      if (Trackcanbecreated != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Trackcanbecreated);
      }
      if (Trackcanexist != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Trackcanexist);
      }
      if (Targetmaxinitiationspeedrev != 0D) {
        size += 2 + 8;
      }
      if (Reportaslost != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Reportaslost);
      }
      if (Minplotweightati != 0D) {
        size += 2 + 8;
      }
      if (Cluttercontrol != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Cluttercontrol);
      }
      if (Clutterholdmultiplier != 0D) {
        size += 2 + 8;
      }
      if (Coastmatureextension != 0) {
        size += 2 + pb::CodedOutputStream.ComputeInt32Size(Coastmatureextension);
      }
      if (Minplotweighttrack != 0D) {
        size += 2 + 8;
      }
      if (_unknownFields != null) {
        // The unknown-field set reports its own encoded size, including the tags it kept, which
        // WriteTo emits unchanged.
        size += _unknownFields.CalculateSize();
      }
      // For an all-default instance with no unknown fields, this returns 0, matching WriteTo
      // writing nothing.
      return size;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(CpTrackingParameters other) {
      // Merging null is a no-op rather than an error, so callers can merge an optional message
      // without checking it first.
      if (other == null) {
        return;
      }
      // Only non-default values in other overwrite this instance. Merging cannot reset a field to
      // 0, "" or None; to do that, assign the property directly.
      if (other.Id.Length != 0) {
        // This assignment goes through the property, and because other.Id is non-empty it is also
        // non-null, so the setter's null check cannot throw here.
        Id = other.Id;
      }
      if (other.Name.Length != 0) {
        Name = other.Name;
      }
      if (other.Assocmask != 0) {
        Assocmask = other.Assocmask;
      }
      if (other.Atiintegrationm != 0) {
        Atiintegrationm = other.Atiintegrationm;
      }
      if (other.Atiintegrationn != 0) {
        Atiintegrationn = other.Atiintegrationn;
      }
      if (other.Atimaxintegrationmultiplier != 0) {
        Atimaxintegrationmultiplier = other.Atimaxintegrationmultiplier;
      }
      if (other.Atirangeratethreshold != 0D) {
        Atirangeratethreshold = other.Atirangeratethreshold;
      }
      if (other.Atiuserangerate != 0) {
        Atiuserangerate = other.Atiuserangerate;
      }
      if (other.Checkaticlosetotrack != 0) {
        Checkaticlosetotrack = other.Checkaticlosetotrack;
      }
      if (other.Coastagemax != 0) {
        Coastagemax = other.Coastagemax;
      }
      if (other.Coastagemin != 0) {
        Coastagemin = other.Coastagemin;
      }
      if (other.Coastscans != 0) {
        Coastscans = other.Coastscans;
      }
      if (other.Exclude != 0) {
        Exclude = other.Exclude;
      }
      // None is the default and is not merged, so an instance that already has a direction mode
      // keeps it when merged with one set to None.
      if (other.Atidirectionalmode != global::Pelnetor.SDK.Protobuf.Spx.ATIDirectionMode.None) {
        Atidirectionalmode = other.Atidirectionalmode;
      }
      // As in WriteTo, -0.0 counts as default and is not merged, while NaN counts as set and
      // overwrites the current value.
      if (other.Atidirection != 0D) {
        Atidirection = other.Atidirection;
      }
      if (other.Atidirectionerror != 0D) {
        Atidirectionerror = other.Atidirectionerror;
      }
      if (other.Minplotrangesize != 0D) {
        Minplotrangesize = other.Minplotrangesize;
      }
      if (other.Maxplotrangesize != 0D) {
        Maxplotrangesize = other.Maxplotrangesize;
      }
      if (other.Minplotazimuthsize != 0D) {
        Minplotazimuthsize = other.Minplotazimuthsize;
      }
      if (other.Maxplotazimuthsize != 0D) {
        Maxplotazimuthsize = other.Maxplotazimuthsize;
      }
      if (other.Generatereport != 0) {
        Generatereport = other.Generatereport;
      }
      if (other.Maxtrackgateazimuth != 0D) {
        Maxtrackgateazimuth = other.Maxtrackgateazimuth;
      }
      if (other.Maxtrackgateazimuthmetres != 0D) {
        Maxtrackgateazimuthmetres = other.Maxtrackgateazimuthmetres;
      }
      if (other.Maxtrackgaterange != 0D) {
        Maxtrackgaterange = other.Maxtrackgaterange;
      }
      if (other.Minplotamplitudeati != 0D) {
        Minplotamplitudeati = other.Minplotamplitudeati;
      }
      if (other.Minplotamplitudetrack != 0D) {
        Minplotamplitudetrack = other.Minplotamplitudetrack;
      }
      if (other.Mintrackgateazimuth != 0D) {
        Mintrackgateazimuth = other.Mintrackgateazimuth;
      }
      if (other.Mintrackgateazimuthmetres != 0D) {
        Mintrackgateazimuthmetres = other.Mintrackgateazimuthmetres;
      }
      if (other.Mintrackgaterange != 0D) {
        Mintrackgaterange = other.Mintrackgaterange;
      }
      if (other.Measuredrangeratelimit != 0D) {
        Measuredrangeratelimit = other.Measuredrangeratelimit;
      }
      if (other.Atiinitialazimuthgain != 0D) {
        Atiinitialazimuthgain = other.Atiinitialazimuthgain;
      }
      if (other.Atiinitialrangegain != 0D) {
        Atiinitialrangegain = other.Atiinitialrangegain;
      }
      if (other.Reducedsignalgain != 0D) {
        Reducedsignalgain = other.Reducedsignalgain;
      }
      if (other.Targetfixedgainazimuth != 0D) {
        Targetfixedgainazimuth = other.Targetfixedgainazimuth;
      }
      if (other.Targetfixedgainrange != 0D) {
        Targetfixedgainrange = other.Targetfixedgainrange;
      }
      if (other.Targetmaxacceleration != 0D) {
        Targetmaxacceleration = other.Targetmaxacceleration;
      }
      if (other.Targetmaxdeceleration != 0D) {
        Targetmaxdeceleration = other.Targetmaxdeceleration;
      }
      if (other.Targetmaxinitiationspeed != 0D) {
        Targetmaxinitiationspeed = other.Targetmaxinitiationspeed;
      }
      if (other.Targetmaxtrackingspeed != 0D) {
        Targetmaxtrackingspeed = other.Targetmaxtrackingspeed;
      }
      if (other.Targetmininitiationspeed != 0D) {
        Targetmininitiationspeed = other.Targetmininitiationspeed;
      }
      if (other.Targetmintrackingspeed != 0D) {
        Targetmintrackingspeed = other.Targetmintrackingspeed;
      }
      if (other.Minatirange != 0D) {
        Minatirange = other.Minatirange;
      }
      if (other.Maxatirange != 0D) {
        Maxatirange = other.Maxatirange;
      }
      if (other.Targetspeedgainmaxgainazimuth != 0D) {
        Targetspeedgainmaxgainazimuth = other.Targetspeedgainmaxgainazimuth;
      }
      if (other.Targetspeedgainmingainazimuth != 0D) {
        Targetspeedgainmingainazimuth = other.Targetspeedgainmingainazimuth;
      }
      if (other.Targetspeedgainmaxgainrange != 0D) {
        Targetspeedgainmaxgainrange = other.Targetspeedgainmaxgainrange;
      }
      if (other.Targetspeedgainmingainrange != 0D) {
        Targetspeedgainmingainrange = other.Targetspeedgainmingainrange;
      }
      if (other.Targetspeedgainmaxspeed != 0D) {
        Targetspeedgainmaxspeed = other.Targetspeedgainmaxspeed;
      }
      if (other.Targetspeedgainminspeed != 0D) {
        Targetspeedgainminspeed = other.Targetspeedgainminspeed;
      }
      if (other.Targetspeedscans != 0) {
        Targetspeedscans = other.Targetspeedscans;
      }
      if (other.Coastextendedtime != 0D) {
        Coastextendedtime = other.Coastextendedtime;
      }
      if (other.Targettimegainmaxgainazimuth != 0D) {
        Targettimegainmaxgainazimuth = other.Targettimegainmaxgainazimuth;
      }
      if (other.Targettimegainmaxgainrange != 0D) {
        Targettimegainmaxgainrange = other.Targettimegainmaxgainrange;
      }
      if (other.Targettimegainmingainazimuth != 0D) {
        Targettimegainmingainazimuth = other.Targettimegainmingainazimuth;
      }
      if (other.Targettimegainmingainrange != 0D) {
        Targettimegainmingainrange = other.Targettimegainmingainrange;
      }
      if (other.Targetturnrate != 0D) {
        Targetturnrate = other.Targetturnrate;
      }
      if (other.Targetturnaccel != 0D) {
        Targetturnaccel = other.Targetturnaccel;
      }
      if (other.Trackcanbecreated != 0) {
        Trackcanbecreated = other.Trackcanbecreated;
      }
      if (other.Trackcanexist != 0) {
        Trackcanexist = other.Trackcanexist;
      }
      if (other.Targetmaxinitiationspeedrev != 0D) {
        Targetmaxinitiationspeedrev = other.Targetmaxinitiationspeedrev;
      }
      if (other.Reportaslost != 0) {
        Reportaslost = other.Reportaslost;
      }
      if (other.Minplotweightati != 0D) {
        Minplotweightati = other.Minplotweightati;
      }
      if (other.Cluttercontrol != 0) {
        Cluttercontrol = other.Cluttercontrol;
      }
      if (other.Clutterholdmultiplier != 0D) {
        Clutterholdmultiplier = other.Clutterholdmultiplier;
      }
      if (other.Coastmatureextension != 0) {
        Coastmatureextension = other.Coastmatureextension;
      }
      if (other.Minplotweighttrack != 0D) {
        Minplotweighttrack = other.Minplotweighttrack;
      }
      // The two unknown-field sets are combined rather than replaced, so fields kept on either
      // side remain after the merge.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      // This reads into the current instance without resetting it. Fields absent from the input
      // keep their present values, and fields present overwrite them, which is what lets Parser
      // start from an empty instance.
      uint tag;
      // ReadTag returns 0 at the end of the input, and that ends the loop. Each non-zero tag is
      // the full field number and wire type, matched whole by the switch.
      while ((tag = input.ReadTag()) != 0) {
        switch (tag) {
          default:
            // Both unknown field numbers and known numbers sent with an unexpected wire type fall
            // through to here. For example, field 3 arriving as length-delimited (tag 26) is kept
            // as an unknown field and does not set Assocmask.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          case 10: {
            // If a field appears more than once in the input, each occurrence overwrites the last,
            // so the final value wins. A null string cannot reach the setter from ReadString.
            Id = input.ReadString();
            break;
          }
          case 18: {
            Name = input.ReadString();
            break;
          }
          case 24: {
            // ReadInt32 reads a varint and keeps its low 32 bits, so the ten-byte form that
            // WriteInt32 produces for negative values reads back as the same negative int.
            Assocmask = input.ReadInt32();
            break;
          }
          case 32: {
            Atiintegrationm = input.ReadInt32();
            break;
          }
          case 40: {
            Atiintegrationn = input.ReadInt32();
            break;
          }
          case 48: {
            Atimaxintegrationmultiplier = input.ReadInt32();
            break;
          }
          case 57: {
            // ReadDouble consumes exactly eight bytes, matching the fixed 64-bit form that tag 57
            // (field 7, wire type 1) announces.
            Atirangeratethreshold = input.ReadDouble();
            break;
          }
          case 64: {
            Atiuserangerate = input.ReadInt32();
            break;
          }
          case 72: {
            Checkaticlosetotrack = input.ReadInt32();
            break;
          }
          case 80: {
            Coastagemax = input.ReadInt32();
            break;
          }
          case 88: {
            Coastagemin = input.ReadInt32();
            break;
          }
          case 96: {
            Coastscans = input.ReadInt32();
            break;
          }
          case 104: {
            Exclude = input.ReadInt32();
            break;
          }
          case 112: {
            // The integer from ReadEnum is cast to ATIDirectionMode without a range check, so
            // numbers that match no named member are kept as that number and written back
            // unchanged.
            Atidirectionalmode = (global::Pelnetor.SDK.Protobuf.Spx.ATIDirectionMode) input.ReadEnum();
            break;
          }
          case 121: {
            Atidirection = input.ReadDouble();
            break;
          }
          // Case 129 is the value that the two bytes 0x81 0x01 written for field 16 decode to,
          // because ReadTag returns the assembled varint rather than its raw bytes.
          case 129: {
            Atidirectionerror = input.ReadDouble();
            break;
          }
          case 137: {
            Minplotrangesize = input.ReadDouble();
            break;
          }
          case 145: {
            Maxplotrangesize = input.ReadDouble();
            break;
          }
          case 153: {
            Minplotazimuthsize = input.ReadDouble();
            break;
          }
          case 161: {
            Maxplotazimuthsize = input.ReadDouble();
            break;
          }
          case 168: {
            Generatereport = input.ReadInt32();
            break;
          }
          case 177: {
            Maxtrackgateazimuth = input.ReadDouble();
            break;
          }
          case 185: {
            Maxtrackgateazimuthmetres = input.ReadDouble();
            break;
          }
          case 193: {
            Maxtrackgaterange = input.ReadDouble();
            break;
          }
          case 201: {
            Minplotamplitudeati = input.ReadDouble();
            break;
          }
          case 209: {
            Minplotamplitudetrack = input.ReadDouble();
            break;
          }
          case 217: {
            Mintrackgateazimuth = input.ReadDouble();
            break;
          }
          case 225: {
            Mintrackgateazimuthmetres = input.ReadDouble();
            break;
          }
          case 233: {
            Mintrackgaterange = input.ReadDouble();
            break;
          }
          case 241: {
            Measuredrangeratelimit = input.ReadDouble();
            break;
          }
          case 249: {
            Atiinitialazimuthgain = input.ReadDouble();
            break;
          }
          // Tag 257 is field 32 with wire type 1, which arrives as the bytes 129 and 2.
          case 257: {
            Atiinitialrangegain = input.ReadDouble();
            break;
          }
          case 265: {
            Reducedsignalgain = input.ReadDouble();
            break;
          }
          case 273: {
            Targetfixedgainazimuth = input.ReadDouble();
            break;
          }
          case 281: {
            Targetfixedgainrange = input.ReadDouble();
            break;
          }
          case 289: {
            Targetmaxacceleration = input.ReadDouble();
            break;
          }
          case 297: {
            Targetmaxdeceleration = input.ReadDouble();
            break;
          }
          case 305: {
            Targetmaxinitiationspeed = input.ReadDouble();
            break;
          }
          case 313: {
            Targetmaxtrackingspeed = input.ReadDouble();
            break;
          }
          case 321: {
            Targetmininitiationspeed = input.ReadDouble();
            break;
          }
          case 329: {
            Targetmintrackingspeed = input.ReadDouble();
            break;
          }
          case 337: {
            Minatirange = input.ReadDouble();
            break;
          }
          case 345: {
            Maxatirange = input.ReadDouble();
            break;
          }
          case 353: {
            Targetspeedgainmaxgainazimuth = input.ReadDouble();
            break;
          }
          case 361: {
            Targetspeedgainmingainazimuth = input.ReadDouble();
            break;
          }
          case 369: {
            Targetspeedgainmaxgainrange = input.ReadDouble();
            break;
          }
          case 377: {
            Targetspeedgainmingainrange = input.ReadDouble();
            break;
          }
          case 385: {
            Targetspeedgainmaxspeed = input.ReadDouble();
            break;
          }
          case 393: {
            Targetspeedgainminspeed = input.ReadDouble();
            break;
          }
          // Tag 400 is field 50 with wire type 0 (int32). It is read as a varint, unlike the
          // neighbouring double fields.
          case 400: {
            Targetspeedscans = input.ReadInt32();
            break;
          }
          case 409: {
            Coastextendedtime = input.ReadDouble();
            break;
          }
          case 417: {
            Targettimegainmaxgainazimuth = input.ReadDouble();
            break;
          }
          case 425: {
            Targettimegainmaxgainrange = input.ReadDouble();
            break;
          }
          case 433: {
            Targettimegainmingainazimuth = input.ReadDouble();
            break;
          }
          case 441: {
            Targettimegainmingainrange = input.ReadDouble();
            break;
          }
          case 449: {
            Targetturnrate = input.ReadDouble();
            break;
          }
          case 457: {
            Targetturnaccel = input.ReadDouble();
            break;
          }
          case 464: {
            Trackcanbecreated = input.ReadInt32();
            break;
          }
          case 472: {
            Trackcanexist = input.ReadInt32();
            break;
          }
          case 481: {
            Targetmaxinitiationspeedrev = input.ReadDouble();
            break;
          }
          case 488: {
            Reportaslost = input.ReadInt32();
            break;
          }
          case 497: {
            Minplotweightati = input.ReadDouble();
            break;
          }
          case 504: {
            Cluttercontrol = input.ReadInt32();
            break;
          }
          case 513: {
            Clutterholdmultiplier = input.ReadDouble();
            break;
          }
          case 520: {
            Coastmatureextension = input.ReadInt32();
            break;
          }
          // Tag 529 is field 66 with wire type 1 and is the highest known tag. Anything above it,
          // or any other value with no case, goes to the default branch and is kept as an unknown
          // field.
          case 529: {
            Minplotweighttrack = input.ReadDouble();
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
