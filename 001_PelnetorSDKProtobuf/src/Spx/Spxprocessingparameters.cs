/*
 * Defines a protobuf message that holds a set of processing parameters, along with a static
 * reflection holder that builds the file descriptor describing the message. The message has four
 * scalar settings, nine optional nested configuration messages and one list of CpChannel entries.
 * The reflection class decodes embedded descriptor bytes once, in its static constructor, and
 * links them to the descriptors of ten imported files; the message's Descriptor property then
 * reads its entry from that result. WriteTo and CalculateSize emit only non-zero scalars and
 * non-null sub-messages, in field-number order, and MergeFrom(CodedInputStream) reads tags back
 * into the same fields. Tags it does not handle are kept in _unknownFields, which is written back
 * out, cloned, compared and hashed along with the known fields.
 */
#pragma warning disable 1591, 0612, 3021
#region Designer generated code

using pb = global::Google.Protobuf;
using pbc = global::Google.Protobuf.Collections;
using pbr = global::Google.Protobuf.Reflection;
using scg = global::System.Collections.Generic;
namespace Pelnetor.SDK.Protobuf.Spx {

  /// <summary>Holder for reflection information generated from spxprocessingparameters.proto</summary>
  public static class SpxprocessingparametersReflection {

    #region Descriptor
    /// <summary>File descriptor for spxprocessingparameters.proto</summary>
    public static pbr::FileDescriptor Descriptor {
      // The runtime runs the static constructor before this getter first executes, so callers
      // outside the class always see the built descriptor.
      get { return descriptor; }
    }
    /// <summary>
    /// Assigned once, in the static constructor; the message's Descriptor property indexes into its
    /// MessageTypes.
    /// </summary>
    private static pbr::FileDescriptor descriptor;

    /// <summary>
    /// Runs once, before the class is first used. Reading each import's Descriptor property runs
    /// that import's own static constructor first, so all dependencies exist before this file's
    /// descriptor is built from them.
    /// </summary>
    static SpxprocessingparametersReflection() {
      // The Base64 text is split into chunks, joined and decoded into the serialized descriptor
      // for the .proto file. It must agree with the field numbers, tags and property names the
      // message class uses below.
      byte[] descriptorData = global::System.Convert.FromBase64String(
          string.Concat(
            "Ch1zcHhwcm9jZXNzaW5ncGFyYW1ldGVycy5wcm90bxIZVHVuZ3N0ZW4uU0RL",
            "LlByb3RvYnVmLlNweBoPY3BjaGFubmVsLnByb3RvGhVjcHN0Y3Byb2Nlc3Np",
            "bmcucHJvdG8aFWNwZnRjcHJvY2Vzc2luZy5wcm90bxoSY3BjbHV0dGVybWFw",
            "LnByb3RvGhZjcGNsdXR0ZXJjb21iaW5lLnByb3RvGhRjcGNsdXR0ZXJndWFy",
            "ZC5wcm90bxoXY3BhemltdXRoYmxhbmtpbmcucHJvdG8aFWNwZGVicmlzY2hh",
            "bm5lbC5wcm90bxobY3BkeW5hbWljdGhyZXNob2xkaW5nLnByb3RvGh1jcHN0",
            "YXRpY3RhcmdldGRldGVjdGlvbi5wcm90byLXBgoXU1B4UHJvY2Vzc2luZ1Bh",
            "cmFtZXRlcnMSDwoHZW5hYmxlZBgBIAEoBRIYChBwaW1hemltdXRob2Zmc2V0",
            "GAIgASgBEhQKDHBpbXJhbmdlbW9kZRgDIAEoBRIWCg5waW1hemltdXRobW9k",
            "ZRgEIAEoBRJHChNzdGNwcm9jZXNzaW5nY29uZmlnGAUgASgLMiouVHVuZ3N0",
            "ZW4uU0RLLlByb3RvYnVmLlNweC5DcFNUQ1Byb2Nlc3NpbmcSRwoTZnRjcHJv",
            "Y2Vzc2luZ2NvbmZpZxgGIAEoCzIqLlR1bmdzdGVuLlNESy5Qcm90b2J1Zi5T",
            "cHguQ3BGVENQcm9jZXNzaW5nEkEKEGNsdXR0ZXJtYXBjb25maWcYByABKAsy",
            "Jy5UdW5nc3Rlbi5TREsuUHJvdG9idWYuU3B4LkNwQ2x1dHRlck1hcBJJChRj",
            "bHV0dGVyY29tYmluZWNvbmZpZxgIIAEoCzIrLlR1bmdzdGVuLlNESy5Qcm90",
            "b2J1Zi5TcHguQ3BDbHV0dGVyQ29tYmluZRJFChJjbHV0dGVyZ3VhcmRjb25m",
            "aWcYCSABKAsyKS5UdW5nc3Rlbi5TREsuUHJvdG9idWYuU3B4LkNwQ2x1dHRl",
            "ckd1YXJkEksKFWF6aW11dGhibGFua2luZ2NvbmZpZxgKIAEoCzIsLlR1bmdz",
            "dGVuLlNESy5Qcm90b2J1Zi5TcHguQ3BBemltdXRoQmxhbmtpbmcSPwoRY2hh",
            "bm5lbHBhcmFtZXRlcnMYCyADKAsyJC5UdW5nc3Rlbi5TREsuUHJvdG9idWYu",
            "U3B4LkNwQ2hhbm5lbBJMChJ0aHJlc2hvbGRpbmdjb25maWcYDCABKAsyMC5U",
            "dW5nc3Rlbi5TREsuUHJvdG9idWYuU3B4LkNwRHluYW1pY1RocmVzaG9sZGlu",
            "ZxJHChNkZWJyaXNjaGFubmVsY29uZmlnGA0gASgLMiouVHVuZ3N0ZW4uU0RL",
            "LlByb3RvYnVmLlNweC5DcERlYnJpc0NoYW5uZWwSVwobc3RhdGljdGFyZ2V0",
            "ZGV0ZWN0aW9uY29uZmlnGA4gASgLMjIuVHVuZ3N0ZW4uU0RLLlByb3RvYnVm",
            "LlNweC5DcFN0YXRpY1RhcmdldERldGVjdGlvbkIcqgIZVHVuZ3N0ZW4uU0RL",
            "LlByb3RvYnVmLlNweGIGcHJvdG8z"));
      // Passes the ten imported descriptors and a type-info tree that maps the single message type
      // to SPxProcessingParameters and its parser. The fourteen property names are listed in
      // field-number order, so reflection binds descriptor field 1 to Enabled through field 14 to
      // Statictargetdetectionconfig.
      descriptor = pbr::FileDescriptor.FromGeneratedCode(descriptorData,
          new pbr::FileDescriptor[] { global::Pelnetor.SDK.Protobuf.Spx.CpchannelReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.CpstcprocessingReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.CpftcprocessingReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.CpcluttermapReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.CpcluttercombineReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.CpclutterguardReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.CpazimuthblankingReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.CpdebrischannelReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.CpdynamicthresholdingReflection.Descriptor, global::Pelnetor.SDK.Protobuf.Spx.CpstatictargetdetectionReflection.Descriptor, },
          new pbr::GeneratedClrTypeInfo(null, null, new pbr::GeneratedClrTypeInfo[] {
            new pbr::GeneratedClrTypeInfo(typeof(global::Pelnetor.SDK.Protobuf.Spx.SPxProcessingParameters), global::Pelnetor.SDK.Protobuf.Spx.SPxProcessingParameters.Parser, new[]{ "Enabled", "Pimazimuthoffset", "Pimrangemode", "Pimazimuthmode", "Stcprocessingconfig", "Ftcprocessingconfig", "Cluttermapconfig", "Cluttercombineconfig", "Clutterguardconfig", "Azimuthblankingconfig", "Channelparameters", "Thresholdingconfig", "Debrischannelconfig", "Statictargetdetectionconfig" }, null, null, null, null)
          }));
    }
    #endregion

  }
  #region Messages
  /// <summary>
  /// Field layout by number: 1 Enabled, 3 Pimrangemode and 4 Pimazimuthmode are int32; 2
  /// Pimazimuthoffset is a double; 5 to 10 and 12 to 14 are nested config messages; 11 is a
  /// repeated CpChannel list. A scalar of zero means unset, and so does a null nested message.
  /// </summary>
  public sealed class SPxProcessingParameters : pb::IMessage<SPxProcessingParameters>
  {
    /// <summary>
    /// The factory creates a fresh empty instance for each parse, and MergeFrom(CodedInputStream)
    /// then fills that instance.
    /// </summary>
    private static readonly pb::MessageParser<SPxProcessingParameters> _parser = new pb::MessageParser<SPxProcessingParameters>(() => new SPxProcessingParameters());
    /// <summary>
    /// Holds fields read from input whose tags no case below handles; it stays null until the first
    /// such field arrives.
    /// </summary>
    private pb::UnknownFieldSet _unknownFields;

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pb::MessageParser<SPxProcessingParameters> Parser { get { return _parser; } }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public static pbr::MessageDescriptor Descriptor {
      // Index 0 is valid because the file's type-info tree registers exactly one message type,
      // this one.
      get { return global::Pelnetor.SDK.Protobuf.Spx.SpxprocessingparametersReflection.Descriptor.MessageTypes[0]; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    pbr::MessageDescriptor pb::IMessage.Descriptor {
      // Lets code that holds the message as an IMessage reach the same static descriptor.
      get { return Descriptor; }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SPxProcessingParameters() {
    }

    /// <summary>
    /// Copy constructor behind Clone. Scalars are copied by value. Each nested message is copied
    /// through its own Clone when present and left null when absent.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SPxProcessingParameters(SPxProcessingParameters other) : this() {
      enabled_ = other.enabled_;
      pimazimuthoffset_ = other.pimazimuthoffset_;
      pimrangemode_ = other.pimrangemode_;
      pimazimuthmode_ = other.pimazimuthmode_;
      Stcprocessingconfig = other.stcprocessingconfig_ != null ? other.Stcprocessingconfig.Clone() : null;
      Ftcprocessingconfig = other.ftcprocessingconfig_ != null ? other.Ftcprocessingconfig.Clone() : null;
      Cluttermapconfig = other.cluttermapconfig_ != null ? other.Cluttermapconfig.Clone() : null;
      Cluttercombineconfig = other.cluttercombineconfig_ != null ? other.Cluttercombineconfig.Clone() : null;
      Clutterguardconfig = other.clutterguardconfig_ != null ? other.Clutterguardconfig.Clone() : null;
      Azimuthblankingconfig = other.azimuthblankingconfig_ != null ? other.Azimuthblankingconfig.Clone() : null;
      // The list is readonly and initialized at declaration, so it is never null and needs no
      // check; RepeatedField.Clone also clones each message element.
      channelparameters_ = other.channelparameters_.Clone();
      Thresholdingconfig = other.thresholdingconfig_ != null ? other.Thresholdingconfig.Clone() : null;
      Debrischannelconfig = other.debrischannelconfig_ != null ? other.Debrischannelconfig.Clone() : null;
      Statictargetdetectionconfig = other.statictargetdetectionconfig_ != null ? other.Statictargetdetectionconfig.Clone() : null;
      // Copies the preserved unknown fields, so the clone serializes the same extra bytes as the
      // source.
      _unknownFields = pb::UnknownFieldSet.Clone(other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public SPxProcessingParameters Clone() {
      // Returns a new instance through the copy constructor rather than sharing this one.
      return new SPxProcessingParameters(this);
    }

    /// <summary>Field number for the "enabled" field.</summary>
    public const int EnabledFieldNumber = 1;
    /// <summary>
    /// A proto3 scalar with no presence tracking: 0 is both the default and "not set", and WriteTo
    /// skips it. The setter does no range check, so any int32 round-trips.
    /// </summary>
    private int enabled_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Enabled {
      get { return enabled_; }
      set {
        enabled_ = value;
      }
    }

    /// <summary>Field number for the "pimazimuthoffset" field.</summary>
    public const int PimazimuthoffsetFieldNumber = 2;
    /// <summary>
    /// Serialized as a fixed 8-byte double under tag 17 and written only when non-zero. A negative
    /// zero compares equal to 0D, so it is not written and reads back as zero.
    /// </summary>
    private double pimazimuthoffset_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public double Pimazimuthoffset {
      get { return pimazimuthoffset_; }
      set {
        pimazimuthoffset_ = value;
      }
    }

    /// <summary>Field number for the "pimrangemode" field.</summary>
    public const int PimrangemodeFieldNumber = 3;
    private int pimrangemode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Pimrangemode {
      get { return pimrangemode_; }
      set {
        pimrangemode_ = value;
      }
    }

    /// <summary>Field number for the "pimazimuthmode" field.</summary>
    public const int PimazimuthmodeFieldNumber = 4;
    private int pimazimuthmode_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int Pimazimuthmode {
      get { return pimazimuthmode_; }
      set {
        pimazimuthmode_ = value;
      }
    }

    /// <summary>Field number for the "stcprocessingconfig" field.</summary>
    public const int StcprocessingconfigFieldNumber = 5;
    /// <summary>
    /// The setter stores whatever reference it is given, including null, which marks the
    /// sub-message absent; the other eight nested config properties behave the same way.
    /// </summary>
    private global::Pelnetor.SDK.Protobuf.Spx.CpSTCProcessing stcprocessingconfig_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Spx.CpSTCProcessing Stcprocessingconfig {
      get { return stcprocessingconfig_; }
      set {
        stcprocessingconfig_ = value;
      }
    }

    /// <summary>Field number for the "ftcprocessingconfig" field.</summary>
    public const int FtcprocessingconfigFieldNumber = 6;
    private global::Pelnetor.SDK.Protobuf.Spx.CpFTCProcessing ftcprocessingconfig_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Spx.CpFTCProcessing Ftcprocessingconfig {
      get { return ftcprocessingconfig_; }
      set {
        ftcprocessingconfig_ = value;
      }
    }

    /// <summary>Field number for the "cluttermapconfig" field.</summary>
    public const int CluttermapconfigFieldNumber = 7;
    private global::Pelnetor.SDK.Protobuf.Spx.CpClutterMap cluttermapconfig_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Spx.CpClutterMap Cluttermapconfig {
      get { return cluttermapconfig_; }
      set {
        cluttermapconfig_ = value;
      }
    }

    /// <summary>Field number for the "cluttercombineconfig" field.</summary>
    public const int CluttercombineconfigFieldNumber = 8;
    private global::Pelnetor.SDK.Protobuf.Spx.CpClutterCombine cluttercombineconfig_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Spx.CpClutterCombine Cluttercombineconfig {
      get { return cluttercombineconfig_; }
      set {
        cluttercombineconfig_ = value;
      }
    }

    /// <summary>Field number for the "clutterguardconfig" field.</summary>
    public const int ClutterguardconfigFieldNumber = 9;
    private global::Pelnetor.SDK.Protobuf.Spx.CpClutterGuard clutterguardconfig_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Spx.CpClutterGuard Clutterguardconfig {
      get { return clutterguardconfig_; }
      set {
        clutterguardconfig_ = value;
      }
    }

    /// <summary>Field number for the "azimuthblankingconfig" field.</summary>
    public const int AzimuthblankingconfigFieldNumber = 10;
    private global::Pelnetor.SDK.Protobuf.Spx.CpAzimuthBlanking azimuthblankingconfig_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Spx.CpAzimuthBlanking Azimuthblankingconfig {
      get { return azimuthblankingconfig_; }
      set {
        azimuthblankingconfig_ = value;
      }
    }

    /// <summary>Field number for the "channelparameters" field.</summary>
    public const int ChannelparametersFieldNumber = 11;
    /// <summary>
    /// Element codec: 90 is (11 &lt;&lt; 3) | 2, which is field 11 with the length-delimited wire
    /// type. Each CpChannel is written as its own tagged, length-prefixed entry and read back with
    /// CpChannel.Parser.
    /// </summary>
    private static readonly pb::FieldCodec<global::Pelnetor.SDK.Protobuf.Spx.CpChannel> _repeated_channelparameters_codec
        = pb::FieldCodec.ForMessage(90, global::Pelnetor.SDK.Protobuf.Spx.CpChannel.Parser);
    /// <summary>
    /// The reference is readonly and exposed only through a getter. Callers change the list's
    /// contents but can never replace the list, which is why Clone and MergeFrom work on this
    /// instance.
    /// </summary>
    private readonly pbc::RepeatedField<global::Pelnetor.SDK.Protobuf.Spx.CpChannel> channelparameters_ = new pbc::RepeatedField<global::Pelnetor.SDK.Protobuf.Spx.CpChannel>();
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public pbc::RepeatedField<global::Pelnetor.SDK.Protobuf.Spx.CpChannel> Channelparameters {
      get { return channelparameters_; }
    }

    /// <summary>Field number for the "thresholdingconfig" field.</summary>
    public const int ThresholdingconfigFieldNumber = 12;
    private global::Pelnetor.SDK.Protobuf.Spx.CpDynamicThresholding thresholdingconfig_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Spx.CpDynamicThresholding Thresholdingconfig {
      get { return thresholdingconfig_; }
      set {
        thresholdingconfig_ = value;
      }
    }

    /// <summary>Field number for the "debrischannelconfig" field.</summary>
    public const int DebrischannelconfigFieldNumber = 13;
    private global::Pelnetor.SDK.Protobuf.Spx.CpDebrisChannel debrischannelconfig_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Spx.CpDebrisChannel Debrischannelconfig {
      get { return debrischannelconfig_; }
      set {
        debrischannelconfig_ = value;
      }
    }

    /// <summary>Field number for the "statictargetdetectionconfig" field.</summary>
    public const int StatictargetdetectionconfigFieldNumber = 14;
    private global::Pelnetor.SDK.Protobuf.Spx.CpStaticTargetDetection statictargetdetectionconfig_;
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public global::Pelnetor.SDK.Protobuf.Spx.CpStaticTargetDetection Statictargetdetectionconfig {
      get { return statictargetdetectionconfig_; }
      set {
        statictargetdetectionconfig_ = value;
      }
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override bool Equals(object other) {
      // The as cast turns any argument that is not an SPxProcessingParameters into null, and the
      // typed overload returns false for null.
      return Equals(other as SPxProcessingParameters);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public bool Equals(SPxProcessingParameters other) {
      if (ReferenceEquals(other, null)) {
        return false;
      }
      // Comparing an instance with itself returns true at once, without walking the fields.
      if (ReferenceEquals(other, this)) {
        return true;
      }
      if (Enabled != other.Enabled) return false;
      // Compares the double by its bit pattern, unlike ==. An identical NaN counts as equal, and
      // 0.0 differs from -0.0.
      if (!pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.Equals(Pimazimuthoffset, other.Pimazimuthoffset)) return false;
      if (Pimrangemode != other.Pimrangemode) return false;
      if (Pimazimuthmode != other.Pimazimuthmode) return false;
      // The static object.Equals treats two nulls as equal and a single null as unequal; otherwise
      // it calls the nested message's own Equals.
      if (!object.Equals(Stcprocessingconfig, other.Stcprocessingconfig)) return false;
      if (!object.Equals(Ftcprocessingconfig, other.Ftcprocessingconfig)) return false;
      if (!object.Equals(Cluttermapconfig, other.Cluttermapconfig)) return false;
      if (!object.Equals(Cluttercombineconfig, other.Cluttercombineconfig)) return false;
      if (!object.Equals(Clutterguardconfig, other.Clutterguardconfig)) return false;
      if (!object.Equals(Azimuthblankingconfig, other.Azimuthblankingconfig)) return false;
      // RepeatedField equality needs the same count and equal elements in the same order.
      if(!channelparameters_.Equals(other.channelparameters_)) return false;
      if (!object.Equals(Thresholdingconfig, other.Thresholdingconfig)) return false;
      if (!object.Equals(Debrischannelconfig, other.Debrischannelconfig)) return false;
      if (!object.Equals(Statictargetdetectionconfig, other.Statictargetdetectionconfig)) return false;
      // The static Equals also handles a null unknown-field set on either side, which is the usual
      // case when nothing unrecognized was read.
      return Equals(_unknownFields, other._unknownFields);
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override int GetHashCode() {
      // Combines field hashes by XOR, starting from 1, and each scalar or sub-message adds to the
      // hash only when it differs from its default. Example: a message with only Enabled = 3 set
      // hashes to 1 ^ 3 = 2, since an int hashes to its own value.
      int hash = 1;
      if (Enabled != 0) hash ^= Enabled.GetHashCode();
      // Uses the same bitwise comparer as Equals, so messages that are equal also get equal
      // hashes.
      if (Pimazimuthoffset != 0D) hash ^= pbc::ProtobufEqualityComparers.BitwiseDoubleEqualityComparer.GetHashCode(Pimazimuthoffset);
      if (Pimrangemode != 0) hash ^= Pimrangemode.GetHashCode();
      if (Pimazimuthmode != 0) hash ^= Pimazimuthmode.GetHashCode();
      if (stcprocessingconfig_ != null) hash ^= Stcprocessingconfig.GetHashCode();
      if (ftcprocessingconfig_ != null) hash ^= Ftcprocessingconfig.GetHashCode();
      if (cluttermapconfig_ != null) hash ^= Cluttermapconfig.GetHashCode();
      if (cluttercombineconfig_ != null) hash ^= Cluttercombineconfig.GetHashCode();
      if (clutterguardconfig_ != null) hash ^= Clutterguardconfig.GetHashCode();
      if (azimuthblankingconfig_ != null) hash ^= Azimuthblankingconfig.GetHashCode();
      // The list always adds to the hash, even when empty, because it is never null.
      hash ^= channelparameters_.GetHashCode();
      if (thresholdingconfig_ != null) hash ^= Thresholdingconfig.GetHashCode();
      if (debrischannelconfig_ != null) hash ^= Debrischannelconfig.GetHashCode();
      if (statictargetdetectionconfig_ != null) hash ^= Statictargetdetectionconfig.GetHashCode();
      if (_unknownFields != null) {
        hash ^= _unknownFields.GetHashCode();
      }
      return hash;
    }

    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public override string ToString() {
      // Produces JSON text for logs and debugging by walking the descriptor.
      return pb::JsonFormatter.ToDiagnosticString(this);
    }

    /// <summary>
    /// Writes fields in ascending field-number order. Each tag is (field number &lt;&lt; 3) | wire
    /// type, for example 8 = field 1 varint, 17 = field 2 64-bit, 42 = field 5 length-delimited.
    /// Because zero scalars and null sub-messages are skipped, a fresh instance writes only its
    /// unknown fields, if any.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void WriteTo(pb::CodedOutputStream output) {
      if (Enabled != 0) {
        output.WriteRawTag(8);
        output.WriteInt32(Enabled);
      }
      if (Pimazimuthoffset != 0D) {
        output.WriteRawTag(17);
        output.WriteDouble(Pimazimuthoffset);
      }
      if (Pimrangemode != 0) {
        output.WriteRawTag(24);
        output.WriteInt32(Pimrangemode);
      }
      if (Pimazimuthmode != 0) {
        output.WriteRawTag(32);
        output.WriteInt32(Pimazimuthmode);
      }
      if (stcprocessingconfig_ != null) {
        // WriteMessage writes the nested message's byte length followed by its body.
        output.WriteRawTag(42);
        output.WriteMessage(Stcprocessingconfig);
      }
      if (ftcprocessingconfig_ != null) {
        output.WriteRawTag(50);
        output.WriteMessage(Ftcprocessingconfig);
      }
      if (cluttermapconfig_ != null) {
        output.WriteRawTag(58);
        output.WriteMessage(Cluttermapconfig);
      }
      if (cluttercombineconfig_ != null) {
        output.WriteRawTag(66);
        output.WriteMessage(Cluttercombineconfig);
      }
      if (clutterguardconfig_ != null) {
        output.WriteRawTag(74);
        output.WriteMessage(Clutterguardconfig);
      }
      if (azimuthblankingconfig_ != null) {
        output.WriteRawTag(82);
        output.WriteMessage(Azimuthblankingconfig);
      }
      // Writes each element with tag 90; an empty list writes no bytes.
      channelparameters_.WriteTo(output, _repeated_channelparameters_codec);
      if (thresholdingconfig_ != null) {
        output.WriteRawTag(98);
        output.WriteMessage(Thresholdingconfig);
      }
      if (debrischannelconfig_ != null) {
        output.WriteRawTag(106);
        output.WriteMessage(Debrischannelconfig);
      }
      if (statictargetdetectionconfig_ != null) {
        output.WriteRawTag(114);
        output.WriteMessage(Statictargetdetectionconfig);
      }
      // Unknown fields are written last, after every known field.
      if (_unknownFields != null) {
        _unknownFields.WriteTo(output);
      }
    }

    /// <summary>
    /// Must count exactly the bytes WriteTo emits, so its skip conditions mirror WriteTo's. Each "1
    /// +" is a one-byte tag, which holds because every field number here is at most 15: (15
    /// &lt;&lt; 3) | 7 = 127 still fits in one varint byte.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public int CalculateSize() {
      int size = 0;
      if (Enabled != 0) {
        // Varint length: Enabled = 1 adds 1 + 1 = 2 bytes, while a negative value is sign-extended
        // to 10 bytes and adds 1 + 10 = 11.
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Enabled);
      }
      if (Pimazimuthoffset != 0D) {
        // One tag byte plus eight bytes for the fixed 64-bit double.
        size += 1 + 8;
      }
      if (Pimrangemode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pimrangemode);
      }
      if (Pimazimuthmode != 0) {
        size += 1 + pb::CodedOutputStream.ComputeInt32Size(Pimazimuthmode);
      }
      if (stcprocessingconfig_ != null) {
        // The computed size covers the nested message's length prefix plus its body.
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Stcprocessingconfig);
      }
      if (ftcprocessingconfig_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Ftcprocessingconfig);
      }
      if (cluttermapconfig_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Cluttermapconfig);
      }
      if (cluttercombineconfig_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Cluttercombineconfig);
      }
      if (clutterguardconfig_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Clutterguardconfig);
      }
      if (azimuthblankingconfig_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Azimuthblankingconfig);
      }
      // The codec counts a tag byte and a length prefix for every element.
      size += channelparameters_.CalculateSize(_repeated_channelparameters_codec);
      if (thresholdingconfig_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Thresholdingconfig);
      }
      if (debrischannelconfig_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Debrischannelconfig);
      }
      if (statictargetdetectionconfig_ != null) {
        size += 1 + pb::CodedOutputStream.ComputeMessageSize(Statictargetdetectionconfig);
      }
      if (_unknownFields != null) {
        size += _unknownFields.CalculateSize();
      }
      return size;
    }

    /// <summary>
    /// Scalars from other overwrite this message's values only when they are non-zero, so a merge
    /// can never reset a field to 0. Example: this.Enabled = 5 merged with other.Enabled = 0 stays
    /// 5. Nested messages merge field by field, and the list is appended.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(SPxProcessingParameters other) {
      // Merging null is a no-op rather than an error.
      if (other == null) {
        return;
      }
      if (other.Enabled != 0) {
        Enabled = other.Enabled;
      }
      if (other.Pimazimuthoffset != 0D) {
        Pimazimuthoffset = other.Pimazimuthoffset;
      }
      if (other.Pimrangemode != 0) {
        Pimrangemode = other.Pimrangemode;
      }
      if (other.Pimazimuthmode != 0) {
        Pimazimuthmode = other.Pimazimuthmode;
      }
      if (other.stcprocessingconfig_ != null) {
        // Creates an empty target first, so the nested merge copies values into this message's own
        // instance instead of storing other's reference.
        if (stcprocessingconfig_ == null) {
          Stcprocessingconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpSTCProcessing();
        }
        Stcprocessingconfig.MergeFrom(other.Stcprocessingconfig);
      }
      if (other.ftcprocessingconfig_ != null) {
        if (ftcprocessingconfig_ == null) {
          Ftcprocessingconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpFTCProcessing();
        }
        Ftcprocessingconfig.MergeFrom(other.Ftcprocessingconfig);
      }
      if (other.cluttermapconfig_ != null) {
        if (cluttermapconfig_ == null) {
          Cluttermapconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpClutterMap();
        }
        Cluttermapconfig.MergeFrom(other.Cluttermapconfig);
      }
      if (other.cluttercombineconfig_ != null) {
        if (cluttercombineconfig_ == null) {
          Cluttercombineconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpClutterCombine();
        }
        Cluttercombineconfig.MergeFrom(other.Cluttercombineconfig);
      }
      if (other.clutterguardconfig_ != null) {
        if (clutterguardconfig_ == null) {
          Clutterguardconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpClutterGuard();
        }
        Clutterguardconfig.MergeFrom(other.Clutterguardconfig);
      }
      if (other.azimuthblankingconfig_ != null) {
        if (azimuthblankingconfig_ == null) {
          Azimuthblankingconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpAzimuthBlanking();
        }
        Azimuthblankingconfig.MergeFrom(other.Azimuthblankingconfig);
      }
      // Appends other's elements after the existing ones without removing duplicates; merging a
      // message into itself this way doubles the list.
      channelparameters_.Add(other.channelparameters_);
      if (other.thresholdingconfig_ != null) {
        if (thresholdingconfig_ == null) {
          Thresholdingconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpDynamicThresholding();
        }
        Thresholdingconfig.MergeFrom(other.Thresholdingconfig);
      }
      if (other.debrischannelconfig_ != null) {
        if (debrischannelconfig_ == null) {
          Debrischannelconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpDebrisChannel();
        }
        Debrischannelconfig.MergeFrom(other.Debrischannelconfig);
      }
      if (other.statictargetdetectionconfig_ != null) {
        if (statictargetdetectionconfig_ == null) {
          Statictargetdetectionconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpStaticTargetDetection();
        }
        Statictargetdetectionconfig.MergeFrom(other.Statictargetdetectionconfig);
      }
      // Combines both unknown-field sets; the result stays null only when both sides are null.
      _unknownFields = pb::UnknownFieldSet.MergeFrom(_unknownFields, other._unknownFields);
    }

    /// <summary>
    /// Reads tags until ReadTag returns 0, which marks the end of the input or of the current
    /// length-limited nested message. When a scalar appears more than once, the last value wins.
    /// When a nested message appears more than once, each occurrence merges into the first.
    /// </summary>
    [global::System.Diagnostics.DebuggerNonUserCodeAttribute]
    public void MergeFrom(pb::CodedInputStream input) {
      uint tag;
      while ((tag = input.ReadTag()) != 0) {
      switch(tag) {
          default:
            // Keeps any tag not matched below, including a known field number sent with another
            // wire type, such as 10 = (1 << 3) | 2 for field 1, so it is written back out
            // unchanged.
            _unknownFields = pb::UnknownFieldSet.MergeFieldFrom(_unknownFields, input);
            break;
          // 8 = (1 << 3) | 0, field 1 as a varint.
          case 8: {
            Enabled = input.ReadInt32();
            break;
          }
          // 17 = (2 << 3) | 1, field 2 as a fixed 64-bit value.
          case 17: {
            Pimazimuthoffset = input.ReadDouble();
            break;
          }
          case 24: {
            Pimrangemode = input.ReadInt32();
            break;
          }
          case 32: {
            Pimazimuthmode = input.ReadInt32();
            break;
          }
          case 42: {
            // Allocates only when the field is absent, so a repeated occurrence of field 5 merges
            // into the existing instance.
            if (stcprocessingconfig_ == null) {
              Stcprocessingconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpSTCProcessing();
            }
            // ReadMessage reads the length prefix and limits the nested parse to that many bytes.
            input.ReadMessage(Stcprocessingconfig);
            break;
          }
          case 50: {
            if (ftcprocessingconfig_ == null) {
              Ftcprocessingconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpFTCProcessing();
            }
            input.ReadMessage(Ftcprocessingconfig);
            break;
          }
          case 58: {
            if (cluttermapconfig_ == null) {
              Cluttermapconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpClutterMap();
            }
            input.ReadMessage(Cluttermapconfig);
            break;
          }
          case 66: {
            if (cluttercombineconfig_ == null) {
              Cluttercombineconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpClutterCombine();
            }
            input.ReadMessage(Cluttercombineconfig);
            break;
          }
          case 74: {
            if (clutterguardconfig_ == null) {
              Clutterguardconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpClutterGuard();
            }
            input.ReadMessage(Clutterguardconfig);
            break;
          }
          case 82: {
            if (azimuthblankingconfig_ == null) {
              Azimuthblankingconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpAzimuthBlanking();
            }
            input.ReadMessage(Azimuthblankingconfig);
            break;
          }
          case 90: {
            // Reads one CpChannel per tag-90 occurrence and appends it; elements already in the
            // list are kept.
            channelparameters_.AddEntriesFrom(input, _repeated_channelparameters_codec);
            break;
          }
          case 98: {
            if (thresholdingconfig_ == null) {
              Thresholdingconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpDynamicThresholding();
            }
            input.ReadMessage(Thresholdingconfig);
            break;
          }
          case 106: {
            if (debrischannelconfig_ == null) {
              Debrischannelconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpDebrisChannel();
            }
            input.ReadMessage(Debrischannelconfig);
            break;
          }
          case 114: {
            // 114 = (14 << 3) | 2; as with the other nested fields, allocation happens only on the
            // first occurrence.
            if (statictargetdetectionconfig_ == null) {
              Statictargetdetectionconfig = new global::Pelnetor.SDK.Protobuf.Spx.CpStaticTargetDetection();
            }
            input.ReadMessage(Statictargetdetectionconfig);
            break;
          }
        }
      }
    }

  }

  #endregion

}

#endregion Designer generated code
